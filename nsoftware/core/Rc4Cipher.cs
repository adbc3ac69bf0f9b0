/*
 * Both RC4 methods always throw, so RC4 encryption and decryption fail at every call.
 */
using System;

namespace nsoftware.core {
  internal class Rc4Cipher {
    public static byte[] Encrypt(byte[] data, byte[] key) {
      throw new Exception("RC4 is not supported unless UseCryptoAPI is true.");
    }

    public static byte[] Decrypt(byte[] data, byte[] key) {
      throw new Exception("RC4 is not supported unless UseCryptoAPI is true.");
    }

  }
}
