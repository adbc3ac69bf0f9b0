/*
 * RC4 decrypting stream that cannot be built here: creating the transform always throws, so the
 * constructor fails before DecryptingStream runs.
 */
using System;
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class Rc4DecryptingStream : DecryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key) {
      throw new Exception("RC4 is not supported unless UseCryptoAPI is true.");
    }

    internal Rc4DecryptingStream(DataStream input, byte[] key, byte[] pending)
      : base(input, CreateTransform(key), pending) {
    }
  }
}
