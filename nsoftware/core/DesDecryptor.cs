/*
 * Decrypts 8-byte DES blocks using a key schedule filled once in the constructor and read by every
 * d8 call.
 */
using System.Security.Cryptography;

namespace nsoftware.core {
  internal class DesDecryptor : ipe80kk {
    uint[] keySchedule = new uint[32];

    internal DesDecryptor(byte[] key, byte[] iv, CipherMode mode, PaddingMode padding) : base(iv, 8, 8, mode, padding) {
      ipe80v.a(key, 0, keySchedule);

      ho = true;

      hp = true;
    }

    protected override void d8() {      
      // CFB and OFB run the block cipher forward even when decrypting, so these modes use
      // ipe80v.b, the same call DesEncryptor.dt makes.
      if (g == CipherMode.CFB || g == CipherMode.OFB) {
        ipe80v.b(e, keySchedule);
      }
      else {
        ipe80v.a(e, keySchedule);
      }
    }
  }
}
