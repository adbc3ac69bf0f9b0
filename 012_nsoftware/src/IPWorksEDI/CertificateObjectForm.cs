using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  internal class CertificateObjectForm : System.Windows.Forms.Form {
    public CertificateObjectForm(object a0) { }
    public object CertificateObject;
    protected internal CertificateObjectForm() { }
  }
}
