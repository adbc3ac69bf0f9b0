/*
 * Sets out ipe80f3 with a single member, ck, which returns a string.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80f3
  {
    string ck();
  }
}
