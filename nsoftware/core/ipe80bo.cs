/*
 * Sets out ipe80bo: ec returns a string, ed takes one, and em takes a j2cs ipe80e with a string
 * and returns a flag.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal interface ipe80bo
  {
    string ec();

    void ed(string text);

    /// <summary>
    /// The j2cs prefix is needed because nsoftware.core also declares an interface named ipe80e,
    /// and both namespaces are imported here.
    /// </summary>
    bool em(nsoftware.core.j2cs.ipe80e value, string text);
  }
}
