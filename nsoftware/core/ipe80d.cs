/*
 * Pairs an RsaModulus with an RsaPublicExponent in public fields of an ipe80y subtype, with no
 * logic.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80d : ipe80y {
    public RsaModulus a;
    public RsaPublicExponent b;
    protected internal ipe80d() { }
  }
}
