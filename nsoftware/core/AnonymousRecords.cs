// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  /// <summary>
  /// Plain data records whose public fields nest into one another: EncryptedContentInfo holds a
  /// type, a ContentEncryptionAlgorithm and an EncryptedContent, TbsCertificate holds a
  /// CertificateSerialNumber and a SubjectPublicKeyInfo, and ExtendedCertificate reaches an ipe80a0
  /// through ExtendedCertificateInfo. Except for TextAppendChain and Rc2CbcIv, each type has only
  /// an empty protected internal constructor, so its fields start at null, zero, false or their
  /// initialiser until a caller assigns them. The only methods that do work are the
  /// FirewallSettings and OutgoingMdnMessage accessors and TextAppendChain.a; every other method
  /// throws the ipe80e5 returned by EngineStandIn.Fail.
  /// </summary>
  internal class CompressionAlgorithmIdentifier {
    public CompressionAlgorithmOid Oid;
    protected internal CompressionAlgorithmIdentifier() { }
  }
  internal class EncapsulatedContentInfo {
    public EncapsulatedContentValue Content;
    protected internal EncapsulatedContentInfo() { }
  }
  /// <summary>
  /// Inner is typed object, so any value can be stored in it, and reading it back needs a cast to
  /// the type the writer used.
  /// </summary>
  internal class ContentInfoContent {
    public object Inner;
    protected internal ContentInfoContent() { }
  }
  internal class CompressionAlgorithmOid {
    public object Value;
    protected internal CompressionAlgorithmOid() { }
  }
  internal class EncapsulatedContentValue {
    public object Inner;
    protected internal EncapsulatedContentValue() { }
  }
  internal class ContentEncryptionAlgorithmOid {
    public string a;
    protected internal ContentEncryptionAlgorithmOid() { }
  }
  internal class CertificateSerialNumber {
    public byte[] a;
    protected internal CertificateSerialNumber() { }
  }
  internal class SubjectPublicKeyInfo {
    public object c;
    protected internal SubjectPublicKeyInfo() { }
  }
  internal class EncryptedContentType {
    public string a;
    protected internal EncryptedContentType() { }
  }
  /// <summary>
  /// Pairs the algorithm OID with an ipe80y in b; each starts null, so b can still be null when
  /// only the OID has been filled in.
  /// </summary>
  internal class ContentEncryptionAlgorithm {
    public ContentEncryptionAlgorithmOid a;
    public ipe80y b;
    protected internal ContentEncryptionAlgorithm() { }
  }
  internal class EncryptedContent {
    public byte[] a;
    protected internal EncryptedContent() { }
  }
  /// <summary>
  /// Both c() and d(int) throw, so a loop that calls c() for its bound and d(i) for each item fails
  /// at the first c() call.
  /// </summary>
  internal class DigestAlgorithmList {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal DigestAlgorithmList() { }
  }
  internal class SignedContentType {
    public string a;
    protected internal SignedContentType() { }
  }
  internal class SignedContent {
    public object aes;
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal SignedContent() { }
  }
  internal class AuthenticatedAttributeList {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal AuthenticatedAttributeList() { }
  }
  internal class DigestEncryptionAlgorithmOid {
    public string a;
    protected internal DigestEncryptionAlgorithmOid() { }
  }
  internal class ExtendedCertificateInfo {
    public ipe80a0 b;
    protected internal ExtendedCertificateInfo() { }
  }
  internal class KeyEncryptionAlgorithmOid {
    public string a;
    protected internal KeyEncryptionAlgorithmOid() { }
  }
  internal class TbsCertificate {
    public CertificateSerialNumber b;
    public ipe80y d;
    public SubjectPublicKeyInfo g;
    protected internal TbsCertificate() { }
  }
  internal class EnvelopedDataVersion {
    public int a;
    protected internal EnvelopedDataVersion() { }
  }
  internal class RecipientInfoSet {
    public void a(ipe80ke a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal RecipientInfoSet() { }
  }
  internal class EncryptedContentInfo {
    public EncryptedContentType a;
    public ContentEncryptionAlgorithm b;
    public EncryptedContent c;
    protected internal EncryptedContentInfo() { }
  }
  internal class ByteAppendChain {
    public void e(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ByteAppendChain() { }
  }
  internal class SignedDataVersion {
    public int a;
    protected internal SignedDataVersion() { }
  }
  /// <summary>
  /// aeu gives direct access to a DigestAlgorithmList whose methods throw, and a(ipe80f1) throws as
  /// well.
  /// </summary>
  internal class DigestAlgorithmSet {
    public DigestAlgorithmList aeu;
    public void a(ipe80f1 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal DigestAlgorithmSet() { }
  }
  internal class SignedContentInfo {
    public SignedContentType a;
    public SignedContent b;
    protected internal SignedContentInfo() { }
  }
  /// <summary>
  /// Three overloads named a are chosen by their argument (none, an ipe80e6, or an int), and all
  /// three throw.
  /// </summary>
  internal class SignerInfoSet {
    public int a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object a(ipe80e6 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80e6 a(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal SignerInfoSet() { }
  }
  /// <summary>
  /// Length is a stored field rather than a value computed from text, and it reads 0 until
  /// assigned.
  /// </summary>
  internal class HeaderFieldName {
    public int Length;
    protected internal HeaderFieldName() { }
  }
  /// <summary>
  /// The d overloads are chosen by argument type, byte[] or bool, and all four setters here throw.
  /// </summary>
  internal class ReadDelimiterSettings {
    public void c(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ReadDelimiterSettings() { }
  }
  internal class FirewallSettings {
    /// <summary>
    /// host is never null: it starts as "", and a(string) turns a null argument into "", so b()
    /// returns "" rather than null.
    /// </summary>
    private string host = "";
    /// <summary>
    /// port starts at 0 and changes only through a(int), which has no range check, so negative or
    /// out-of-range numbers are kept as given.
    /// </summary>
    private int port;
    /// <summary>
    /// These four fields are internal, so other code in the assembly can read or set them directly
    /// as well as through the methods.
    /// </summary>
    internal int _b_int = 0;
    internal string _b_string = "";
    internal string _c_string = "";
    internal int _e = 0;
    /// <summary>Sets the host.</summary>
    public void a(string a0) { host = a0 ?? ""; }
    /// <summary>Sets the port.</summary>
    public void a(int a0) { port = a0; }
    /// <summary>The host.</summary>
    public string b() { return host; }
    /// <summary>
    /// b(5) stores 5 in _b_int and b("x") stores "x" in _b_string, while b() with no argument
    /// returns the host, so the argument list decides the meaning; unlike a(string), b(string)
    /// keeps null as null.
    /// </summary>
    public void b(int a0) { _b_int = a0; }
    public void b(string a0) { _b_string = a0; }
    /// <summary>The port.</summary>
    public int c() { return port; }
    /// <summary>
    /// c("x") stores into _c_string, whereas c() with no argument returns the port.
    /// </summary>
    public void c(string a0) { _c_string = a0; }
    /// <summary>
    /// Returns _e, which no member of this class assigns, so it reads 0 unless other code sets the
    /// internal field.
    /// </summary>
    public int e() { return _e; }
    protected internal FirewallSettings() { }
  }
  /// <summary>
  /// ro is a stored long that reads 0 until set, and a(long) throws.
  /// </summary>
  internal class TransferProgress {
    public long ro;
    public int a(long a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal TransferProgress() { }
  }
  internal class StringByteEncoder {
    public byte[] b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal StringByteEncoder() { }
  }
  internal class RsaModulus {
    public byte[] a;
    protected internal RsaModulus() { }
  }
  internal class RsaPublicExponent {
    public byte[] a;
    protected internal RsaPublicExponent() { }
  }
  internal class Pkcs7ContentType {
    public string a;
    protected internal Pkcs7ContentType() { }
  }
  internal class Pkcs7Content {
    public object aes;
    protected internal Pkcs7Content() { }
  }
  internal class SignerInfoVersion {
    public int a;
    protected internal SignerInfoVersion() { }
  }
  internal class SignerIssuerAndSerialNumber {
    public ipe80y a;
    public CertificateSerialNumber b;
    protected internal SignerIssuerAndSerialNumber() { }
  }
  /// <summary>
  /// aep and e are plain fields that are set separately from the methods; a(bool), a(ipe80ju) and
  /// c() all throw.
  /// </summary>
  internal class AuthenticatedAttributes {
    public AuthenticatedAttributeList aep;
    public bool e;
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80ju a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] c() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal AuthenticatedAttributes() { }
  }
  internal class DigestEncryptionAlgorithm {
    public DigestEncryptionAlgorithmOid a;
    protected internal DigestEncryptionAlgorithm() { }
  }
  internal class EncryptedDigest {
    public byte[] a;
    protected internal EncryptedDigest() { }
  }
  /// <summary>
  /// The buffer given at construction is kept in a readonly field, so every a call goes to that
  /// same buffer; a null buffer is accepted here and fails with NullReferenceException on the first
  /// a call.
  /// </summary>
  internal class TextAppendChain {
    private readonly nsoftware.core.j2cs.ipe80e buffer;
    internal TextAppendChain(nsoftware.core.j2cs.ipe80e buffer) { this.buffer = buffer; }
    /// <summary>Appends more text to the same buffer.</summary>
    public void a(string a0) { buffer.Append(a0); }
  }
  internal class DigestAlgorithmOid {
    public string a;
    protected internal DigestAlgorithmOid() { }
  }
  internal class DigestInfoAlgorithm {
    public DigestAlgorithmOid a;
    protected internal DigestInfoAlgorithm() { }
  }
  internal class DigestInfoDigest {
    public byte[] a;
    protected internal DigestInfoDigest() { }
  }
  internal class ExtendedCertificate {
    public ExtendedCertificateInfo a;
    protected internal ExtendedCertificate() { }
  }
  /// <summary>
  /// All five members throw, including both Save overloads.
  /// </summary>
  internal class MessageBodyFormatter {
    public void AddBodyPart(ipe80gu a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ClearBodyParts() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool IsOverriden() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string Save(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void Save(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal MessageBodyFormatter() { }
  }
  internal class DhClientPublicValue {
    public byte[] l() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal DhClientPublicValue() { }
  }
  /// <summary>
  /// _b starts null and _c starts as ""; b() and c() return the fields themselves, so changing the
  /// returned array also changes what later b() calls return.
  /// </summary>
  internal class OutgoingMdnMessage {
    internal byte[] _b;
    internal string _c = "";
    public byte[] b() { return _b; }
    public string c() { return _c; }
    protected internal OutgoingMdnMessage() { }
  }
  internal class CryptDestroyKeyFunction {
    public void Invoke(System.IntPtr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal CryptDestroyKeyFunction() { }
  }
  /// <summary>
  /// Each Invoke throws before any ref argument is written, so a caller that catches the exception
  /// still holds its earlier ref values.
  /// </summary>
  internal class CryptGetUserKeyFunction {
    public bool Invoke(System.IntPtr a0, int a1, ref System.IntPtr a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal CryptGetUserKeyFunction() { }
  }
  internal class CryptExportKeyFunction {
    public bool Invoke(System.IntPtr a0, System.IntPtr a1, int a2, int a3, byte[] a4, ref int a5) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal CryptExportKeyFunction() { }
  }
  internal class CertificateChoiceList {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal CertificateChoiceList() { }
  }
  internal class RecipientInfoVersion {
    public int a;
    protected internal RecipientInfoVersion() { }
  }
  internal class RecipientIssuerAndSerialNumber {
    public ipe80y a;
    public CertificateSerialNumber b;
    protected internal RecipientIssuerAndSerialNumber() { }
  }
  internal class KeyEncryptionAlgorithm {
    public KeyEncryptionAlgorithmOid a;
    public ipe80hg b;
    protected internal KeyEncryptionAlgorithm() { }
  }
  internal class EncryptedKey {
    public byte[] a;
    protected internal EncryptedKey() { }
  }
  internal class TestCaseReceiptEntries {
    public string a;
    public object c;
    public string e;
    protected internal TestCaseReceiptEntries() { }
  }
  /// <summary>
  /// b is an ArrayList reference that starts null, so it has to be created before entries can be
  /// added.
  /// </summary>
  internal class TestCaseTransmissionEntries {
    public string a;
    public System.Collections.ArrayList b;
    public object c;
    protected internal TestCaseTransmissionEntries() { }
  }
  /// <summary>
  /// With no constructor declared, C# gives this class a public parameterless one, unlike the
  /// protected internal constructors of the other records.
  /// </summary>
  internal class Rc2CbcIv {
    public byte[] a;
  }
}
