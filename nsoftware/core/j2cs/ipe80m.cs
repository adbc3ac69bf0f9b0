/*
 * Writes a file opened write-only by path, overriding the byte writes of ipe80h so that single
 * bytes and blocks go straight to the stream. ev flushes the stream, and fg (also reached through
 * Close) disposes it. Write(byte[]) passes the whole array through the base et.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal unsafe partial class ipe80m : ipe80h {
    private readonly System.IO.Stream file;
    public override void es(int value) { file.WriteByte((byte)value); }
    public override void eu(byte[] data, int offset, int count) { file.Write(data, offset, count); }
    public override void ev() { file.Flush(); }
    public override void fg() { file.Dispose(); }
    public ipe80m(string a0) : this(a0, false) { }
    public ipe80m(global::nsoftware.core.j2cs.ipe80n a0) { }
    public ipe80m(global::nsoftware.core.j2cs.ipe80n a0, bool a1) { }
    /// <summary>
    /// With true, writing appends to an existing file, or creates the file when it is missing; with
    /// false, the one-string default, the file is created or an existing one is emptied.
    /// </summary>
    public ipe80m(string a0, bool a1) { file = new System.IO.FileStream(a0, a1 ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write); }
    public void Close() { fg(); }
    public void Write(byte[] a0) { et(a0); }
    public void Write(byte[] a0, int a1, int a2) { eu(a0, a1, a2); }
    protected internal ipe80m() { }
  }
}
