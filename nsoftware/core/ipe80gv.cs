/*
 * Sets out ipe80gv with one member, ea, which returns an ipe80db; ipe80g2 and ipe80h0 extend it.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80gv
  {
    ipe80db ea();
  }
}
