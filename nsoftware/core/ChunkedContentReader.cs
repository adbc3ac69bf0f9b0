/*
 * Reads the content octets of a BER element as a plain byte stream, removing the framing. The
 * constructor reads the outer tag and length. With a definite length, content is read straight
 * through up to that length. With an indefinite length, the content is a run of inner chunks, each
 * with its own header, ended by end-of-contents octets. Bytes in pending, left over from earlier
 * parsing, are used before the input stream.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class ChunkedContentReader : DataStream {
    /// <summary>
    /// Bytes already taken from input by an earlier parser; NextByte and FillBuffer take from here
    /// first.
    /// </summary>
    private byte[] pending = null;

    internal int tag = 0;

    internal int length = 0;

    /// <summary>
    /// Bytes of the current inner chunk consumed so far; 0 means the next fill starts by reading a
    /// chunk header.
    /// </summary>
    internal int chunkRead = 0;

    internal bool indefinite = false;

    internal bool innerIndefinite = false;

    internal bool endOfContents = false;

    internal int totalRead = 0;

    private byte[] buffer = null;

    internal int bufferLength = 0;

    internal int position = 0;

    internal DataStream input = null;

    internal ChunkedContentReader(DataStream input, byte[] pending) {
      this.input = input;
      this.pending = pending;
      ReadHeader(true);
    }

    internal int NextByte() {
      // read the first character
      if (input != null) {
        try {
          if (pending != null && pending.Length > 0) {
            int value = pending[0] & 0xFF;
            // The first byte is dropped by copying the rest; taking the last byte sets pending to
            // null.
            if (pending.Length > 1) {
              pending = ByteUtil.SubArray(pending, 1, pending.Length - 1);
            }
            else {
              pending = null;
            }
            return value;
          }
          else {
            return input.Read() & 0xFF;
          }
        }
        catch (Exception) {
          // Any failure above is retried once with a direct read from input before reporting no
          // more data.
          try {
            return input.Read() & 0xFF;
          }
          catch (Exception) {
            throw new EdiException(447, "No more data.");
          }
        }
      }
      else {
        throw new EdiException(447, "No more data.");
      }
    }

    internal void ReadLength(bool outer) {
      int value = NextByte();
      // A zero tag followed by a zero length byte (ignoring 0x20) marks end of contents, so no
      // length is read.
      endOfContents = (tag & ~0x20) == 0 && (value & ~0x20) == 0;
      if (endOfContents) {
        return;
      }
      // Long form: the low 7 bits give the count of length bytes, and 0 means indefinite. For
      // example, 0x82 0x01 0x00 gives a length of 256.
      if ((value & 128) > 0) {
        // asn.1 length (indefinite or dfinite)
        value = (byte)(value & ~0x80);
        // Indefinite on the outer header switches FillBuffer to chunk mode. On an inner header
        // only the flag is recorded, and length keeps its earlier value.
        if (outer) {
          indefinite = value == 0;
          if (indefinite) {
            return;
          }
        }
        else {
          innerIndefinite = value == 0;
          if (innerIndefinite) {
            return;
          }
        }
        // sanity check
        if (value > 4) {
          throw new EdiException(446, "Error decoding.");
        }
        // accumulate the data into the length
        length = 0;
        for (int n = 0; n < value; ++n) {
          length = (length << 8) | NextByte();
        }
      }
      else {
        // short length
        length = value;
      }
    }

    internal void ReadHeader(bool outer) {
      tag = NextByte();
      // All five low bits set means a multi-byte tag number, which is rejected.
      if ((tag & 31) == 31) {
        throw new EdiException(305, "Unsupported version.");
      }
      ReadLength(outer);
    }

    internal void FillBuffer() {
      // At a chunk boundary the next inner header is read; end of contents leaves an empty buffer,
      // which Read reports as -1.
      if ((indefinite && chunkRead == 0)) {
        ReadHeader(false);
        buffer = new byte[System.Math.Min(65536, length)];
        if (endOfContents) {
          bufferLength = 0;
          return;
        }
      }
      else {
        if (indefinite) {
          buffer = new byte[System.Math.Min(65536, length - chunkRead)];
        }
        else {
          // Definite length: at most what remains of the outer length is read, capped at 64 KiB.
          buffer = new byte[System.Math.Min(65536, length - totalRead)];
        }
      }
      if (input != null) {
        if (pending != null && pending.Length > 0) {
          bufferLength = ByteUtil.TakeFront(ref pending, buffer);
        }
        else {
          // A single Read may return fewer bytes than the buffer holds; the counters below add
          // only what came back.
          bufferLength = input.Read(buffer);
        }
        // While the chunk is unfinished, chunkRead advances; otherwise it resets so the next fill
        // reads a header. A 100000-byte chunk fills 65536 and then 34464 bytes, after which
        // chunkRead returns to 0.
        if (indefinite && chunkRead + bufferLength < length) {
          chunkRead += bufferLength;
        }
        else {
          if (indefinite) {
            chunkRead = 0;
          }
        }
        totalRead += bufferLength;
      }
    }

    public override int Read() {
      // The buffer is refilled once it is used up; a fill of zero or fewer bytes ends the stream.
      if (position >= bufferLength) {
        FillBuffer();
        position = 0;
      }
      if (bufferLength <= 0) {
        return -1;
      }
      else {
        return buffer[position++] & 0xFF;
      }
    }

    /// <summary>
    /// Stops at the end of data and returns the number of bytes copied, which is 0 rather than -1
    /// at the end.
    /// </summary>
    public override int Read(byte[] data, int offset, int count) {
      int read = 0;
      for (int i = offset; i < offset + count; ++i) {
        int value = Read();
        if (value == -1) {
          return read;
        }
        data[i] = (byte)value;
        read++;
      }
      return read;
    }
  }
}
