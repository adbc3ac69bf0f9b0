/*
 * Base byte stream in which every bulk read, write and skip falls back to single-byte Read() and
 * Write(int), which throw IOException unless a subclass overrides them; Close and Flush do
 * nothing, and Available reports 0.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal abstract class DataStream {
    public virtual void Write(int value) { throw new System.IO.IOException("The stream is not writable."); }
    public virtual void Write(byte[] data) { Write(data, 0, data.Length); }
    public virtual void Write(byte[] data, int offset, int length) { for (int n = 0; n < length; n++) Write(data[offset + n]); }
    public virtual void Close() { }
    public virtual int Read() { throw new System.IO.IOException("The stream is not readable."); }
    public virtual int Read(byte[] data) { return Read(data, 0, data.Length); }
    /// <summary>
    /// Stops early when Read() returns below zero: for count 4 with two bytes left it returns 2,
    /// with no bytes left it returns -1, and for count 0 it returns 0.
    /// </summary>
    public virtual int Read(byte[] data, int offset, int count) { int n = 0; while (n < count) { int b = Read(); if (b < 0) break; data[offset + n++] = (byte)b; } return (n == 0 && count > 0) ? -1 : n; }
    public virtual long Skip(long count) { long n = 0; while (n < count && Read() >= 0) n++; return n; }
    public virtual int Available() { return 0; }
    public void Flush() { }
    protected internal DataStream() { }
  }
}
