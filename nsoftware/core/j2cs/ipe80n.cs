// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal class ipe80n {
    private readonly string path;
    internal object _l;
    public ipe80n(string a0) { path = a0 ?? ""; }
    public ipe80n(string a0, string a1) { path = System.IO.Path.Combine(a0 ?? "", a1 ?? ""); }
    public int Length;
    public void CreateNewFile() { new System.IO.FileStream(path, System.IO.FileMode.CreateNew).Dispose(); }
    public void Delete() { if (System.IO.File.Exists(path)) System.IO.File.Delete(path); else if (System.IO.Directory.Exists(path)) System.IO.Directory.Delete(path); }
    public bool Exists() { return h(); }
    public string GetAbsolutePath() { return i(); }
    public long GetLength() { return m(); }
    public void Mkdirs() { System.IO.Directory.CreateDirectory(path); }
    public static object Separator() { return a(); }
    /// <summary>The path separator.</summary>
    public static char a() { return System.IO.Path.DirectorySeparatorChar; }
    public bool c() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>The file name.</summary>
    public string d() { return System.IO.Path.GetFileName(path); }
    public object e() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>True when the file or directory exists.</summary>
    public bool h() { return System.IO.File.Exists(path) || System.IO.Directory.Exists(path); }
    /// <summary>The full path.</summary>
    public string i() { return System.IO.Path.GetFullPath(path); }
    public object l() { return _l; }
    /// <summary>The file length, 0 when it does not exist.</summary>
    public long m() { return System.IO.File.Exists(path) ? new System.IO.FileInfo(path).Length : 0; }
    /// <summary>The time the file was last written, in ticks.</summary>
    public long n() { return System.IO.File.GetLastWriteTime(path).Ticks; }
    protected internal ipe80n() { }
  }
}
