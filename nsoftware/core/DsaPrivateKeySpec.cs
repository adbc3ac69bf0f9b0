/*
 * ipe80cq subclass whose four-argument constructor stores none of its ipe80db arguments.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class DsaPrivateKeySpec : ipe80cq {
    public DsaPrivateKeySpec(ipe80db a0, ipe80db a1, ipe80db a2, ipe80db a3) { }
    protected internal DsaPrivateKeySpec() { }
  }
}
