/*
 * Encrypts 8-byte DES blocks: the constructor fills a key schedule from the key, and every dt call
 * passes it with e to ipe80v.b, whatever the mode.
 */
using System.Security.Cryptography;

namespace nsoftware.core {
  internal class DesEncryptor : ipe80t {
    uint[] keySchedule = new uint[32];

    internal DesEncryptor(byte[] key, byte[] iv, CipherMode mode, PaddingMode padding) : base(iv, 8, 8, mode, padding) {
      ipe80v.a(key, 0, keySchedule);

      ho = true;

      hp = true;
    }

    protected override void dt() {
      ipe80v.b(e, keySchedule);
    }
  }
}
