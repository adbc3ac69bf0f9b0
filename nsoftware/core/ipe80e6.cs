using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80e6 : ipe80y {
    public X_ipe80e6_a a;
    public X_ipe80e6_b b;
    public ipe80f1 c;
    public X_ipe80e6_d d;
    public X_ipe80e6_e e;
    public X_ipe80e6_f f;
    protected internal ipe80e6() { }
  }
}
