/*
 * Collects every byte written through ipe80h into memory, for reading back as an array or clearing
 * for reuse.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal class ipe80b : ipe80h {
    /// <summary>
    /// ToArray copies, so arrays returned by a() survive later writes and c().
    /// </summary>
    private readonly System.IO.MemoryStream buffer = new System.IO.MemoryStream();
    public override void es(int value) { buffer.WriteByte((byte)value); }
    public override void eu(byte[] data, int offset, int count) { buffer.Write(data, offset, count); }
    /// <summary>The bytes written so far.</summary>
    public byte[] a() { return buffer.ToArray(); }
    /// <summary>Clears the bytes written.</summary>
    public void c() { buffer.SetLength(0); }
    public ipe80b() { }
  }
}
