/*
 * Record pairing a compression algorithm identifier with the encapsulated content; both fields
 * stay null until a caller sets them.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class CompressedData {
    public CompressionAlgorithmIdentifier Algorithm;
    public EncapsulatedContentInfo EncapsulatedContent;
    protected internal CompressedData() { }
  }
}
