/*
 * Sets out ipe80ff with the single member eg(int, string), the same signature eg has in ipe80b6,
 * ipe80dq, ipe80fp, ipe80h4 and ipe80h7.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80ff
  {
    void eg(int code, string text);
  }
}
