/*
 * Extends ipe80y with two public byte arrays, f and g, which stay null until assigned.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ki : ipe80y {
    public byte[] f;
    public byte[] g;
    protected internal ipe80ki() { }
  }
}
