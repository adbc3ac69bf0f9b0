/*
 * Reads a slice of a given array, held without copying: for offset 2 and count 3, du returns
 * data[2], data[3] and data[4], then -1, and fd counts the bytes left.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal class ipe80o : ipe80h {
    private byte[] data = new byte[0];
    private int pos, end;
    public override int du() { return pos < end ? data[pos++] : -1; }
    public override int fd() { return end - pos; }
    public ipe80o(byte[] a0) : this(a0, 0, a0.Length) { }
    public ipe80o(byte[] a0, int a1, int a2) { data = a0; pos = a1; end = a1 + a2; }
    protected internal ipe80o() { }
  }
}
