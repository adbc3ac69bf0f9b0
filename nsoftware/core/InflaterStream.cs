/*
 * DataStream subclass that overrides nothing; its constructor ignores both arguments, so every
 * read or write throws IOException.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class InflaterStream : DataStream {
    public InflaterStream(ChunkedContentReader a0, bool a1) { }
    protected internal InflaterStream() { }
  }
}
