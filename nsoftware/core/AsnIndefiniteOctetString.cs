/*
 * OCTET STRING (tag 4) whose Encode only calls WriteIndefinite and never writes Value; Decode
 * reads the content into Value.
 */
namespace nsoftware.core {
  internal class AsnIndefiniteOctetString : AsnObject {
    internal byte[] Value = new byte[0];

    public AsnIndefiniteOctetString() {
      tag = 4;
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteIndefinite(false);
    }

    public override void Decode(AsnBuffer buffer) {
      Value = buffer.ReadContent();
      CheckTag(buffer);
    }
  }
}
