/*
 * Holds six public fields typed as signer-info parts: version, issuer and serial, an ipe80f1,
 * authenticated attributes, digest encryption algorithm and encrypted digest.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80e6 : ipe80y {
    public SignerInfoVersion a;
    public SignerIssuerAndSerialNumber b;
    public ipe80f1 c;
    public AuthenticatedAttributes d;
    public DigestEncryptionAlgorithm e;
    public EncryptedDigest f;
    protected internal ipe80e6() { }
  }
}
