using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class CompressedData {
    public X_CompressedData_Algorithm Algorithm;
    public X_CompressedData_EncapsulatedContent EncapsulatedContent;
    protected internal CompressedData() { }
  }
}
