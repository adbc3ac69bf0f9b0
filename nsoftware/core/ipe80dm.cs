/*
 * Extends ipe80g2 into ipe80dm with six parameterless members, aw through a1, each returning an
 * ipe80db.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80dm : ipe80g2
  {
    ipe80db aw();

    ipe80db ax();

    ipe80db ay();

    ipe80db az();

    ipe80db a0();

    ipe80db a1();
  }
}
