/*
 * Opens a CMS compressed-data message and exposes the decompressed content as a stream. The
 * constructor may wrap the source in a base64 decoder. It then decodes the ContentInfo header and
 * requires CompressedData using zlib with octet-string content. It builds a ChunkedContentReader
 * over the rest of the input and an InflaterStream over that. Reads pass straight to the resulting
 * stream.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class CompressedDataReader : DataStream {
    internal DataStream input = null;

    internal CompressedDataReader(DataStream source, string headers) {
      input = source;
      string lowered = headers.ToLower();
      // Both words only need to appear somewhere in the lowered headers; their positions are not
      // related.
      if (lowered.IndexOf("content-transfer-encoding") != -1
          && lowered.IndexOf("base64") != -1) {
        input = new Base64DecodingStream(input);
      }
      ContentInfo contentInfo = null;
      contentInfo = new ContentInfo();
      AsnStreamReader reader = null;

      try {
        reader = new AsnStreamReader(input, null);
        contentInfo.Decode(reader);
      }
      catch (Exception) {
        throw new MimeException(193, "Data is not valid PKCS7 compressed data.");
      }
      if (!( contentInfo.Content.Inner is CompressedData )) {
        throw new MimeException(501, "Data is of the incorrect type.");
      }
      CompressedData compressed = (CompressedData)contentInfo.Content.Inner;
      if (!compressed.Algorithm.Oid.Value.Equals(Oids.Zlib)) {
        throw new MimeException(501, "Data was compressed using an unrecognized algorithm.");
      }
      if (!( compressed.EncapsulatedContent.Content.Inner is AsnOctetString )) {
        throw new MimeException(501, "Internal data is of the incorrect type.");
      }
      try {
        // The reader's leftover bytes are passed as pending, so content reading starts exactly
        // where header decoding stopped.
        input = new InflaterStream(new ChunkedContentReader(input, reader.GetRemaining()), false);
      }
      catch (Exception) {
        throw new MimeException(501, "Unable to decompress data.");
      }
    }

    public override int Read() {
      return input.Read();
    }

    public override int Read(byte[] data, int offset, int count) {
      return input.Read(data, offset, count);
    }
  }
}
