/*
 * ASN.1 NULL (tag 5) with no value: Encode writes the empty element, and Decode reads it and
 * verifies the tag.
 */
namespace nsoftware.core {
  internal class AsnNull : AsnObject {
    public AsnNull() {
      tag = 5;
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteNull(tag);
    }

    public override void Decode(AsnBuffer buffer) {
      buffer.ReadNull();
      CheckTag(buffer);
    }
  }
}
