/*
 * Builds a DES encryptor with PKCS7 padding for EncryptingStream, which buffers written bytes and
 * encrypts them in blocks.
 */
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class DesEncryptingStream : EncryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key, byte[] iv) {
      ICryptoTransform f = null;
      SymmetricAlgorithm g = CryptoProvider.CreateSymmetric("des", Config.FipsMode);
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateEncryptor(key, iv);
      return f;
    }

    /// <summary>
    /// The prefix is written first, so it is encrypted ahead of later data; it must not be null.
    /// </summary>
    internal DesEncryptingStream(DataStream output, byte[] key, byte[] iv, byte[] prefix)
      : base(output, CreateTransform(key, iv), prefix) {
    }
  }
}
