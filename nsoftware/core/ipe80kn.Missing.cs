// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal unsafe partial class ipe80kn {
    protected internal override byte[] f4(byte[] a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal override byte[] f5(byte[] a0, global::nsoftware.core.j2cs.ipe80h a1, global::nsoftware.core.j2cs.ipe80h a2, byte[][] a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public override void f7() { }
  }
}
