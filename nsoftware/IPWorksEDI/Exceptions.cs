/*
 * Public exceptions, one per component, each deriving from IPWorksEDIException and built the same
 * way. The public constructors pass a message and an optional inner exception straight to the base
 * and leave the error code at 0. The internal constructor wraps an engine CoreException: the new
 * exception takes its code and message and keeps it as InnerException. Serialization adds no
 * fields of its own, because CoreException writes and reads the code under the name "Code", so a
 * deserialized exception keeps its code. A catch of IPWorksEDIException or CoreException catches
 * every one of them.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace nsoftware.IPWorksEDI {
  [Serializable]
  public class IPWorksEDIAs1receiverException : IPWorksEDIException {
    /// <summary>
    /// With no arguments the code stays 0 and Message is the default text Exception supplies.
    /// </summary>
    public IPWorksEDIAs1receiverException() : base() { }
    /// <summary>
    /// Only the message is set; Code reads 0, so callers cannot tell this apart from an engine
    /// error that really has code 0.
    /// </summary>
    public IPWorksEDIAs1receiverException(String msg) : base(msg) { }
    /// <summary>
    /// e becomes InnerException, but its code is not copied: Code stays 0 here, unlike the
    /// CoreException constructor below.
    /// </summary>
    public IPWorksEDIAs1receiverException(String msg, Exception e) : base(msg, e) { }
    /// <summary>
    /// Called on deserialization; CoreException's constructor reads the "Code" entry, so a stream
    /// written without it makes GetInt32 throw a SerializationException.
    /// </summary>
    protected IPWorksEDIAs1receiverException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    /// <summary>
    /// Example: an engine exception with code 5 and message "m" gives Code 5, Message "m" and
    /// InnerException set to that engine exception; a null e gives code 0 and the default message.
    /// </summary>
    internal IPWorksEDIAs1receiverException(CoreException e) : base(e) { }

    /// <summary>
    /// Only calls the base, so the stored form is the one CoreException writes: the Exception data
    /// plus "Code".
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same shape as the As1receiver class above, and its wrapping constructor keeps an engine code
  /// the same way.
  /// </summary>
  [Serializable]
  public class IPWorksEDIAs1senderException : IPWorksEDIException {
    public IPWorksEDIAs1senderException() : base() { }
    public IPWorksEDIAs1senderException(String msg) : base(msg) { }
    public IPWorksEDIAs1senderException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIAs1senderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIAs1senderException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// As above; only the type differs, so catch blocks can tell the component apart by type.
  /// </summary>
  [Serializable]
  public class IPWorksEDIAs2receiverException : IPWorksEDIException {
    public IPWorksEDIAs2receiverException() : base() { }
    public IPWorksEDIAs2receiverException(String msg) : base(msg) { }
    public IPWorksEDIAs2receiverException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIAs2receiverException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIAs2receiverException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Constructors and serialization behave exactly as in the classes above.
  /// </summary>
  [Serializable]
  public class IPWorksEDIAs2senderException : IPWorksEDIException {
    public IPWorksEDIAs2senderException() : base() { }
    public IPWorksEDIAs2senderException(String msg) : base(msg) { }
    public IPWorksEDIAs2senderException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIAs2senderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIAs2senderException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern again; a message-only instance still reports code 0.
  /// </summary>
  [Serializable]
  public class IPWorksEDIAs3receiverException : IPWorksEDIException {
    public IPWorksEDIAs3receiverException() : base() { }
    public IPWorksEDIAs3receiverException(String msg) : base(msg) { }
    public IPWorksEDIAs3receiverException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIAs3receiverException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIAs3receiverException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern; deserialization still relies on CoreException reading "Code".
  /// </summary>
  [Serializable]
  public class IPWorksEDIAs3senderException : IPWorksEDIException {
    public IPWorksEDIAs3senderException() : base() { }
    public IPWorksEDIAs3senderException(String msg) : base(msg) { }
    public IPWorksEDIAs3senderException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIAs3senderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIAs3senderException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern for the Ftps component.
  /// </summary>
  [Serializable]
  public class IPWorksEDIFtpsException : IPWorksEDIException {
    public IPWorksEDIFtpsException() : base() { }
    public IPWorksEDIFtpsException(String msg) : base(msg) { }
    public IPWorksEDIFtpsException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIFtpsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIFtpsException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern for the Oftpclient component.
  /// </summary>
  [Serializable]
  public class IPWorksEDIOftpclientException : IPWorksEDIException {
    public IPWorksEDIOftpclientException() : base() { }
    public IPWorksEDIOftpclientException(String msg) : base(msg) { }
    public IPWorksEDIOftpclientException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIOftpclientException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIOftpclientException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern for the Profilemgr component.
  /// </summary>
  [Serializable]
  public class IPWorksEDIProfilemgrException : IPWorksEDIException {
    public IPWorksEDIProfilemgrException() : base() { }
    public IPWorksEDIProfilemgrException(String msg) : base(msg) { }
    public IPWorksEDIProfilemgrException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIProfilemgrException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    internal IPWorksEDIProfilemgrException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }
  }

  /// <summary>
  /// Same pattern for the Rnifreceiver component, the last one in this file.
  /// </summary>
  [Serializable]
  public class IPWorksEDIRnifreceiverException : IPWorksEDIException {
    public IPWorksEDIRnifreceiverException() : base() { }
    public IPWorksEDIRnifreceiverException(String msg) : base(msg) { }
    public IPWorksEDIRnifreceiverException(String msg, Exception e) : base(msg, e) { }
    protected IPWorksEDIRnifreceiverException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    /// <summary>
    /// Like the other wrapping constructors, a null e yields code 0 rather than throwing.
    /// </summary>
    internal IPWorksEDIRnifreceiverException(CoreException e) : base(e) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      // Adds nothing to the stored data; a new field would need writing here and reading in the
      // protected constructor.
      base.GetObjectData(info, context);
    }
  }
}
