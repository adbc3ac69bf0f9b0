namespace nsoftware.core {
  /// <summary>
  /// Octet string, tag 4. Value defaults to an empty array, so encoding before assignment writes an
  /// empty string.
  /// </summary>
  internal class AsnOctetString : AsnObject {
    internal byte[] Value = new byte[0];

    public AsnOctetString() {
      tag = 4;
    }

    /// <summary>
    /// Stores the given array itself, not a copy.
    /// </summary>
    public AsnOctetString(byte[] value) {
      tag = 4;
      Value = value;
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
