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
  internal class ipe80h1 {
    internal byte[] _av_byte;
    public virtual ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV) { throw nsoftware.core.EngineStandIn.Fail(); }
    public virtual ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV) { throw nsoftware.core.EngineStandIn.Fail(); }
    public virtual void GenerateKey() { }
    public virtual void GenerateIV() { }
    public virtual void av(byte[] key) { _av_byte = key; }
    public int BlockSizeValue;
    public int FeedbackSizeValue;
    public int KeySizeValue;
    public System.Security.Cryptography.KeySizes[] LegalBlockSizesValue;
    public System.Security.Cryptography.KeySizes[] LegalKeySizesValue;
    public System.Security.Cryptography.CipherMode ModeValue;
    public System.Security.Cryptography.PaddingMode PaddingValue;
    public void a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80h1() { }
  }
}
