using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// The library's own exception: an error code with its description. The engine exception names
  /// used across the code (ipe80e5, EdiException, nsoftware.async.IPWorksEDIException and the
  /// public IPWorksEDIException family) all derive from it.
  /// </summary>
  [Serializable]
  public class CoreException : Exception {
    private int code;

    public CoreException() : base() { }
    public CoreException(string message) : base(message) { }
    public CoreException(string message, Exception inner) : base(message, inner) { }
    public CoreException(int code, string message) : this(null, code, message) { }
    public CoreException(Exception inner, int code, string message)
      : base(message ?? (inner == null ? null : inner.Message), inner) { this.code = code; }
    /// <summary>Wraps an engine exception, keeping its code and description.</summary>
    public CoreException(CoreException inner) : this(inner, inner == null ? 0 : inner.Code, inner == null ? null : inner.Message) { }
    protected CoreException(SerializationInfo info, StreamingContext context) : base(info, context) {
      code = info.GetInt32("Code");
    }

    /// <summary>The error code.</summary>
    public int Code { get { return code; } }

    public int GetCode() { return code; }
    public string GetDescription() { return Message; }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
      info.AddValue("Code", code);
    }
  }
}
