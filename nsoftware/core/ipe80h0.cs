/*
 * Joins the j2cs ipe80p and ipe80gv into ipe80h0 and adds d9, which returns an ipe80db.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal interface ipe80h0 : ipe80p, ipe80gv
  {
    ipe80db d9();
  }
}
