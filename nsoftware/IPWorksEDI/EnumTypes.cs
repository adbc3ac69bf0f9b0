/*
 * Public enumerations for the components' settings, with every member pinned to an explicit
 * integer, so its number and not its place in the list is what gets stored and compared. Several
 * types repeat one numbering under different names. The SSL start mode sets all run from 0 to 3,
 * and the compression, encryption, usage code, RNIF version and response type sets come in
 * receiver and sender pairs, so a cast between twins keeps the number unchanged. Only
 * SFTPFileTypes has no member at 0; in every other type, a field left unassigned reads as the
 * member listed first.
 */
namespace nsoftware.IPWorksEDI
{
  /// <summary>
  /// With sslAutomatic at 0 and sslNone at 3, a zero-initialised mode means sslAutomatic, never
  /// sslNone. The As3receiver, As3sender, Ftps and Oftpclient SSL start modes use the same four
  /// numbers.
  /// </summary>
  public enum As1senderSSLStartModes
  {
    sslAutomatic                              = 0,
    sslImplicit                               = 1,
    sslExplicit                               = 2,
    sslNone                                   = 3
  }

  /// <summary>
  /// Member 1 is spelled cfZlib here and in As3receiverCompressionFormats, but cfZLIB in the two
  /// sender types. Code that names members must use each type's own spelling, while a cast between
  /// the types maps 1 to 1.
  /// </summary>
  public enum As2receiverCompressionFormats
  {
    cfNone                                    = 0,
    cfZlib                                    = 1
  }

  public enum As2senderCompressionFormats
  {
    cfNone                                    = 0,
    cfZLIB                                    = 1
  }

  public enum As3receiverCompressionFormats
  {
    cfNone                                    = 0,
    cfZlib                                    = 1
  }

  public enum As3receiverSSLStartModes
  {
    sslAutomatic                              = 0,
    sslImplicit                               = 1,
    sslExplicit                               = 2,
    sslNone                                   = 3
  }

  public enum As3senderCompressionFormats
  {
    cfNone                                    = 0,
    cfZLIB                                    = 1
  }

  public enum As3senderSSLStartModes
  {
    sslAutomatic                              = 0,
    sslImplicit                               = 1,
    sslExplicit                               = 2,
    sslNone                                   = 3
  }

  /// <summary>
  /// Values run from 0 to 10 without gaps. From 2 to 9 they form file and blob pairs, with the file
  /// form on the even number and the blob form on the next odd one (cstPFXFile 2, cstPFXBlob 3);
  /// cstSSHPublicKey at 10 has no pair.
  /// </summary>
  public enum CertStoreTypes
  {
    cstUser                                   = 0,
    cstMachine                                = 1,
    cstPFXFile                                = 2,
    cstPFXBlob                                = 3,
    cstJKSFile                                = 4,
    cstJKSBlob                                = 5,
    cstPEMKeyFile                             = 6,
    cstPEMKeyBlob                             = 7,
    cstPublicKeyFile                          = 8,
    cstPublicKeyBlob                          = 9,
    cstSSHPublicKey                           = 10
  }

  /// <summary>
  /// fwNone is 0, so a firewall type that is never assigned reads as fwNone rather than fwTunnel or
  /// a SOCKS member.
  /// </summary>
  public enum FirewallTypes
  {
    fwNone                                    = 0,
    fwTunnel                                  = 1,
    fwSOCKS4                                  = 2,
    fwSOCKS5                                  = 3
  }

  public enum FtpsSSLStartModes
  {
    sslAutomatic                              = 0,
    sslImplicit                               = 1,
    sslExplicit                               = 2,
    sslNone                                   = 3
  }

  /// <summary>
  /// tmDefault holds 0, so a transfer mode that is never assigned reads as tmDefault, not tmASCII
  /// or tmBinary.
  /// </summary>
  public enum FtpsTransferModes
  {
    tmDefault                                 = 0,
    tmASCII                                   = 1,
    tmBinary                                  = 2
  }

