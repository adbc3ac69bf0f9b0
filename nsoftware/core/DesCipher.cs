/*
 * One-shot DES encryption and decryption of a whole array with PKCS7 padding. Each call builds a
 * fresh algorithm and transform, so no state is kept between calls.
 */
using System.Security.Cryptography;

namespace nsoftware.core {
  internal class DesCipher {
    public static byte[] Encrypt(byte[] data, byte[] key, byte[] iv) {
      ICryptoTransform f = null;
      SymmetricAlgorithm g = CryptoProvider.CreateSymmetric("des", Config.FipsMode);
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateEncryptor(key, iv);
      return f.TransformFinalBlock(data, 0, data.Length);
    }

    public static byte[] Decrypt(byte[] data, byte[] key, byte[] iv) {
      ICryptoTransform f = null;
      SymmetricAlgorithm g = CryptoProvider.CreateSymmetric("des", Config.FipsMode);
      g.Padding = PaddingMode.PKCS7;
      f = g.CreateDecryptor(key, iv);
      return f.TransformFinalBlock(data, 0, data.Length);
    }
  }
}
