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
  internal class ipe80ca {
    /// <summary>The component that owns this engine.</summary>
    internal object ownerComponent;
    internal object _syncRoot;
    internal byte[] _attachments;
    protected internal virtual string fi(ipe80gz setting) { throw EngineStandIn.Fail(); }
    public virtual void eg(int code, string message) { }
    public virtual unsafe void f8(bool disposing) { v = true; }
    public ipe80ca(object a0) { ownerComponent = a0; }
    public const string EmptyString = "";
    public static readonly byte[] HeaderBodySeparator = new byte[] { 13, 10, 13, 10 };
    public static readonly byte[] c = ipe80iz.EmptyBytes;
    public const string e = EmptyString;
    public const string h = "\r\n";
    public const string i = ":";
    public static readonly byte[] kz = m;
    public static readonly byte[] k = new byte[] { 13 };
    public static readonly byte[] l = new byte[] { 10 };
    public static readonly byte[] m = new byte[] { 13, 10 };
    public static readonly byte[] n = HeaderBodySeparator;
    public const string q = "/";
    /// <summary>FIPS mode flag.</summary>
    public static bool r { get { return Config.FipsMode; } }
    /// <summary>Error handed back by an event handler; the running operation ends with it.</summary>
    public ipe80e5 t;
    /// <summary>True once disposed.</summary>
    public bool v;
    public global::nsoftware.core.j2cs.ipe80h w;
    public void Dispose() { f8(true); }
    public void a3() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ax() { return _attachments; }
    /// <summary>The licence skip test: true only at design time.</summary>
    public static bool a() { return nsoftware.IPWorksEDI.InternalComponent.SkipLicenseCheck(); }
    public void f(object a0) { _syncRoot = a0; }
    protected internal ipe80ca() { }
  }
}
