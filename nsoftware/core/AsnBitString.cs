/*
 * ASN.1 BIT STRING (tag 3); the bit-string content layout is left to AsnBuffer's WriteBitString
 * and ReadBitString.
 */
namespace nsoftware.core {
  internal class AsnBitString : AsnObject {
    internal byte[] Value = new byte[0];

    public AsnBitString() {
      tag = 3;
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteBitString(Value, tag);
    }

    public override void Decode(AsnBuffer buffer) {
      Value = buffer.ReadBitString();
      CheckTag(buffer);
    }
  }
}
