/*
 * ASN.1 INTEGER (tag 2) kept as its raw content bytes rather than an int, so its size is not
 * limited.
 */
namespace nsoftware.core {
  internal class AsnBigInteger : AsnObject {
    internal byte[] Value = null;

    public AsnBigInteger() {
      tag = 2;
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteBytes(Value, tag);
    }

    public override void Decode(AsnBuffer buffer) {
      Value = buffer.ReadContent();
      CheckTag(buffer);
    }
  }
}
