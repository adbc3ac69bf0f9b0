// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal static unsafe class ipe80jz {
    public static CryptDestroyKeyFunction abz;
    public static CryptGetUserKeyFunction acc;
    public static CryptExportKeyFunction acd;
    public static System.IntPtr CertCreateCertificateContext(int a0, byte[] a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool CertDeleteCertificateFromStore(ipe80b8* a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static ipe80b8* CertDuplicateCertificateContext(ipe80b8* a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static void CertFreeCertificateContext(ipe80b8* a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool CertGetCertificateContextProperty(ipe80b8* a0, int a1, System.IntPtr a2, ref int a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static void CertGetIntendedKeyUsage(int a0, ipe80az* a1, ref int a2, int a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool CryptAcquireCertificatePrivateKey(ipe80b8* a0, int a1, object a2, ref System.IntPtr a3, ref int a4, ref bool a5) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool CryptDecryptMessage(void* a0, byte* a1, int a2, byte* a3, int* a4, object a5) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool CryptEncryptMessage(void* a0, int a1, ipe80b8** a2, byte* a3, int a4, byte* a5, int* a6) { throw nsoftware.core.EngineStandIn.Fail(); }
  }
}
