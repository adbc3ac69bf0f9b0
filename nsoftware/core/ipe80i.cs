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
  internal class ipe80i {
    private char separator = '&';
    private bool encodeSeparator;
    internal byte[] _aa;
    internal byte[] _a_byte;
    internal int _f_int = 0;
    public ipe80i(object a0, object a1) { }
    public byte[] aa() { return _aa; }
    public void ai() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ax() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0) { _a_byte = a0; }
    /// <summary>Sets the pair separator and whether it is encoded inside values.</summary>
    public void a(char a0, bool a1) { separator = a0; encodeSeparator = a1; }
    public void b(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void f(int a0) { _f_int = a0; }
    protected internal ipe80i() { }
  }
}
