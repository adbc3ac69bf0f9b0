/*
 * Encrypts written bytes onto an output stream. Bytes collect in a buffer of 1000 cipher blocks,
 * and each full buffer is encrypted with TransformBlock. Close encrypts what is left with
 * TransformFinalBlock, which adds padding, then flushes and closes output. The constructor's
 * prefix is the first data encrypted.
 */
using System;
using Exception = System.Exception;
using System.Security.Cryptography;

using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class EncryptingStream : DataStream {
    private ICryptoTransform transform = null;

    private DataStream output = null;

    private byte[] buffer = null;

    private int count = 0;

    internal EncryptingStream(DataStream output, ICryptoTransform transform, byte[] prefix) {
      this.output = output;
      this.transform = transform;
      buffer = new byte[transform.InputBlockSize * 1000];
      Write(prefix);
    }

    public override void Write(int value) {
      // A full buffer is encrypted only when another byte arrives, so the last full buffer is
      // still held for the padded final call on Close.
      if (count >= buffer.Length) {
        Process(false);
      }
      buffer[count++] = (byte)value;
    }

    public override void Write(byte[] data) {
      Write(data, 0, data.Length);
    }

    public override void Write(byte[] data, int offset, int length) {
      if (length == 0) {
        return;
      }
      else {
        for (int f = 0; f < length; ++f) {
          Write(data[offset + f]);
        }
      }
    }

    public override void Close() {
      Process(true);
      output.Flush();
      output.Close();
    }

    public void Process(bool isFinal) {
      try {
        // A full buffer that is not final is sent as whole blocks without padding; any other case
        // finishes the count bytes with padding.
        if (count == buffer.Length && !isFinal) {
          byte[] encrypted = new byte[transform.OutputBlockSize * 1000];
          int written = transform.TransformBlock(buffer, 0, count, encrypted, 0);
          output.Write(encrypted, 0, written);
        }
        else {
          output.Write(transform.TransformFinalBlock(buffer, 0, count));
        }
      }
      catch (Exception e) {
        throw new EdiException(220, "Error Encrypting data: " + e.Message);
      }
      count = 0;
    }
  }
}
