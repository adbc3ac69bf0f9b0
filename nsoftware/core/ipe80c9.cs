/*
 * A j2cs ipe80h subtype whose constructor takes an ipe80bm and a string but stores neither.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80c9 : global::nsoftware.core.j2cs.ipe80h {
    public ipe80c9(ipe80bm a0, string a1) { }
    protected internal ipe80c9() { }
  }
}
