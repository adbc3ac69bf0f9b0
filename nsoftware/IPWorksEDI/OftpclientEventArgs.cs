/*
 * Event argument types the Oftpclient component passes to its handlers. Each type keeps its values
 * in internal fields, which library code fills after the internal constructor runs, and shows them
 * through properties. Only Accept and LocalFile have setters, so they are the only values a
 * handler can change on these objects. Each byte-array value also has a text form that
 * ByteConverter builds on every read.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class OftpclientEndTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal long _FileSize;
    public long FileSize { get { return _FileSize; } }
    internal OftpclientEndTransferEventArgs() { }
  }
  public class OftpclientErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal OftpclientErrorEventArgs() { }
  }
  public class OftpclientSSLServerAuthenticationEventArgs : EventArgs {
    internal byte[] _CertEncodedB;
    /// <summary>
    /// The getter returns the stored array itself, not a copy, so a handler that writes into it
    /// changes the bytes that CertEncoded reads next.
    /// </summary>
    public byte[] CertEncodedB { get { return _CertEncodedB; } }
    /// <summary>
    /// The text is rebuilt on each read at one char per byte, so a 3-byte array gives a 3-char
    /// string, and null bytes give null.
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
    /// If no code sets it, Accept reads false, the default value of a bool field.
    /// </summary>
    public bool Accept { get { return _Accept; } set { _Accept = value; } }
    internal OftpclientSSLServerAuthenticationEventArgs() { }
  }
  public class OftpclientSSLStatusEventArgs : EventArgs {
    internal string _Message;
    public string Message { get { return _Message; } }
    internal OftpclientSSLStatusEventArgs() { }
  }
  public class OftpclientStartTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal string _LocalFile;
    public string LocalFile { get { return _LocalFile; } set { _LocalFile = value; } }
    internal string _VirtualFileName;
    public string VirtualFileName { get { return _VirtualFileName; } }
    internal string _VirtualFileDateTime;
    public string VirtualFileDateTime { get { return _VirtualFileDateTime; } }
    internal OftpclientStartTransferEventArgs() { }
  }
  public class OftpclientTransferEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal long _BytesTransferred;
    public long BytesTransferred { get { return _BytesTransferred; } }
    internal byte[] _TextB;
    public byte[] TextB { get { return _TextB; } }
    /// <summary>
    /// Uses the same conversion as CertEncoded, so a null TextB gives a null Text.
    /// </summary>
    public string Text { get { return ByteConverter.ToText(_TextB); } }
    internal OftpclientTransferEventArgs() { }
  }
}
