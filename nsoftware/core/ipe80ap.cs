/*
 * ipe80y subclass whose byte-array constructor does not store its argument, so field a stays null
 * until assigned.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ap : ipe80y {
    public ipe80ap(byte[] a0) { }
    public byte[] a;
    protected internal ipe80ap() { }
  }
}
