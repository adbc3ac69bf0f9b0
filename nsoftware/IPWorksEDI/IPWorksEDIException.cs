/*
 * Base class of the components' public exceptions; every constructor forwards to CoreException,
 * which holds the code, supplies the message, and reads and writes "Code" in serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace nsoftware.IPWorksEDI {
  /// <summary>Base of the components' public exceptions.</summary>
  [Serializable]
  public class IPWorksEDIException : CoreException {
    public IPWorksEDIException() : base() { }
    public IPWorksEDIException(string message) : base(message) { }
    public IPWorksEDIException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Lets assembly code set a code and message together; a null message falls back to inner's
    /// message in CoreException.
    /// </summary>
    internal IPWorksEDIException(Exception inner, int code, string message) : base(inner, code, message) { }
    /// <summary>
    /// Keeps the wrapped exception's code and message, and sets it as InnerException.
    /// </summary>
    internal IPWorksEDIException(CoreException inner) : base(inner) { }
    protected IPWorksEDIException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      // Adds nothing, so a subclass's stored data matches CoreException's.
      base.GetObjectData(info, context);
    }
  }
}
