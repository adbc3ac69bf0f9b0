/*
 * Sets out ipe80c6 with one member, a3, which returns an ipe80fk. ipe80ai and ipe80e extend it.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80c6
  {
    ipe80fk a3();
  }
}
