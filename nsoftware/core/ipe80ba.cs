/*
 * Holds two byte arrays and a string in public fields, with no behaviour of its own.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ba {
    public byte[] a;
    public string b;
    public byte[] c;
    protected internal ipe80ba() { }
  }
}
