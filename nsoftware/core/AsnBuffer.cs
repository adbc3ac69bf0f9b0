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
  internal class AsnBuffer {
    public AsnBuffer(byte[] a0) { }
    public int CurrentTag() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int GetLength() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int LastTag() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ReadBitString() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ReadContent() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int ReadHeader() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int ReadInteger() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ReadNull() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ReadOid() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ToArray() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteBitString(byte[] a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteBytes(byte[] a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteIndefinite(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteInteger(int a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteNull(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void WriteOid(string a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal AsnBuffer() { }
  }
}
