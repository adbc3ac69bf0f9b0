/*
 * Joins ipe80c6 and ipe80fq into ipe80ai and adds a2, which returns an ipe80db.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80ai : ipe80c6, ipe80fq
  {
    ipe80db a2();
  }
}
