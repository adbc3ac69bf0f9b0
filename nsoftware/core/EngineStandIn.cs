using System;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  /// <summary>
  /// The exception that the stand-ins for engine code missing from the first commit throw from
  /// their operations, one factory per engine exception name.
  /// </summary>
  internal static class EngineStandIn {
    internal const int Code = 10000;
    internal const string Message = "This operation is not available: its engine code is missing from this build.";
    internal static ipe80e5 Fail() { return new ipe80e5(Code, Message); }
    internal static CoreException FailCore() { return new CoreException(Code, Message); }
    internal static nsoftware.async.IPWorksEDIException FailAsync() { return new nsoftware.async.IPWorksEDIException(null, Code, Message); }
    internal static IPWorksEDIException FailPublic() { return new IPWorksEDIException(null, Code, Message); }
  }
}
