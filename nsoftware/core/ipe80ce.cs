using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ce : ipe80y {
    public X_ipe80ce_a a;
    public X_ipe80ce_b b;
    public X_ipe80ce_c c;
    public ipe80kb d;
    public X_ipe80ce_f f;
    protected internal ipe80ce() { }
  }
}
