/*
 * Builds an RC2 encryptor with the given key size in bits and PKCS7 padding for EncryptingStream.
 * It throws when FIPS mode is on, before any RC2 provider is created.
 */
using System.Security.Cryptography;

using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class Rc2EncryptingStream : EncryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key, byte[] iv, int keySize) {
      if (Config.FipsMode) {
        throw new CryptographicException("Symmetric algorithm \"RC2\" is not supported in FIPS compliance mode.");
      }
      ICryptoTransform f = null;
      SymmetricAlgorithm g = new RC2CryptoServiceProvider();
      ( ( RC2CryptoServiceProvider )g ).KeySize = keySize;
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateEncryptor(key, iv);
      return f;
    }

    /// <summary>
    /// keySize is applied before the encryptor is created, so it must be a size the provider
    /// accepts.
    /// </summary>
    internal Rc2EncryptingStream(DataStream output, byte[] key, byte[] iv, int keySize, byte[] prefix)
      : base(output, CreateTransform(key, iv, keySize), prefix) {
    }
  }
}
