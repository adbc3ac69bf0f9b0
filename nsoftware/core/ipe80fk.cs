/*
 * Sets out ipe80fk as three parameterless members, am, an and ao, each returning an ipe80db.
 * ipe80c6.a3 returns one of these.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80fk
  {
    ipe80db am();

    ipe80db an();

    ipe80db ao();
  }
}
