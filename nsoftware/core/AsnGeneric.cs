/*
 * Plain AsnObject with the base defaults: raw content bytes, tag 5, tag check on.
 */
namespace nsoftware.core {
  internal class AsnGeneric : AsnObject {
    public AsnGeneric() {
    }
  }
}
