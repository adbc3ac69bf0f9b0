/*
 * Gathers small static helpers around the .NET crypto types: unsigned shifts, property setters and
 * getters, factories that map an algorithm name to a SymmetricAlgorithm or HashAlgorithm, and
 * key-size checks. The factories lower-case the name first; with fipsMode set they return only the
 * platform's CryptoServiceProvider types and throw for any other name.
 */
using System;
using System.Security.Cryptography;

namespace nsoftware.core {
  // Helpers wrapping the .NET cryptographic types.
  internal class CryptoHelper {
    /// <summary>
    /// Casting to uint makes &gt;&gt; fill with zeros instead of the sign bit: for value -8 and
    /// count 1, 0xFFFFFFF8 becomes 0x7FFFFFFC, or 2147483644.
    /// </summary>
    public static int UnsignedShiftRight(int value, int count) {
      return (int) ((uint) value >> count);
    }

    public static long UnsignedShiftRight(long value, int count) {
      return (long) ((ulong) value >> count);
    }

    public static void SetMode(SymmetricAlgorithm algorithm, CipherMode mode) {
      algorithm.Mode = mode;
    }

    public static void SetPadding(SymmetricAlgorithm algorithm, PaddingMode padding) {
      algorithm.Padding = padding;
    }

    public static void SetIV(SymmetricAlgorithm algorithm, byte[] iv) {
      algorithm.IV = iv;
    }

    public static void SetKey(SymmetricAlgorithm algorithm, byte[] key) {
      algorithm.Key = key;
    }

    public static int GetOutputBlockSize(ICryptoTransform transform) {
      return transform.OutputBlockSize;
    }

    public static int GetHashSize(HashAlgorithm algorithm) { return algorithm.HashSize; }
    public static byte[] GetHash(HashAlgorithm algorithm) { return algorithm.Hash; }

    /// <summary>
    /// Type.GetType returns null when the named assembly cannot be loaded, and
    /// Activator.CreateInstance then throws ArgumentNullException in the FIPS aes branch.
    /// </summary>
    public static Type GetAesProviderType() {
      return Type.GetType("System.Security.Cryptography.AesCryptoServiceProvider, System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
    }

    /// <summary>
    /// Matches by prefix, so a name such as aes256 selects the aes branch; 3des does not start with
    /// des, so it never falls into the des branch.
    /// </summary>
    public static SymmetricAlgorithm CreateSymmetricAlgorithm(String algorithmName, bool fipsMode) {
      String lcSymmAlg = algorithmName.ToLower();
      if (fipsMode) {
        if (lcSymmAlg.StartsWith("aes")) {
          return (SymmetricAlgorithm) Activator.CreateInstance(GetAesProviderType());
        }
        if (lcSymmAlg.StartsWith("3des")) {
          return new TripleDESCryptoServiceProvider();
        }
        throw new CryptographicException("Symmetric algorithm \"" + algorithmName + "\" is not supported in FIPS compliance mode.");
      }

      if (lcSymmAlg.StartsWith("aes")) {
        return new ipe80kp();
      }
      if (lcSymmAlg.StartsWith("3des")) {
        return new ipe80ib();
      }
      if (lcSymmAlg.StartsWith("des")) {
        return new ipe80v();
      }

      throw new CryptographicException("Symmetric algorithm \"" + algorithmName + "\" is not supported.");
    }

    /// <summary>
    /// Unlike the symmetric factory, names must match exactly after lower-casing, so sha-1 or
    /// sha1withrsa throw. An unknown name in non-FIPS mode throws ipe80e5 constructed with 202
    /// instead of CryptographicException.
    /// </summary>
    public static HashAlgorithm CreateHashAlgorithm(String algorithmName, bool fipsMode) {
      String lcHashAlg = algorithmName.ToLower();
      if (fipsMode) {
        if (lcHashAlg.Equals("sha1")) {
          return (HashAlgorithm) Activator.CreateInstance(Type.GetType("System.Security.Cryptography.SHA1CryptoServiceProvider"));
        }
        throw new CryptographicException("Hash algorithm \"" + algorithmName + "\" is not supported in FIPS compliance mode.");
      }

      if (lcHashAlg.Equals("sha1")) {
        return new SHA1CryptoServiceProvider();
      }
      if (lcHashAlg.Equals("md2")) {
        return new ipe80j1();
      }
      if (lcHashAlg.Equals("md4")) {
        return new ipe80bc();
      }
      if (lcHashAlg.Equals("md5")) {
        return new MD5CryptoServiceProvider();
      }
      if (lcHashAlg.Equals("md5sha1")) {
        return new ipe80hc();
      }

      throw new ipe80e5(202, "Hash algorithm \"" + algorithmName + "\" is not supported.");
    }

    // Converts a crypto buffer to a byte[] without a leading zero byte.
    public static byte[] ToByteArray(ipe80db buffer) {
      return StripLeadingZero(buffer.l());
    }

    // Removes a single leading zero byte, if present.
    public static byte[] StripLeadingZero(byte[] data) {
      // Removes at most one zero byte: {0, 0, 5} becomes {0, 5}. An empty array throws
      // IndexOutOfRangeException on data[0].
      if (data[0] == 0) {
        byte[] lRet = new byte[data.Length - 1];
        Array.Copy(data, 1, lRet, 0, lRet.Length);
        return lRet;
      }
      return data;
    }
    
    public static int GetMinSize(KeySizes sizes) {
      return sizes.MinSize;
    }
    
    public static int GetMaxSize(KeySizes sizes) { return sizes.MaxSize; }
    
    public static int GetSkipSize(KeySizes sizes) { return sizes.SkipSize; }

    /// <summary>
    /// A size is legal when it lies in some entry's range and sits a whole number of skips above
    /// that entry's minimum; a skip of 0 allows only the minimum. Example with min 128, max 256,
    /// skip 64: 192 gives delta 64 and is legal, while 160 gives delta 32 and is rejected.
    /// </summary>
    public static bool IsLegalKeySize(KeySizes[] legalSizes, int keySize) {
      for (int li = 0; li < legalSizes.Length; ++li) {
        KeySizes liKeySizes = legalSizes[li];
        if (keySize >= GetMinSize(liKeySizes) && keySize <= GetMaxSize(liKeySizes)) {
          int liKeySizeDelta = keySize - GetMinSize(liKeySizes);
          int liSkipSize = GetSkipSize(liKeySizes);
          if (liSkipSize == 0 ? liKeySizeDelta == 0 : liKeySizeDelta % liSkipSize == 0) {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Always throws. Zero marks min and max as unset, and skip comes from the first entry whose
    /// skip is nonzero; for the single (64, 64, 0) entry of CheckedDes the message reads multiple
    /// of 0 bits between 64 and 64.
    /// </summary>
    public static void ThrowInvalidKeySize(KeySizes[] legalSizes) {
      int minKeySize = 0;
      int maxKeySize = 0;
      int skipSize = 0;
      for (int li = 0; li < legalSizes.Length; ++li) {
        KeySizes liKeySizes = legalSizes[li];

        if (minKeySize == 0 || GetMinSize(liKeySizes) < minKeySize) {
          minKeySize = GetMinSize(liKeySizes);
        }
        if (maxKeySize == 0 || GetMaxSize(liKeySizes) > maxKeySize) {
          maxKeySize = GetMaxSize(liKeySizes);
        }
        if (skipSize == 0) {
          skipSize = GetSkipSize(liKeySizes);
        }
      }
      throw new CryptographicException("Invalid key size: must be a multiple of " + skipSize + " bits between " + minKeySize + " and " + maxKeySize + "."); 
    }
  }
}
