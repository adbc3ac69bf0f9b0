/*
 * Three static strings shared process-wide through the type; nothing here assigns them, so they
 * start as null.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80bi {
    public static string ad;
    public static string u;
    public static string v;
    protected internal ipe80bi() { }
  }
}
