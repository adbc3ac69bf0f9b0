using System;
using System.ComponentModel;
using System.Text;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Licence provider of the Rnifreceiver component, shaped like As2receiverExtraValues: a key saved in
  /// the context at run time is copied to the component; otherwise the derived key is saved into
  /// the context. A license is returned either way; the check runs in each method.
  /// </summary>
  internal class RnifreceiverExtraValues : LicenseProvider {
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      int sCnt = 0;
      ComponentLicense l = null;
      string rtk = null;

      if (null == context)
        return null;

      if (context.UsageMode == LicenseUsageMode.Runtime) {
        rtk = context.GetSavedLicenseKey(type, null);
        if (rtk != null) {
          l = new ComponentLicense(Encoding.Default.GetBytes(rtk + "\0"));
          Rnifreceiver control = (Rnifreceiver)instance;
          control.RuntimeLicense = rtk;
        }
        if (l != null) return l;
      }

      if (l == null) {
        rtk = null;
        try {
          rtk = LicenseKeys.GetRuntimeKey(90, type, ref sCnt);
        }
        catch (Exception) {}
        if (rtk != null) {
          context.SetSavedLicenseKey(type, rtk);
        }
      }
      return new ComponentLicense(null);
    }
  }
}
