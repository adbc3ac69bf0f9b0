using System;
using nsoftware.core;

namespace nsoftware.IPWorksEDI {
  /// <summary>A certificate.</summary>
  public class Certificate {
    private ipe80jr value;
    private readonly CertStoreTypes storeType;
    private readonly string store, storePassword, subject = "";

    internal Certificate(ipe80jr value) { this.value = value; }
    internal Certificate(IPWorksEDI.IIPEDICertificate value) : this((ipe80jr)value) { }

    /// <summary>The certificate of the given subject in the given store; the engine opens the store
    /// when the certificate is first handed to a component.</summary>
    public Certificate(CertStoreTypes storeType, string store, string storePassword, string subject) {
      this.storeType = storeType; this.store = store; this.storePassword = storePassword; this.subject = subject;
    }

    /// <summary>The type of the store the certificate is in.</summary>
    public CertStoreTypes StoreType { get { return value != null ? (CertStoreTypes)value.ai() : storeType; } }
    /// <summary>The store: its name, file or blob.</summary>
    public string Store { get { return value != null ? ByteConverter.ToText(value.a5()) : store; } }
    /// <summary>The password of the store.</summary>
    public string StorePassword { get { return value != null ? value.a0() : storePassword; } }
    /// <summary>The subject the certificate was selected by.</summary>
    public string Subject { get { return subject; } }

    internal ipe80jr Unwrap() {
      if (value == null) value = new ipe80jr((int)storeType, store, storePassword, subject);
      return value;
    }
  }

  /// <summary>Firewall settings.</summary>
  public class Firewall {
    private readonly ipe80hs value;

    internal Firewall(ipe80hs value) { this.value = value; }
    internal ipe80hs Unwrap() { return value; }
  }

  /// <summary>Proxy settings.</summary>
  public class Proxy {
    private readonly ipe80j2 value;

    internal Proxy(ipe80j2 value) { this.value = value; }
    internal ipe80j2 Unwrap() { return value; }
  }

  /// <summary>An MDN receipt.</summary>
  public class MDNReceipt {
    private readonly ipe80kj value;

    internal MDNReceipt(ipe80kj value) { this.value = value; }
    internal ipe80kj Unwrap() { return value; }
  }

  /// <summary>EDI data.</summary>
  public class EDIData {
    private readonly ipe80cj value;

    internal EDIData(ipe80cj value) { this.value = value; }
    internal ipe80cj Unwrap() { return value; }
  }

  /// <summary>The attachments an engine holds, read through to its list.</summary>
  public class EDIAttachmentList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal EDIAttachmentList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The headers an engine holds, read through to its list.</summary>
  public class HeaderList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal HeaderList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The cookies an engine holds, read through to its list.</summary>
  public class HTTPCookieList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal HTTPCookieList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The data elements an engine holds, read through to its list.</summary>
  public class DataElementList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal DataElementList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The directory entries an engine holds, read through to its list.</summary>
  public class DirEntryList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal DirEntryList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The QOS specifications an engine holds, read through to its list.</summary>
  public class QOSSpecificationList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal QOSSpecificationList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }

  /// <summary>The RNIF attachments an engine holds, read through to its list.</summary>
  public class RNIFAttachmentList {
    private readonly nsoftware.core.j2cs.ipe80f items;
    private readonly bool readOnly;

    internal RNIFAttachmentList(nsoftware.core.j2cs.ipe80f items, bool readOnly) { this.items = items; this.readOnly = readOnly; }

    /// <summary>The number of items.</summary>
    public int Count { get { return items == null ? 0 : items.c(); } }
    /// <summary>True when the list cannot be changed through this object.</summary>
    public bool IsReadOnly { get { return readOnly; } }
  }
}
