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
  internal class ipe80n {
    public ipe80n(string a0) { }
    public TestCaseReceiptEntries ab;
    public string ac;
    public string g;
    public bool j;
    public bool k;
    public bool l;
    public string o;
    public string q;
    public bool r;
    public bool s;
    public System.Collections.ArrayList v;
    public System.Collections.ArrayList w;
    public TestCaseTransmissionEntries y;
    public long GetSize() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool h() { throw nsoftware.core.EngineStandIn.Fail(); }
    public double m() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80n() { }
  }
}
