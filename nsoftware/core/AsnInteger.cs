/*
 * ASN.1 INTEGER (tag 2) held in a 32-bit int, unlike AsnBigInteger, which keeps the raw bytes.
 */
namespace nsoftware.core {
  internal class AsnInteger : AsnObject {
    internal int Value;

    public AsnInteger() {
      tag = 2;
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteInteger(Value, tag);
    }

    public override void Decode(AsnBuffer buffer) {
      Value = buffer.ReadInteger();
      CheckTag(buffer);
    }
  }
}
