using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80aj : ipe80y {
    public X_ipe80aj_a a;
    public X_ipe80aj_b b;
    public X_ipe80aj_c c;
    protected internal ipe80aj() { }
  }
}
