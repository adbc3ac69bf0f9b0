/*
 * Holds one EventArgs class for each As1receiver event. Each class keeps its data in internal
 * fields that code in this assembly fills after the internal constructor runs. It exposes that
 * data through get-only properties, so handlers in other assemblies can read the data but can
 * neither construct nor change it; Accept is the exception. EndTransfer and StartTransfer carry no
 * data at all.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class As1receiverConnectionStatusEventArgs : EventArgs {
    internal string _ConnectionEvent;
    public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal int _StatusCode;
    public int StatusCode { get { return _StatusCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As1receiverConnectionStatusEventArgs() { }
  }
  public class As1receiverEndTransferEventArgs : EventArgs {
    internal As1receiverEndTransferEventArgs() { }
  }
  public class As1receiverErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As1receiverErrorEventArgs() { }
  }
  public class As1receiverHeaderEventArgs : EventArgs {
    internal string _Field;
    public string Field { get { return _Field; } }
    internal string _Value;
    public string Value { get { return _Value; } }
    internal As1receiverHeaderEventArgs() { }
  }
  public class As1receiverPITrailEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As1receiverPITrailEventArgs() { }
  }
  /// <summary>
  /// Accept is the one settable property here. A handler's answer goes into _Accept, an internal
  /// field that the code raising the event can read once the handler returns.
  /// </summary>
  public class As1receiverSSLServerAuthenticationEventArgs : EventArgs {
    internal byte[] _CertEncodedB;
    public byte[] CertEncodedB { get { return _CertEncodedB; } }
    /// <summary>
    /// CertEncoded calls ByteConverter.ToText on _CertEncodedB at every read rather than keeping a
    /// converted copy. Handlers that need the raw bytes read CertEncodedB instead.
    /// </summary>
    public string CertEncoded { get { return nsoftware.IPWorksEDI.ByteConverter.ToText(_CertEncodedB); } }
    internal string _CertSubject;
    public string CertSubject { get { return _CertSubject; } }
    internal string _CertIssuer;
    public string CertIssuer { get { return _CertIssuer; } }
    internal string _Status;
    public string Status { get { return _Status; } }
    internal bool _Accept;
    public bool Accept { get { return _Accept; } set { _Accept = value; } }
    internal As1receiverSSLServerAuthenticationEventArgs() { }
  }
  public class As1receiverSSLStatusEventArgs : EventArgs {
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As1receiverSSLStatusEventArgs() { }
  }
  public class As1receiverStartTransferEventArgs : EventArgs {
    internal As1receiverStartTransferEventArgs() { }
  }
  /// <summary>
  /// BytesTransferred is a long, so counts above int's 2,147,483,647 still fit.
  /// </summary>
  public class As1receiverTransferEventArgs : EventArgs {
    internal long _BytesTransferred;
    public long BytesTransferred { get { return _BytesTransferred; } }
    internal As1receiverTransferEventArgs() { }
  }
}