  public enum OftpclientSSLStartModes
  {
    sslAutomatic                              = 0,
    sslImplicit                               = 1,
    sslExplicit                               = 2,
    sslNone                                   = 3
  }

  /// <summary>
  /// The number is a position, not the version digits: oftpVer12 is 0 and oftpVer14 is 2, so a
  /// value must not be compared against 12, 13 or 14.
  /// </summary>
  public enum OftpclientVersions
  {
    oftpVer12                                 = 0,
    oftpVer13                                 = 1,
    oftpVer14                                 = 2
  }

  /// <summary>
  /// authNone is 3, not 0, and authNtlm follows it at 4. A scheme left unassigned is therefore
  /// authBasic, and a range check such as value &lt;= authNone would leave out authNtlm.
  /// </summary>
  public enum ProxyAuthSchemes
  {
    authBasic                                 = 0,
    authDigest                                = 1,
    authProprietary                           = 2,
    authNone                                  = 3,
    authNtlm                                  = 4
  }

  /// <summary>
  /// psAutomatic is the zero default, and psTunnel at 3 comes after psNever.
  /// </summary>
  public enum ProxySSLTypes
  {
    psAutomatic                               = 0,
    psAlways                                  = 1,
    psNever                                   = 2,
    psTunnel                                  = 3
  }

  /// <summary>
  /// etNoEncryption is 0, so an unassigned receiver encryption type means no encryption.
  /// RnifsenderEncryptionTypes repeats these three values.
  /// </summary>
  public enum RnifreceiverEncryptionTypes
  {
    etNoEncryption                            = 0,
    etEncryptServiceContent                   = 1,
    etEncryptPayloadContainer                 = 2
  }

  public enum RnifreceiverGlobalUsageCodes
  {
    gucTest                                   = 0,
    gucProduction                             = 1
  }

  /// <summary>
  /// Each value is one below the digit in its name: v1 is 0 and v2 is 1.
  /// </summary>
  public enum RnifreceiverRNIFVersions
  {
    v1                                        = 0,
    v2                                        = 1
  }

  /// <summary>
  /// rtSync is the zero default, and the sender twin repeats 0 and 1.
  /// </summary>
  public enum RnifreceiverResponseTypes
  {
    rtSync                                    = 0,
    rtAsync                                   = 1
  }

  public enum RnifsenderEncryptionTypes
  {
    etNoEncryption                            = 0,
    etEncryptServiceContent                   = 1,
    etEncryptPayloadContainer                 = 2
  }

  public enum RnifsenderGlobalUsageCodes
  {
    gucTest                                   = 0,
    gucProduction                             = 1
  }

  public enum RnifsenderRNIFVersions
  {
    v1                                        = 0,
    v2                                        = 1
  }

  public enum RnifsenderResponseTypes
  {
    rtSync                                    = 0,
    rtAsync                                   = 1
  }

  /// <summary>
  /// Numbering starts at 1, so default(SFTPFileTypes) is 0, which matches no member. It prints as
  /// "0", Enum.IsDefined rejects it, and a switch over these cases falls through to default. Note
  /// also that sftUnknown is 5, not 0.
  /// </summary>
  public enum SFTPFileTypes
  {
    sftRegular                                = 1,
    sftDirectory                              = 2,
    sftSymLink                                = 3,
    sftSpecial                                = 4,
    sftUnknown                                = 5,
    sftSocket                                 = 6,
    sftCharDevice                             = 7,
    sftBlockDevice                            = 8,
    sftFIFO                                   = 9
  }

  /// <summary>
  /// amNone is 0 and is the default; the other five modes follow from 1 to 5.
  /// </summary>
  public enum SftpSSHAuthModes
  {
    amNone                                    = 0,
    amMultiFactor                             = 1,
    amPassword                                = 2,
    amPublicKey                               = 3,
    amKeyboardInteractive                     = 4,
    amGSSAPIWithMic                           = 5
  }
}
