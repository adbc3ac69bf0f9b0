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
  internal class ipe80kk : System.Security.Cryptography.ICryptoTransform {
    protected virtual void d8() { }
    public ipe80kk(byte[] a0, int a1, int a2, System.Security.Cryptography.CipherMode a3, System.Security.Cryptography.PaddingMode a4) { }
    public byte[] e;
    public System.Security.Cryptography.CipherMode g;
    public bool ho;
    public bool hp;
    public void Dispose() { }
    public bool CanReuseTransform { get; set; }
    public bool CanTransformMultipleBlocks { get; set; }
    public int InputBlockSize { get; set; }
    public int OutputBlockSize { get; set; }
    public int TransformBlock(byte[] a0, int a1, int a2, byte[] a3, int a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] TransformFinalBlock(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80kk() { }
  }
}
