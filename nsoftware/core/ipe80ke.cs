/*
 * Extends ipe80y with four public fields: a recipient info version, an issuer and serial number, a
 * key encryption algorithm and an encrypted key.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ke : ipe80y {
    public RecipientInfoVersion a;
    public RecipientIssuerAndSerialNumber b;
    public KeyEncryptionAlgorithm c;
    public EncryptedKey d;
    protected internal ipe80ke() { }
  }
}
