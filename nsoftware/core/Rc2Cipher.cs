/*
 * Encrypts and decrypts whole buffers with RC2 through the .NET crypto provider, using PKCS7
 * padding and the algorithm's default mode. Both methods refuse to run while ipe80ca.r is set, and
 * that refusal is reported as FIPS compliance mode.
 */
namespace nsoftware.core {
  internal class Rc2Cipher {
    public static byte[] Encrypt(byte[] data, byte[] key, byte[] iv, int keySize) {
      if (ipe80ca.r) {
        throw new System.Security.Cryptography.CryptographicException("Symmetric algorithm \"RC2\" is not supported in FIPS compliance mode.");
      }
      System.Security.Cryptography.ICryptoTransform transform = null;
      System.Security.Cryptography.SymmetricAlgorithm algorithm = new System.Security.Cryptography.RC2CryptoServiceProvider();
      ((System.Security.Cryptography.RC2CryptoServiceProvider) algorithm).KeySize = keySize;
      algorithm.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
      transform = algorithm.CreateEncryptor(key, iv);
      // TransformFinalBlock processes the entire buffer in one call, so output includes padding up
      // to the next block.
      return transform.TransformFinalBlock(data, 0, data.Length);
    }

    public static byte[] Decrypt(byte[] data, byte[] key, byte[] iv, int keySize) {
      if (ipe80ca.r) {
        throw new System.Security.Cryptography.CryptographicException("Symmetric algorithm \"RC2\" is not supported in FIPS compliance mode.");
      }
      System.Security.Cryptography.ICryptoTransform transform = null;
      System.Security.Cryptography.SymmetricAlgorithm algorithm = new System.Security.Cryptography.RC2CryptoServiceProvider();
      ((System.Security.Cryptography.RC2CryptoServiceProvider) algorithm).KeySize = keySize;
      algorithm.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
      transform = algorithm.CreateDecryptor(key, iv);
      return transform.TransformFinalBlock(data, 0, data.Length);
    }
  }
}
