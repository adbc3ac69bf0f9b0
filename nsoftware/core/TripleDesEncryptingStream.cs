/*
 * Builds a Triple DES encryptor with PKCS7 padding and hands it to EncryptingStream.
 */
using System;
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class TripleDesEncryptingStream : EncryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key, byte[] iv) {
      ICryptoTransform f = null;
      SymmetricAlgorithm g = CryptoProvider.CreateSymmetric("3des", Config.FipsMode);
      g.Padding = PaddingMode.PKCS7;
      // The IV is copied into a new array before the encryptor is created, so the transform gets
      // its own array rather than the caller's.
      byte[] h = new byte[iv.Length];
      Array.Copy(iv, 0, h, 0, iv.Length);
      f = g.CreateEncryptor(key, h);
      return f;
    }

    internal TripleDesEncryptingStream(DataStream output, byte[] key, byte[] iv, byte[] prefix)
      : base(output, CreateTransform(key, iv), prefix) {
    }
  }
}
