/*
 * Holds five public fields typed as SignedData parts: version, digest algorithm set, signed
 * content, an ipe80kb, and signer info set.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ce : ipe80y {
    public SignedDataVersion a;
    public DigestAlgorithmSet b;
    public SignedContentInfo c;
    public ipe80kb d;
    public SignerInfoSet f;
    protected internal ipe80ce() { }
  }
}
