using nsoftware.core.j2cs;

namespace nsoftware.core {
  /// <summary>
  /// Streams content as an indefinite-length element made of definite-length octet-string chunks of
  /// at most 80 bytes.
  /// </summary>
  internal class IndefiniteOctetStringWriter : DataStream {
    private DataStream output = null;
    private byte[] buffer = null;
    private int count = 0;
    private int trailerLength = 0;
    private bool closeOutput = true;

    internal IndefiniteOctetStringWriter(int tag, DataStream output, int extraTrailer, bool closeOutput)
      : base() {
      this.output = output;
      // Two zero bytes close this element; extraTrailer adds more zero pairs to close enclosing
      // indefinite elements too.
      trailerLength = extraTrailer + 2;
      this.closeOutput = closeOutput;
      // write the header (tag, indefinite length 0x80)
      output.Write(tag);
      output.Write(0x80);
      buffer = new byte[80];
    }

    // write a byte of output
    public override void Write(int value) {
      if (count >= buffer.Length) {
        FlushChunk();
      }
      buffer[count++] = (byte)(value & 255);
    }

    public override void Write(byte[] data) {
      Write(data, 0, data.Length);
    }

    public override void Write(byte[] data, int offset, int length) {
      for (int f = 0; f < length; f++) {
        Write(data[offset + f]);
      }
    }

    public void FlushChunk() {
      // Empty chunks are never written, so a zero-length octet string never appears.
      if (count == 0) {
        return;
      }
      // octet string tag of the chunk
      output.Write(4);
      // Short-form length below 128; otherwise long form with the count of length bytes ORed with
      // 0x80.
      if (count < 0x80) {
        output.Write(count);
      }
      else {
        int f, g, i;
        // find how many bytes to use for the length
        f = 0;
        g = 0;
        // f ends as the number of significant length bytes. For count 80 this branch is not used;
        // for 300 f is 2, giving 82 01 2C.
        while (g < 4) {
          if ((count >> 8 * g) != 0) {
            f = g + 1;
          }
          ++g;
        }
        output.Write(f | 0x80);
        // write the length bytes
        for (i = f; i > 0; --i) {
          output.Write((count >> (8 * i - 8)) & 255);
        }
      }
      output.Write(buffer, 0, count);
      count = 0;
    }

    // finish writing the contents of this block
    public override void Close() {
      // Remaining bytes must be flushed before the zero trailer or they would fall after the end
      // marker.
      FlushChunk();
      // end-of-contents octets
      output.Write(new byte[trailerLength]);
      output.Flush();
      if (closeOutput) {
        output.Close();
      }
    }
  }
}
