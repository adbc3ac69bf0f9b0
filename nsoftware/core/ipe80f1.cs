/*
 * Derives from ipe80y and adds one public DigestAlgorithmOid field, which starts at its default
 * value.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80f1 : ipe80y {
    public DigestAlgorithmOid a;
    protected internal ipe80f1() { }
  }
}
