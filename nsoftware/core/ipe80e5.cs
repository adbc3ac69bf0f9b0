/*
 * Defines the engine's exception types on CoreException. ipe80e5 adds short accessors and static
 * helpers that turn any exception into display text, and ipe80bg is a plain subtype of it.
 * EdiException is a separate branch with DecryptionException and MimeException beneath it, so
 * catching ipe80e5 does not catch them.
 */
using System;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  /// <summary>The engine exception under its short name: code b(), description a().</summary>
  [Serializable]
  internal class ipe80e5 : CoreException {
    public ipe80e5() : base() { }
    /// <summary>
    /// Wraps another exception with code 0 and a null message.
    /// </summary>
    public ipe80e5(Exception inner) : base(inner, 0, null) { }
    public ipe80e5(int code, string message) : base(null, code, message) { }
    public ipe80e5(Exception inner, int code, string message) : base(inner, code, message) { }
    public ipe80e5(ipe80e5 inner, int code, string message) : base(inner, code, message) { }
    public ipe80e5(System.IO.IOException inner, int code, string message) : base(inner, code, message) { }

    public string a() { return GetDescription(); }
    public int b() { return GetCode(); }
    /// <summary>The message of any exception, or its type name when it has none.</summary>
    public static string c(Exception e) { return e == null ? "" : (string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message); }
    /// <summary>
    /// These overloads cast up and reuse c(Exception); the ipe80e5 one returns the same string
    /// typed as object.
    /// </summary>
    public static string c(System.IO.IOException e) { return c((Exception)e); }
    public static object c(ipe80e5 e) { return c((Exception)e); }
    /// <summary>
    /// An exception with an empty Message yields its type name, for example "IOException".
    /// </summary>
    public static object GetMessage(Exception e) { return c(e); }
    public static object GetMessage(System.IO.IOException e) { return c(e); }
  }

  internal class ipe80bg : ipe80e5 {
    public ipe80bg(int code, string message) : base(code, message) { }
  }

  internal class EdiException : CoreException {
    public EdiException(int code, string message) : base(null, code, message) { }
  }

  internal class DecryptionException : EdiException {
    public DecryptionException(int code, string message) : base(code, message) { }
  }

  internal class MimeException : EdiException {
    public MimeException(int code, string message) : base(code, message) { }
  }
}
