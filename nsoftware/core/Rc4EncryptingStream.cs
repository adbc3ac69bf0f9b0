/*
 * RC4 encrypting stream that cannot be built here: creating the transform always throws, so the
 * constructor fails before EncryptingStream runs.
 */
using System;
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class Rc4EncryptingStream : EncryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key) {
      throw new Exception("RC4 is not supported unless UseCryptoAPI is true.");
    }

    internal Rc4EncryptingStream(DataStream output, byte[] key, byte[] prefix)
      : base(output, CreateTransform(key), prefix) {
    }
  }
}
