/*
 * Joins ipe80c6 and the j2cs ipe80p into ipe80e and adds ak, which returns an ipe80db.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80e : ipe80c6, ipe80p
  {
    ipe80db ak();
  }
}
