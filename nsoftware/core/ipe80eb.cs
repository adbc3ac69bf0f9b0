/*
 * Sets out ipe80eb with a single member, b1, which takes an int.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80eb
  {
    void b1(int code);
  }
}
