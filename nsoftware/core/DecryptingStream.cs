/*
 * Decrypts BER-framed ciphertext as a byte stream. The constructor reads the outer tag and length.
 * FillInput removes the framing, either a definite length or indefinite inner chunks ended by
 * end-of-contents octets, and gathers ciphertext into inputBuffer. Transform then runs the cipher.
 * Because padding can only be removed at the end, Transform holds back one byte up to one full
 * block in remainder and decrypts it with TransformFinalBlock once input runs out. Read serves
 * bytes from outputBuffer and refills through FillInput and then Transform.
 */
using System;
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class DecryptingStream : DataStream {
    private ICryptoTransform transform = null;
    private DataStream input = null;
    private byte[] inputBuffer = null;
    private byte[] outputBuffer = null;
    private int outputPosition = 0;
    /// <summary>
    /// Holds the ciphertext byte count after FillInput and the plaintext byte count after
    /// Transform; Read and Skip use it as the output length.
    /// </summary>
    private int dataLength = 0;

    /// <summary>
    /// Ciphertext held back from the last fill, from one byte up to one block long, kept so the
    /// final block with its padding reaches TransformFinalBlock.
    /// </summary>
    private byte[] remainder = null;

    /// <summary>
    /// Bytes already taken from input by an earlier parser; used before input.
    /// </summary>
    private byte[] pending = null;

    internal int tag = 0;

    internal int length = 0;

    /// <summary>
    /// Position within the current inner chunk; 0 means the next fill reads a chunk header.
    /// </summary>
    internal int chunkRead = 0;

    internal bool indefinite = false;

    internal bool innerIndefinite = false;

    internal bool endOfContents = false;

    internal int totalRead = 0;

    internal DecryptingStream(DataStream input,
                              ICryptoTransform transform,
                              byte[] pending) {
      this.input = input;
      this.transform = transform;
      // Buffers hold 1000 blocks, which is 16000 bytes for AES's 16-byte block.
      inputBuffer = new byte[transform.InputBlockSize * 1000];
      outputBuffer = new byte[transform.OutputBlockSize * 1000];
      this.pending = pending;
      // The outer header is read here, so constructing the stream consumes input.
      ReadHeader(true);
    }

    internal int NextByte() {
      if (input != null) {
        try {
          if (pending != null && pending.Length > 0) {
            int value = pending[0] & 0xFF;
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
      // A zero tag followed by a zero length byte (ignoring 0x20) marks end of contents.
      endOfContents = (tag & ~0x20) == 0 && (value & ~0x20) == 0;
      if (endOfContents) {
        return;
      }
      // Long form: the low 7 bits give the count of length bytes, and 0 means indefinite. For
      // example, 0x81 0xC8 gives 200.
      if ((value & 128) > 0) {
        // asn.1 length (indefinite or dfinite)
        value = (byte)(value & ~0x80);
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

    internal void FillInput() {
      // A new inner chunk sizes the buffer to the smaller of 1000 blocks and the chunk length. End
      // of contents sets dataLength to 0, which makes Transform finish.
      if ((indefinite && chunkRead == 0)) {
        ReadHeader(false);
        inputBuffer = new byte[System.Math.Min(transform.InputBlockSize * 1000, length)];
        if (endOfContents) {
          dataLength = 0;
          return;
        }
      }
      else {
        if (indefinite) {
          // The size is the smaller of the previous buffer and what remains of the chunk, or of
          // the outer length below.
          inputBuffer = new byte[System.Math.Min(inputBuffer.Length, length - chunkRead)];
        }
        else {
          inputBuffer = new byte[System.Math.Min(inputBuffer.Length, length - totalRead)];
        }
      }
      if (input != null) {
        dataLength = 0;
        if (pending != null && pending.Length > 0) {
          dataLength = ByteUtil.TakeFront(ref pending, inputBuffer);
        }
        // Loops until the buffer is full or input returns 0 or less, so short reads are retried.
        for (
          int n = 0;
          (n = input.Read(inputBuffer, dataLength, inputBuffer.Length - dataLength)) > 0;
        ) {
          dataLength += n;
        }
        // A buffer that is not completely filled means the framing promised more bytes than input
        // held.
        if (dataLength < inputBuffer.Length) {
          throw new DecryptionException(447, "No more data.");
        }
        // update the amount of data read
        if (indefinite && chunkRead + dataLength < length) {
          chunkRead += dataLength;
        }
        else {
          if (indefinite) {
            chunkRead = 0;
          }
        }
        totalRead += dataLength;
      }
    }

    public override int Read() {
      // With the output used up, more ciphertext is fetched and decrypted; outputPosition is reset
      // before Transform overwrites dataLength with the plaintext count.
      if (outputPosition >= dataLength) {
        FillInput();
        outputPosition = 0;
        Transform();
      }
      // After the final block is served, the next fill finds nothing and remainder is null, so
      // dataLength stays 0 and -1 is returned.
      if (dataLength <= 0) {
        return -1;
      }
      else {
        return outputBuffer[outputPosition++];
      }
    }

    public override int Read(byte[] data) {
      return Read(data, 0, data.Length);
    }

    public override int Read(byte[] data, int offset, int count) {
      int read = 0;
      for (int i = offset; i < offset + count; ++i) {
        int value = Read();
        // The end is detected through dataLength rather than the -1 value; at the end the count
        // returned is 0.
        if (dataLength <= 0) {
          return read;
        }
        data[i] = (byte)value;
        read++;
      }
      return read;
    }

    public override long Skip(long count) {
      // A forward skip reads and discards bytes one at a time, returning how many were passed
      // before the end.
      if (count > 0) {
        // "real" seek, skip bytes
        for (int i = 0; i < count; ++i) {
          if (-1 == Read()) {
            return i;
          }
        }
        return count;
      }
      else {
        // A backward skip that stays within the current plaintext only moves outputPosition.
        if (count + outputPosition >= 0) {
          // seek back within the decrypted buffer
          outputPosition += (int)count;
          return count;
        }
        else {
          // back up through the decrypt code
          int stepped;
          // Steps back one byte at a time. On running past the start, it asks input to move back
          // 32768 bytes and stops with the count so far if fewer than 16384 were moved. Otherwise
          // it refills and continues from the last byte of the new plaintext.
          for (stepped = 0; stepped < -count;) {
            --outputPosition;
            ++stepped;
            if (outputPosition < 0) {
              long skipped = input.Skip(-32768);
              if (skipped > -16384) {
                return -stepped;
              }
              outputPosition = dataLength = 0;
              Read();
              outputPosition = dataLength - 1;
            }
          }
          return -stepped;
        }
      }
    }

    public override int Available() {
      // Adds the unread plaintext to the bytes input reports as available, which are still framed
      // ciphertext; negative sums become 0.
      int available = dataLength - outputPosition + input.Available();
      return available > 0 ? available : 0;
    }

    public override void Close() {
      input.Close();
    }

    private void Transform() {
      // Middle of the data: everything except the held-back tail is decrypted.
      if (dataLength > 0 && !endOfContents) {
        byte[] block = null;
        int blockSize = transform.InputBlockSize;
        if (remainder == null) {
          // First fill with 16-byte blocks: 16000 bytes read keeps 16 and decrypts 15984, and 100
          // bytes read keeps 4 and decrypts 96.
          remainder = new byte[dataLength % blockSize == 0 ? blockSize : dataLength % blockSize];
          block = new byte[dataLength - remainder.Length];
          ArrayHelper.Copy(inputBuffer, 0, block, 0, dataLength - remainder.Length);
        }
        else {
          int total = dataLength + remainder.Length;
          // Later fills put the old remainder in front. For example, 4 held plus 16000 new makes
          // 16004, so 4 are kept and 16000 are decrypted.
          int kept = total % blockSize == 0 ? blockSize : total % blockSize;
          block = new byte[total - kept];
          ArrayHelper.Copy(remainder, 0, block, 0, remainder.Length);
          ArrayHelper.Copy(inputBuffer, 0, block, remainder.Length, total - kept - remainder.Length);
          remainder = new byte[kept];
        }
        // The tail of the new input becomes the remainder for the next round or for the final
        // block.
        ArrayHelper.Copy(inputBuffer, dataLength - remainder.Length, remainder, 0, remainder.Length);
        // Some transforms return no output for the first block; then more input is read and the
        // step runs again.
        dataLength = transform.TransformBlock(block, 0, block.Length, outputBuffer, 0);
        if (dataLength == 0) {
          FillInput();
          Transform();
        }
      }
      else {
        // Input is exhausted or end of contents was reached. The remainder and any last input are
        // decrypted as the final block, where the padding is checked and removed, and remainder
        // becomes null so later calls return nothing.
        try {
          if (remainder == null) {
            return;
          }
          byte[] block = new byte[dataLength + remainder.Length];
          ArrayHelper.Copy(remainder, 0, block, 0, remainder.Length);
          ArrayHelper.Copy(inputBuffer, 0, block, remainder.Length, dataLength);
          outputBuffer = transform.TransformFinalBlock(block, 0, block.Length);
          dataLength = outputBuffer.Length;
          remainder = null;
        }
        catch (Exception) {
          // Padding or cipher failures are reported as a decode error.
          throw new DecryptionException(192, "Could not decode message.");
        }
      }
    }
  }
}
