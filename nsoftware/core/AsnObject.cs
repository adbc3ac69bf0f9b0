/*
 * Base for ASN.1 elements: it encodes its content bytes under its tag, decodes a header and
 * content from an AsnBuffer, and checks the tag that was read. Subclasses set their tag in the
 * constructor and override Encode and Decode to map a typed Value onto the buffer's reads and
 * writes, and several call CheckTag after reading. GetEncoded runs Encode into a fresh buffer and
 * returns its bytes.
 */
namespace nsoftware.core {
  internal class AsnObject {
    /// <summary>
    /// The default of 5 is the NULL tag; each subclass sets its own in the constructor.
    /// </summary>
    internal int tag = 5;
    internal byte[] content = new byte[0];
    /// <summary>
    /// When false, Decode(AsnBuffer) skips the tag check, as AsnAny does.
    /// </summary>
    internal bool checkTag = true;
    /// <summary>
    /// Set by GetEncoded to the buffer length after encoding; stays 0 until GetEncoded is called.
    /// </summary>
    internal int encodedLength = 0;

    public void SetTag(int value) {
      tag = value;
    }

    public void SetCheckTag(bool value) {
      checkTag = value;
    }

    internal bool active = true;

    public void SetActive(bool value) {
      active = value;
    }

    public bool IsActive() {
      return active;
    }

    public virtual void Encode(AsnBuffer buffer) {
      buffer.WriteBytes(content, tag);
    }

    public void Decode(byte[] data) {
      Decode(new AsnBuffer(data));
    }

    public virtual void Decode(AsnBuffer buffer) {
      int header = buffer.ReadHeader();
      content = buffer.ReadContent();
      if (checkTag) {
        CheckTag(buffer);
      }
    }

    public byte[] GetEncoded() {
      AsnBuffer buffer = new AsnBuffer();
      Encode(buffer);
      byte[] encoded = buffer.ToArray();
      encodedLength = buffer.GetLength();
      return encoded;
    }

    protected internal void CheckTag(AsnBuffer buffer) {
      // Bit 0x20 (constructed) is masked out on both sides, so a read tag of 0x30 matches an
      // expected 0x10, since 0x30 & ~0x20 is 0x10.
      if ((buffer.LastTag() & ~0x20) != (tag & ~0x20)) {
        throw new EdiException(222,
                               "ASN type mismatch. Expected: "
                               + tag
                               + " Found: "
                               + buffer.CurrentTag());
      }
    }

    protected internal void CheckTagExact(AsnBuffer buffer) {
      // Unlike CheckTag, compares the whole tag, including the constructed bit, against
      // CurrentTag.
      if (buffer.CurrentTag() != tag) {
        throw new EdiException(222,
                               "ASN type mismatch. Expected: "
                               + tag
                               + " Found: "
                               + buffer.CurrentTag());
      }
    }

    protected internal void ReadTag(AsnBuffer buffer) {
      tag = buffer.LastTag();
    }
  }
}
