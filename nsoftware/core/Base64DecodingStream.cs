/*
 * DataStream subclass that overrides nothing and ignores its constructor argument, so any read or
 * write throws IOException.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class Base64DecodingStream : DataStream {
    public Base64DecodingStream(DataStream a0) { }
    protected internal Base64DecodingStream() { }
  }
}
