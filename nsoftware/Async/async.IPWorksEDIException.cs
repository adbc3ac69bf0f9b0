using System;
using nsoftware.IPWorksEDI;

namespace nsoftware.async {
  /// <summary>The engine exception under the name As1sender.cs uses.</summary>
  [Serializable]
  internal class IPWorksEDIException : CoreException {
    internal IPWorksEDIException() : base() { }
    internal IPWorksEDIException(Exception inner, int code, string message) : base(inner, code, message) { }
  }
}
