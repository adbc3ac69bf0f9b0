namespace nsoftware.core {
  /// <summary>
  /// OID kept as a string, converted to and from its encoding by the buffer.
  /// </summary>
  internal class AsnObjectIdentifier : AsnObject {
    internal string Value;

    public AsnObjectIdentifier() {
      tag = 6;
    }

    /// <summary>
    /// Value must hold a valid OID string when this runs.
    /// </summary>
    public override void Encode(AsnBuffer buffer) {
      buffer.WriteOid(Value, tag);
    }

    public override void Decode(AsnBuffer buffer) {
      Value = buffer.ReadOid();
      CheckTag(buffer);
    }
  }
}
