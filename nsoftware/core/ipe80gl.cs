/*
 * Derives from ipe80y and pairs a public ipe80a0 field with a public ExtendedCertificate field;
 * both start at their defaults.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80gl : ipe80y {
    public ipe80a0 a;
    public ExtendedCertificate b;
    protected internal ipe80gl() { }
  }
}
