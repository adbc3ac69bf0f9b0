/*
 * Argument objects for the events the Ftps component raises. Each exposes read-only properties
 * over internal fields, and each constructor is internal, so only code in this assembly creates
 * one and fills its fields before the event is raised. Handlers can read the values but cannot
 * change them.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class FtpsConnectionStatusEventArgs : EventArgs {
    internal string _ConnectionEvent;
    public string ConnectionEvent { get { return _ConnectionEvent; } }
    internal int _StatusCode;
    public int StatusCode { get { return _StatusCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    /// <summary>
    /// Unset fields read as null for strings and 0 for numbers, since nothing here initializes
    /// them.
    /// </summary>
    internal FtpsConnectionStatusEventArgs() { }
  }
  /// <summary>
  /// One instance describes one directory entry: the raw DirEntry text beside the fields taken from
  /// it.
  /// </summary>
  public class FtpsDirListEventArgs : EventArgs {
    internal string _DirEntry;
    public string DirEntry { get { return _DirEntry; } }
    internal string _FileName;
    public string FileName { get { return _FileName; } }
    internal bool _IsDir;
    public bool IsDir { get { return _IsDir; } }
    /// <summary>
    /// A long, so sizes past int.MaxValue still fit.
    /// </summary>
    internal long _FileSize;
    public long FileSize { get { return _FileSize; } }
    /// <summary>
    /// Kept as a string exactly as filled in; no date parsing happens here.
    /// </summary>
    internal string _FileTime;
    public string FileTime { get { return _FileTime; } }
    internal FtpsDirListEventArgs() { }
  }
  public class FtpsEndTransferEventArgs : EventArgs {
    /// <summary>
    /// A plain int; this class gives its values no meaning.
    /// </summary>
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal FtpsEndTransferEventArgs() { }
  }
  public class FtpsErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal FtpsErrorEventArgs() { }
  }
  /// <summary>
  /// Direction and Message are filled per call, so a handler must copy them if it needs them later.
  /// </summary>
  public class FtpsPITrailEventArgs : EventArgs {
    internal int _Direction;
    public int Direction { get { return _Direction; } }
    internal string _Message;
    public string Message { get { return _Message; } }
    internal FtpsPITrailEventArgs() { }
  }
}
