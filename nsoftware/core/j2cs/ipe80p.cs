/*
 * Sets out the j2cs ipe80p with one member, al, which takes an ipe80n and a string and returns a
 * flag; ipe80e and ipe80h0 extend it.
 */
using nsoftware.core;

namespace nsoftware.core.j2cs
{
  internal interface ipe80p
  {
    bool al(ipe80n value, string text);
  }
}
