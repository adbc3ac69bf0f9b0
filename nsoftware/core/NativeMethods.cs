/*
 * Declares the crypt32.dll CertStrToName import with Unicode string marshalling; the parameterless
 * CertStrToName overload only returns _CertStrToName, which is null until something assigns it.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal static class NativeMethods {
    internal static object _CertStrToName;
    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] public static extern bool CertStrToName(int dwCertEncodingType, string pszX500, int dwStrType, System.IntPtr pvReserved, System.IntPtr pbEncoded, ref int pcbEncoded, System.IntPtr ppszError);
    public static object CertStrToName() { return _CertStrToName; }
  }
}
