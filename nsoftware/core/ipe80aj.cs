/*
 * ipe80y subclass holding a version, a recipient set and encrypted content info, each null until
 * set.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80aj : ipe80y {
    public EnvelopedDataVersion a;
    public RecipientInfoSet b;
    public EncryptedContentInfo c;
    protected internal ipe80aj() { }
  }
}
