/*
 * Defines the event data for As3receiver. Internal constructors and internal fields mean only this
 * assembly creates and fills the objects, while handlers read get-only properties; Accept is the
 * one property a handler can write. Unlike the As1 classes, the start, end and progress events
 * each carry a Direction, and DirList describes one directory entry. Byte fields come with a text
 * view that is converted on every read.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class As3receiverConnectionStatusEventArgs : EventArgs {
    internal string _ConnectionEvent;
    public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal int _StatusCode;
    public int StatusCode { get { return _StatusCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As3receiverConnectionStatusEventArgs() { }
  }
  /// <summary>
  /// One instance describes one listing entry: the raw DirEntry line and the separate name,
  /// directory flag, size and time values. FileTime stays a string, so no date parsing happens
  /// here.
  /// </summary>
  public class As3receiverDirListEventArgs : EventArgs {
    internal string _DirEntry;
    public string DirEntry { get { return _DirEntry; } }
    internal string _FileName;
    public string FileName { get { return _FileName; } }
    internal bool _IsDir;
    public bool IsDir { get { return _IsDir; } }
    /// <summary>
    /// FileSize is a long, so sizes above int's range are held without overflow.
    /// </summary>
    internal long _FileSize;
    public long FileSize { get { return _FileSize; } }
    internal string _FileTime;
    public string FileTime { get { return _FileTime; } }
    internal As3receiverDirListEventArgs() { }
  }
  /// <summary>
  /// Direction is an int with no enum, so its values are given only by the code that fills
  /// _Direction.
  /// </summary>
  public class As3receiverEndTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal As3receiverEndTransferEventArgs() { }
  }
  public class As3receiverErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal As3receiverErrorEventArgs() { }
  }
  public class As3receiverPITrailEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As3receiverPITrailEventArgs() { }
  }
  /// <summary>
  /// The handler reads the certificate details and may set Accept. The setter writes _Accept
  /// directly, where the raising code can read it afterwards.
  /// </summary>
  public class As3receiverSSLServerAuthenticationEventArgs : EventArgs {
    internal byte[] _CertEncodedB;
    public byte[] CertEncodedB { get { return _CertEncodedB; } }
    /// <summary>
    /// Converted from _CertEncodedB by ByteConverter.ToText on each access.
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
    internal As3receiverSSLServerAuthenticationEventArgs() { }
  }
  public class As3receiverSSLStatusEventArgs : EventArgs {
    internal string _Message;
    public string Message { get { return _Message; } }
    internal As3receiverSSLStatusEventArgs() { }
  }
  public class As3receiverStartTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal As3receiverStartTransferEventArgs() { }
  }
  /// <summary>
  /// Progress is reported three ways: Direction, a long byte count and an int PercentDone. TextB
  /// holds the bytes passed with the event.
  /// </summary>
  public class As3receiverTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal long _BytesTransferred;
    public long BytesTransferred { get { return _BytesTransferred; } }
    internal int _PercentDone;
    public int PercentDone { get { return _PercentDone; } }
    internal byte[] _TextB;
    public byte[] TextB { get { return _TextB; } }
    /// <summary>
    /// Text is built from TextB by ByteConverter.ToText at every read; read TextB when the exact
    /// bytes matter.
    /// </summary>
    public string Text { get { return ByteConverter.ToText(_TextB); } }
    internal As3receiverTransferEventArgs() { }
  }
}
