/*
 * Defines the As1sender event data classes, which match the receiver's set field for field. Only
 * code in this assembly can create them, since every constructor is internal, and it fills the
 * internal fields directly. Handlers get read-only properties, except Accept, which lets a handler
 * send a decision back. The start and end transfer classes hold nothing.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class As1senderConnectionStatusEventArgs : EventArgs {
    internal string _ConnectionEvent;
    public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal int _StatusCode;
    public int StatusCode { get { return _StatusCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As1senderConnectionStatusEventArgs() { }
  }
  public class As1senderEndTransferEventArgs : EventArgs {
    internal As1senderEndTransferEventArgs() { }
  }
  public class As1senderErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As1senderErrorEventArgs() { }
  }
  public class As1senderHeaderEventArgs : EventArgs {
    internal string _Field;
    public string Field { get { return _Field; } }
    internal string _Value;
    public string Value { get { return _Value; } }
    internal As1senderHeaderEventArgs() { }
  }
  public class As1senderPITrailEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As1senderPITrailEventArgs() { }
  }
  /// <summary>
  /// The certificate arrives as raw bytes in _CertEncodedB, together with subject, issuer and
  /// status strings. Only Accept can be written by the handler.
  /// </summary>
  public class As1senderSSLServerAuthenticationEventArgs : EventArgs {
    internal byte[] _CertEncodedB;
    public byte[] CertEncodedB { get { return _CertEncodedB; } }
    /// <summary>
    /// The text form is produced from the byte field on each access by ByteConverter.ToText;
    /// nothing caches it.
    /// </summary>
    public string CertEncoded { get { return nsoftware.IPWorksEDI.ByteConverter.ToText(_CertEncodedB); } }
    internal string _CertSubject;
    public string CertSubject { get { return _CertSubject; } }
    internal string _CertIssuer;
    public string CertIssuer { get { return _CertIssuer; } }
    internal string _Status;
    public string Status { get { return _Status; } }
    internal bool _Accept;
    /// <summary>
    /// The setter writes straight into the internal field, so the last handler to set Accept
    /// decides the value left behind.
    /// </summary>
    public bool Accept { get { return _Accept; } set { _Accept = value; } }
    internal As1senderSSLServerAuthenticationEventArgs() { }
  }
  public class As1senderSSLStatusEventArgs : EventArgs {
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As1senderSSLStatusEventArgs() { }
  }
  public class As1senderStartTransferEventArgs : EventArgs {
    internal As1senderStartTransferEventArgs() { }
  }
  /// <summary>
  /// A long count, so transfers larger than int's range are reported without overflow.
  /// </summary>
  public class As1senderTransferEventArgs : EventArgs {
    internal long _BytesTransferred;
    public long BytesTransferred { get { return _BytesTransferred; } }
    internal As1senderTransferEventArgs() { }
  }
}
