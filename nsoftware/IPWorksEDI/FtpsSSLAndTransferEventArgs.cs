using System;
using nsoftware.core.j2cs;
namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Fields are internal so only the component fills them; handlers see read-only values except
  /// Accept.
  /// </summary>
  public class FtpsSSLServerAuthenticationEventArgs : EventArgs {
    
    /// <summary>
    /// Set internally before the event is raised; null until then, and readers get the same array,
    /// not a copy.
    /// </summary>
    internal byte[] _CertEncodedB = null;
    public byte[] CertEncodedB { get {
      return _CertEncodedB;
    }}

    public string CertEncoded { get {
      // Computed from CertEncodedB on every read, so each access converts again; the byte array
      // stays the single stored copy.
      return ipe80l.a(CertEncodedB);
    }}

    internal string _CertSubject = null;
    public string CertSubject { get {
      return _CertSubject;
    }}

    internal string _CertIssuer = null;
    public string CertIssuer { get {
      return _CertIssuer;
    }}

    internal string _Status = null;
    public string Status { get {
      return _Status;
    }}

    /// <summary>
    /// Defaults to false, so a handler that never sets Accept leaves the certificate rejected.
    /// </summary>
    internal bool _Accept = false;
    /// <summary>
    /// This event is fired to notify of an SSL server certificate reception.
    /// 
    /// This event is fired when an SSL secure authentication takes place. The <i>Accept</i> parameter
    /// is a Boolean value that should be set if the component accepts the specified
    /// security certificate.
    /// 
    /// The <i>CertEncoded</i> parameter contains a Base64 encoded string with the complete certificate. The
    /// parameters <i>CertSubject</i> and <i>CertIssuer</i> specify the certificate subject and the certificate
    /// issuer. These two fields are individual fields of the certificate, split for easy access. Finally,
    /// <i>Status</i> is a string describing the status of the certificate at this point. It is
    /// perfectly valid to receive a certificate that is invalid.
    /// </summary>
    public bool Accept { get {
      return _Accept;
    } set {
      _Accept = value;
    }}

    /// <summary>
    /// Sets the default values for the <code>FtpsSSLServerAuthenticationEventArgs</code> class.
    /// </summary>
    public FtpsSSLServerAuthenticationEventArgs() : base() {
    }
  }

  public class FtpsSSLStatusEventArgs : EventArgs {
    
    internal string _Message = null;
    public string Message { get {
      return _Message;
    }}

    /// <summary>
    /// Sets the default values for the <code>FtpsSSLStatusEventArgs</code> class.
    /// </summary>
    public FtpsSSLStatusEventArgs() : base() {
    }
  }

  public class FtpsStartTransferEventArgs : EventArgs {
    
    internal int _Direction = 0;
    /// <summary>
    /// Indicates the direction of the transfer (0:
    /// upload, 1: download, 2: append).
    /// </summary>
    public int Direction { get {
      return _Direction;
    }}

    /// <summary>
    /// Sets the default values for the <code>FtpsStartTransferEventArgs</code> class.
    /// </summary>
    public FtpsStartTransferEventArgs() : base() {
    }
  }

  public class FtpsTransferEventArgs : EventArgs {
    
    /// <summary>
    /// Uses the same integer codes as FtpsStartTransferEventArgs.Direction.
    /// </summary>
    internal int _Direction = 0;
    public int Direction { get {
      return _Direction;
    }}

    /// <summary>
    /// A long, so counts past int range do not overflow.
    /// </summary>
    internal long _BytesTransferred = 0;
    public long BytesTransferred { get {
      return _BytesTransferred;
    }}

    internal int _PercentDone = 0;
    public int PercentDone { get {
      return _PercentDone;
    }}

    internal byte[] _TextB = null;
    public byte[] TextB { get {
      return _TextB;
    }}

    public string Text { get {
      // Derived from TextB on each read, like CertEncoded; keep TextB as the stored source.
      return ipe80l.a(TextB);
    }}

    /// <summary>
    /// Sets the default values for the <code>FtpsTransferEventArgs</code> class.
    /// </summary>
    public FtpsTransferEventArgs() : base() {
    }
  }
}
