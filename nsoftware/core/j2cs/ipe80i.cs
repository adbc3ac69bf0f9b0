/*
 * Reads a file opened read-only by path, overriding the byte reads of ipe80h so that single bytes
 * and blocks come straight from the stream. When a block read with a nonzero count gets zero
 * bytes, ff returns -1 as the end signal, matching the base ff. fg disposes the stream, and Close
 * reaches it through fg.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal class ipe80i : ipe80h {
    private readonly System.IO.Stream file;
    public override int du() { return file.ReadByte(); }
    public override int ff(byte[] buffer, int offset, int count) { int n = file.Read(buffer, offset, count); return (n == 0 && count > 0) ? -1 : n; }
    public override void fg() { file.Dispose(); }
    public ipe80i(global::nsoftware.core.j2cs.ipe80n a0) { }
    public ipe80i(string a0) { file = new System.IO.FileStream(a0, System.IO.FileMode.Open, System.IO.FileAccess.Read); }
    public void Close() { fg(); }
    public void Read(byte[] a0, int a1, int a2) { ff(a0, a1, a2); }
    protected internal ipe80i() { }
  }
}
