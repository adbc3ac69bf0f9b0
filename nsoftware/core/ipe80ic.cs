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
  internal static unsafe class ipe80ic {
    public static byte[] CopyBytes(byte[] a0, int a1, int a2) { return ArrayUtil.Slice(a0, a1, a2); }
    public static bool EqualsIgnoreCase(string a0, string a1) { return c(a0, a1); }
    public static string Substring(string a0, int a1) { return a(a0, a1); }
    public static string Substring(string a0, int a1, int a2) { return a(a0, a1, a2); }
    public static byte[] ToBytes(string a0) { return nsoftware.IPWorksEDI.ByteConverter.ToBytes(a0); }
    public static string a(byte[] a0) { return nsoftware.IPWorksEDI.ByteConverter.ToText(a0); }
    public static JoinedOrContains a(string[] a0, string a1) { return new JoinedOrContains(a0, a1); }
    public static string[] a(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>The text from an index on.</summary>
    public static string a(string a0, int a1) { return a0.Substring(a1); }
    public static int a(byte[] a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>Encodes bytes: 1 = base64, 8 = hex.</summary>
    public static byte[] a(int a0, byte[] a1) { if (a0 == 1) return nsoftware.IPWorksEDI.ByteConverter.ToBytes(Convert.ToBase64String(a1)); if (a0 == 8) return nsoftware.IPWorksEDI.ByteConverter.ToBytes(b(a1)); throw EngineStandIn.Fail(); }
    public static byte[] a(byte a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>Encodes text: 1 = base64, 8 = hex.</summary>
    public static string a(int a0, string a1) { return nsoftware.IPWorksEDI.ByteConverter.ToText(a(a0, nsoftware.IPWorksEDI.ByteConverter.ToBytes(a1))); }
    /// <summary>The text from one index to another.</summary>
    public static string a(string a0, int a1, int a2) { return a0.Substring(a1, a2 - a1); }
    public static string[] a(string a0, string a1, bool a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>Lower-case hex of the bytes.</summary>
    public static string b(byte[] a0) { return BitConverter.ToString(a0).Replace("-", "").ToLowerInvariant(); }
    public static int b(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>The value as big-endian bytes of the given length.</summary>
    public static byte[] b(long a0, int a1) { byte[] r = new byte[a1]; for (int n = a1 - 1; n >= 0; n--) { r[n] = (byte)a0; a0 >>= 8; } return r; }
    public static byte[] b(int a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>The bytes of a hex string.</summary>
    public static byte[] c(string a0) { byte[] r = new byte[a0.Length / 2]; for (int n = 0; n < r.Length; n++) r[n] = Convert.ToByte(a0.Substring(n * 2, 2), 16); return r; }
    public static bool c(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>Compares ignoring case.</summary>
    public static bool c(string a0, string a1) { return string.Equals(a0, a1, StringComparison.OrdinalIgnoreCase); }
    public static byte[] c(byte[] a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string c(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static byte[] d(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string e(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static int e(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static byte[] f(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>A value as stored: null becomes empty.</summary>
    public static string f(string a0) { return a0 ?? ""; }
    public static byte[] f(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static byte[] g(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>A copy of an array.</summary>
    public static byte[] h(byte[] a0) { return a0 == null ? null : ArrayUtil.Slice(a0, 0, a0.Length); }
    /// <summary>A slice of an array.</summary>
    public static byte[] h(byte[] a0, int a1, int a2) { return ArrayUtil.Slice(a0, a1, a2); }
  }
}
