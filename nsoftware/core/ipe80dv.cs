/*
 * Sets out ipe80dv: a returns a string array, and b returns a flag.
 */
using nsoftware.core;
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Security;

namespace nsoftware.core
{
  internal interface ipe80dv
  {
    string[] a();

    bool b();
  }
}
