/*
 * Decodes an ASN.1 element of any type with no tag check, then adopts the tag that was read.
 */
namespace nsoftware.core {
  internal class AsnAny : AsnObject {
    public AsnAny() {
      checkTag = false;
    }

    public override void Decode(AsnBuffer buffer) {
      base.Decode(buffer);
      ReadTag(buffer);
    }
  }
}
