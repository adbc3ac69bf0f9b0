/*
 * Provides a DES algorithm object fixed at 64-bit key, block and feedback sizes, with CBC mode and
 * no padding by default. Its transforms are DesEncryptor and DesDecryptor, built from the current
 * mode and padding. Every key passed to av, including one made by GenerateKey, is first compared
 * against the WeakKeys and SemiWeakKeys tables, and a match throws before the key reaches the base
 * class.
 */
using System.Security.Cryptography;

namespace nsoftware.core {
  internal class CheckedDes : ipe80h1 {
    public CheckedDes() {
      // KeySizes(64, 64, 0) allows exactly 64 bits, so only 8-byte keys and blocks are legal.
      LegalKeySizesValue = new KeySizes[] {new KeySizes(64, 64, 0)};
      LegalBlockSizesValue = new KeySizes[] {new KeySizes(64, 64, 0)};

      BlockSizeValue = 64;
      FeedbackSizeValue = 64;
      KeySizeValue = 64;

      ModeValue = CipherMode.CBC;
      PaddingValue = PaddingMode.None;
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV) {
      return new DesDecryptor(rgbKey, rgbIV, ModeValue, PaddingValue);
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV) {
      return new DesEncryptor(rgbKey, rgbIV, ModeValue, PaddingValue);
    }

    public override void GenerateKey() {
      byte[] key = new byte[KeySizeValue / 8];
      // A random key can match a table row; av then throws CryptographicException, and GenerateKey
      // passes it on instead of retrying.
      RandomNumberGenerator.Create().GetBytes(key);
      av(key);
    }

    public override void GenerateIV() {
      byte[] iv = new byte[FeedbackSizeValue / 8];
      RandomNumberGenerator.Create().GetBytes(iv);
      a(iv);
    }

    public override void av(byte[] key) {
      // The check runs before base.av, so a rejected key is never passed to it.
      CheckKey(key, 0);
      base.av(key);
    }

    /// <summary>
    /// Weak keys are tested before semi-weak ones, so the message names the first table that
    /// matches.
    /// </summary>
    protected static void CheckKey(byte[] key, int offset) {
      if (IsWeakKey(key, 0)) {
        throw new CryptographicException("Attempt to set key with weak key");
      }
      if (IsSemiWeakKey(key, 0)) {
        throw new CryptographicException("Attempt to set key with semi weak key");
      }
    }

    /// <summary>
    /// Compares the 8 bytes starting at offset with each row in turn; the inner loop stops at the
    /// first differing byte, and reaching 8 means a full match, so key 01 FE 01 FE 01 FE 01 FE
    /// returns true on the first row.
    /// </summary>
    public static bool IsSemiWeakKey(byte[] key, int offset) {
      for (int li = 0; li < SemiWeakKeys.Length; li++) {
        int liJ = 0;
        while (liJ < 8 && SemiWeakKeys[li][liJ] == key[liJ+offset]) {
          liJ++;
        }
        if (liJ == 8) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Same byte-by-byte scan as IsSemiWeakKey, against the four WeakKeys rows.
    /// </summary>
    public static bool IsWeakKey(byte[] key, int offset) {
      for (int li = 0; li < WeakKeys.Length; li++) {
        int liJ = 0;
        while (liJ < 8 && WeakKeys[li][liJ] == key[liJ+offset]) {
          liJ++;
        }
        if (liJ == 8) {
          return true;
        }
      }
      return false;
    }

    private static byte[][] WeakKeys = {
      new byte[] { 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01 },
      new byte[] { 0xfe, 0xfe, 0xfe, 0xfe, 0xfe, 0xfe, 0xfe, 0xfe },
      new byte[] { 0x1f, 0x1f, 0x1f, 0x1f, 0x0e, 0x0e, 0x0e, 0x0e },
      new byte[] { 0xe0, 0xe0, 0xe0, 0xe0, 0xf1, 0xf1, 0xf1, 0xf1 }
    };
    
    private static byte[][] SemiWeakKeys = {
      new byte[] { 0x01, 0xfe, 0x01, 0xfe, 0x01, 0xfe, 0x01, 0xfe },
      new byte[] { 0xfe, 0x01, 0xfe, 0x01, 0xfe, 0x01, 0xfe, 0x01 },
      new byte[] { 0x1f, 0xe0, 0x1f, 0xe0, 0x0e, 0xf1, 0x0e, 0xf1 },
      new byte[] { 0xe0, 0x1f, 0xe0, 0x1f, 0xf1, 0x0e, 0xf1, 0x0e },
      new byte[] { 0x01, 0xe0, 0x01, 0xe0, 0x01, 0xf1, 0x01, 0xf1 },
      new byte[] { 0xe0, 0x01, 0xe0, 0x01, 0xf1, 0x01, 0xf1, 0x01 },
      new byte[] { 0x1f, 0xfe, 0x1f, 0xfe, 0x0e, 0xfe, 0x0e, 0xfe },
      new byte[] { 0xfe, 0x1f, 0xfe, 0x1f, 0xfe, 0x0e, 0xfe, 0x0e },
      new byte[] { 0x01, 0x1f, 0x01, 0x1f, 0x01, 0x0e, 0x01, 0x0e },
      new byte[] { 0x1f, 0x01, 0x1f, 0x01, 0x0e, 0x01, 0x0e, 0x01 },
      new byte[] { 0xe0, 0xfe, 0xe0, 0xfe, 0xf1, 0xfe, 0xf1, 0xfe },
      new byte[] { 0xfe, 0xe0, 0xfe, 0xe0, 0xfe, 0xf1, 0xfe, 0xf1 }
    }; 
  }
}
