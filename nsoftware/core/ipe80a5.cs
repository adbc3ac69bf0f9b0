/*
 * Sets out ipe80a5 with four void members: one takes a flag, one takes a byte array with an offset
 * and count, and two take nothing.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80a5
  {
    void bo(bool flag);

    void bp(byte[] data, int offset, int count);

    void bq();

    void br();
  }
}
