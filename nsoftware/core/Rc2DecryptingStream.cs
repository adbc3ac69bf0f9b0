/*
 * Builds an RC2 decryptor with the given key size in bits and PKCS7 padding for DecryptingStream.
 * It throws when FIPS mode is on, before any RC2 provider is created.
 */
using System.Security.Cryptography;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class Rc2DecryptingStream : DecryptingStream {
    private static ICryptoTransform CreateTransform(byte[] key, byte[] iv, int keySize) {
      if (Config.FipsMode) {
        throw new CryptographicException("Symmetric algorithm \"RC2\" is not supported in FIPS compliance mode.");
      }
      ICryptoTransform f = null;
      SymmetricAlgorithm g = new RC2CryptoServiceProvider();
      ( ( RC2CryptoServiceProvider )g ).KeySize = keySize;
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateDecryptor(key, iv);
      return f;
    }

    /// <summary>
    /// keySize is applied before the decryptor is created, so it must be a size the provider
    /// accepts.
    /// </summary>
    internal Rc2DecryptingStream(DataStream input, byte[] key, byte[] iv, int keySize, byte[] pending)
      : base(input, CreateTransform(key, iv, keySize), pending) {
    }
  }
}
