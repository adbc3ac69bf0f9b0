/*
 * Builds an AES decryptor with PKCS7 padding and hands it to DecryptingStream, which reads the
 * ASN.1 framing and decrypts the content.
 */
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class AesDecryptingStream : DecryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key, byte[] iv) {
      ICryptoTransform f = null;
      SymmetricAlgorithm g = CryptoProvider.CreateSymmetric("aes", Config.FipsMode);
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateDecryptor(key, iv);
      return f;
    }

    /// <summary>
    /// Any bytes in pending are read before the input stream.
    /// </summary>
    internal AesDecryptingStream(DataStream input, byte[] key, byte[] iv, byte[] pending)
      : base(input, CreateTransform(key, iv), pending) {
    }
  }
}
