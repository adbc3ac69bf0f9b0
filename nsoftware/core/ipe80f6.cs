/*
 * Derives from ipe80y and adds one public byte array, which stays null until assigned.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80f6 : ipe80y {
    public byte[] a;
    protected internal ipe80f6() { }
  }
}
