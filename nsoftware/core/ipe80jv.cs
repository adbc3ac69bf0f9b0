/*
 * Sets out ipe80jv with a single member, eb, which returns a byte array.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Security;

namespace nsoftware.core
{
  internal interface ipe80jv
  {
    byte[] eb();
  }
}
