using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ke : ipe80y {
    public X_ipe80ke_a a;
    public X_ipe80ke_b b;
    public X_ipe80ke_c c;
    public X_ipe80ke_d d;
    protected internal ipe80ke() { }
  }
}
