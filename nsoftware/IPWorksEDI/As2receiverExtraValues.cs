/*
 * Supplies As2receiver's licenses through LicenseManager. At runtime, a key saved in the license
 * context becomes the license and is copied into the component's RuntimeLicense. Otherwise a
 * runtime key is looked up, saved into the context when one is found, and a license with no key
 * data is returned.
 */
using System;
using System.ComponentModel;
using System.Text;
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.IPWorksEDI {
  using nsoftware.IPWorksEDI.As2receiverwrapper;
  

  /// <summary>
  /// Licensing implementation for IPWorks EDI As2receiver.
  /// </summary>
  class As2receiverExtraValues : LicenseProvider
  {
      public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
      {
        int sCnt = 0;
        ComponentLicense l = null;
        string rtk = null;
    
        // A null context is the only case that returns null.
        if (null == context)
            return null;

        if (context.UsageMode == LicenseUsageMode.Runtime) {
          rtk = context.GetSavedLicenseKey(type, null);
          if (rtk != null)
          {
            // The key's bytes, with a trailing NUL added, become the license data.
            l = new ComponentLicense(System.Text.Encoding.Default.GetBytes(rtk + "\0"));
            As2receiver control = (As2receiver)instance;
            control.RuntimeLicense = rtk;
          }
          if (l != null) return l;
        }

        if (l == null)
        {
            rtk = null;
            try {
              rtk = LicenseKeys.GetRuntimeKey(92, type, ref sCnt);
            }
            catch (Exception) {}
            if (rtk != null)
            {
              context.SetSavedLicenseKey(type,rtk);
            }
    		  }
        return (new ComponentLicense(null));
    }
  }
}
