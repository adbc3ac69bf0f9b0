/*
 * Plain holder that pairs a name with a data array and an optional extra array.
 */
namespace nsoftware.core {
  internal class ByteEntry {
    public byte[] Data = null;

    public string Name = "";

    public byte[] Extra = null;
  }
}
