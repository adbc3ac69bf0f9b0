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
  internal abstract unsafe partial class ipe80h {
    public virtual void eu(byte[] data, int offset, int count) { for (int n = 0; n < count; n++) es(data[offset + n]); }
    public virtual void et(byte[] data) { eu(data, 0, data.Length); }
    /// <summary>Writes one byte.</summary>
    public virtual void es(int value) { throw new System.IO.IOException("The stream is not writable."); }
    /// <summary>Flushes.</summary>
    public virtual void ev() { }
    /// <summary>Closes.</summary>
    public virtual void fg() { }
    /// <summary>Reads one byte, -1 at the end.</summary>
    public virtual int du() { throw new System.IO.IOException("The stream is not readable."); }
    /// <summary>Skips bytes; returns how many were skipped.</summary>
    public virtual long e8(long offset) { long n = 0; while (n < offset && du() >= 0) n++; return n; }
    /// <summary>Bytes readable without blocking.</summary>
    public virtual int fd() { return 0; }
    public virtual int fe(byte[] buffer) { return ff(buffer, 0, buffer.Length); }
    public virtual int ff(byte[] buffer, int offset, int count) { int n = 0; while (n < count) { int b = du(); if (b < 0) break; buffer[offset + n++] = (byte)b; } return (n == 0 && count > 0) ? -1 : n; }
    public static ipe80hs a(System.IO.Stream a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void et(int a0) { es(a0); }
    protected internal ipe80h() { }
  }
}
