/*
 * Formats and parses times with one stored pattern, whose letters ToNetFormat maps to .NET format
 * codes on every call, always under the invariant culture.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal unsafe partial class ipe80a {
    private string pattern = "yyyy-MM-dd HH:mm:ss";
    /// <summary>
    /// Example: "HH:mm:ss.SSS a" becomes "HH:mm:ss.fff tt"; a null pattern throws
    /// NullReferenceException here.
    /// </summary>
    private static string ToNetFormat(string p) { return p.Replace("S", "f").Replace("EEE", "ddd").Replace("a", "tt").Replace("Z", "zzz"); }
    /// <summary>
    /// Parsing throws FormatException when the text does not match this pattern exactly.
    /// </summary>
    public ipe80a(string a0) { pattern = a0; }
    /// <summary>Formats a time.</summary>
    public string a(System.DateTime a0) { return a0.ToString(ToNetFormat(pattern), System.Globalization.CultureInfo.InvariantCulture); }
    /// <summary>Parses a time.</summary>
    public System.DateTime a(string a0) { return System.DateTime.ParseExact(a0, ToNetFormat(pattern), System.Globalization.CultureInfo.InvariantCulture); }
    /// <summary>Sets the pattern.</summary>
    public void b(string a0) { pattern = a0; }
    protected internal ipe80a() { }
  }
}
