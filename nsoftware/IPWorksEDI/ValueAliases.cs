/*
 * Thin alias types. Each sealed class holds one engine object and converts implicitly to and from
 * it, so code written against the alias name can pass engine objects without casts. The private
 * constructor leaves these conversions as the only way to create or unwrap an alias. Both
 * directions map null to null instead of wrapping it.
 */
using System;
using nsoftware.core;

// Names the given files use for the engine value objects; each converts to and from the one
// implementation it names.
namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Each conversion from ipe80jr builds a new wrapper, so converting the same engine object twice
  /// gives two distinct references; compare the unwrapped ipe80jr values instead.
  /// </summary>
  internal sealed class CertificateCore {
    private readonly ipe80jr value;
    private CertificateCore(ipe80jr value) { this.value = value; }
    public static implicit operator CertificateCore(ipe80jr value) { return value == null ? null : new CertificateCore(value); }
    public static implicit operator ipe80jr(CertificateCore alias) { return alias == null ? null : alias.value; }
  }

  /// <summary>
  /// Cert wraps the same type as CertificateCore, but C# does not chain user-defined conversions,
  /// so going from one to the other needs an explicit step through ipe80jr, e.g. CertificateCore c
  /// = (ipe80jr)cert.
  /// </summary>
  internal sealed class Cert {
    private readonly ipe80jr value;
    private Cert(ipe80jr value) { this.value = value; }
    public static implicit operator Cert(ipe80jr value) { return value == null ? null : new Cert(value); }
    public static implicit operator ipe80jr(Cert alias) { return alias == null ? null : alias.value; }
  }

  internal sealed class EDIDataCore {
    private readonly ipe80cj value;
    private EDIDataCore(ipe80cj value) { this.value = value; }
    public static implicit operator EDIDataCore(ipe80cj value) { return value == null ? null : new EDIDataCore(value); }
    public static implicit operator ipe80cj(EDIDataCore alias) { return alias == null ? null : alias.value; }
  }

  internal sealed class FirewallCore {
    private readonly ipe80hs value;
    private FirewallCore(ipe80hs value) { this.value = value; }
    public static implicit operator FirewallCore(ipe80hs value) { return value == null ? null : new FirewallCore(value); }
    public static implicit operator ipe80hs(FirewallCore alias) { return alias == null ? null : alias.value; }
  }

  internal sealed class MDNReceiptCore {
    private readonly ipe80kj value;
    private MDNReceiptCore(ipe80kj value) { this.value = value; }
    public static implicit operator MDNReceiptCore(ipe80kj value) { return value == null ? null : new MDNReceiptCore(value); }
    public static implicit operator ipe80kj(MDNReceiptCore alias) { return alias == null ? null : alias.value; }
  }

}

namespace nsoftware.Async {
  /// <summary>
  /// This Certificate is a separate type from nsoftware.IPWorksEDI.Certificate, which has public
  /// constructors and properties; the namespace and using directives of a file decide which one the
  /// name means.
  /// </summary>
  internal sealed class Certificate {
    private readonly ipe80jr value;
    private Certificate(ipe80jr value) { this.value = value; }
    public static implicit operator Certificate(ipe80jr value) { return value == null ? null : new Certificate(value); }
    public static implicit operator ipe80jr(Certificate alias) { return alias == null ? null : alias.value; }
  }

  internal sealed class EDIData {
    private readonly ipe80cj value;
    private EDIData(ipe80cj value) { this.value = value; }
    public static implicit operator EDIData(ipe80cj value) { return value == null ? null : new EDIData(value); }
    public static implicit operator ipe80cj(EDIData alias) { return alias == null ? null : alias.value; }
  }

  internal sealed class Firewall {
    private readonly ipe80hs value;
    private Firewall(ipe80hs value) { this.value = value; }
    public static implicit operator Firewall(ipe80hs value) { return value == null ? null : new Firewall(value); }
    public static implicit operator ipe80hs(Firewall alias) { return alias == null ? null : alias.value; }
  }

  /// <summary>
  /// Unwrapping a null MDNReceipt alias gives a null ipe80kj rather than an exception, and the same
  /// is true of every alias in this file.
  /// </summary>
  internal sealed class MDNReceipt {
    private readonly ipe80kj value;
    private MDNReceipt(ipe80kj value) { this.value = value; }
    public static implicit operator MDNReceipt(ipe80kj value) { return value == null ? null : new MDNReceipt(value); }
    public static implicit operator ipe80kj(MDNReceipt alias) { return alias == null ? null : alias.value; }
  }
}
