/*
 * Shares one empty byte array under two names.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal static class ipe80iz {
    public static readonly byte[] EmptyBytes = new byte[0];
    /// <summary>
    /// Must stay below EmptyBytes, because static initializers run in declaration order.
    /// </summary>
    public static readonly byte[] a = EmptyBytes;
  }
}
