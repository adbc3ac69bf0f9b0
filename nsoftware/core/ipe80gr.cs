/*
 * Pairs a public int a with a public object b, which start at zero and null.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80gr {
    public int a;
    public object b;
    protected internal ipe80gr() { }
  }
}
