/*
 * Sets out ipe80hy with a single member, a, which takes an int.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80hy
  {
    void a(int code);
  }
}
