using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using nsoftware.Sys.Internal.Private;

#if UNITY
#else
using System.Windows.Forms;
#endif

namespace nsoftware.core {
/// <summary>
/// Certificate holder. Includes certificate methods and common parameters.
/// </summary>
partial class ipe80jr : ipe80g6, ICloneable, ipe80dv {

#region Implementation of IConfigurable

    // Returns the configuration keywords of the certificate:
	// StoreType, Store, StorePassword and Subject.

    string[] ipe80dv.a() {
        return new string[] {"StoreType", "Store", "StorePassword", "Subject"};
    }

    bool ipe80dv.b() {
        return true;
    }

#endregion

    protected internal unsafe ipe80b8 * lk = null;
    private ipe80dp store = null;
    private bool ownsStore = true;

    public static string li = "RSA_RSA";
    public static string lj = "X957_DSA";

    protected internal int ln = -1;

    // Private key
    protected internal string lo  = ipe80ca.e;
    protected internal byte[] lp     = ipe80ca.c;

    // Public Key
    protected internal byte[] j      = ipe80ca.c;
    protected internal string r      = ipe80ca.e;
    protected internal byte[] p = ipe80ca.c;
    protected internal ipe80fq lq = null;

    protected internal ipe80p l        = null;
    protected internal string ls      = ipe80ca.e;

    // Storage format
    private int storeType = 0;
    private byte[] storeName = ipe80ic.d("MY");
    private string storePassword  = "";

    // Attributes, Extensions
    private nsoftware.core.j2cs.ipe80f extensions = null;


    // Signature Algorithm
    private int signatureType = 0;
    private string signatureAlgorithm = ipe80ca.e;

    // X509 params
    private int keyUsage = 0;

    private int option1 = 0;
    private int option2 = 0;
    private int option3 = 1;

    private int validDays = 365;

    private int keyLength = 1024;

    private string textOption1 = ipe80ca.e;
    private string textOption2 = ipe80ca.e;

    private string textOption3  = ipe80ca.e;

    private string friendlyName  =ipe80ca.e;

    private byte[] dataOption1 = ipe80ca.c;
    private byte[] dataOption2 = ipe80ca.c;

    private static string[] monthNames = {"", "Jan", "Feb", "Mar", "Apr", "May", "Jun",
        "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};

    // Default constructor
    public ipe80jr() : base(new object()) {}

    // Constructor from windows certificate from store
    public unsafe ipe80jr(ipe80dp certStore, ipe80b8 * context, object owner) : base(owner)
    {
        store = certStore;
        ownsStore = false;
        if (certStore != null) {
            storeType = certStore.aa();
            storeName   = certStore.o();
            storePassword = certStore.i();
        } else {
            storeType = 9;
            storeName    = ipe80ca.c;
            storePassword = "";
        }
        this.a(context);
    }


    // Windows certificate constructor
    public unsafe ipe80jr(ipe80b8 * context, object owner) : this(null, context, owner) {}

    // Construct a certificate from an the given bytes in the given encoding
    public ipe80jr(int type, byte[] certStore, string password, string subject, byte[] encoded) : this() {
        this.a(type, certStore, password, subject, encoded);
    }

    public ipe80jr(int type, byte[] certStore, string password, string subject) : this(type, certStore, password, subject, ipe80ca.c) {}

    public ipe80jr(int type, string certStore, string password, string subject) :
        this(type, ipe80ic.d(certStore), password, subject, ipe80ca.c) {}

    public ipe80jr(int type, string certStore, string password, byte[] encoded) :
        this(type, ipe80ic.d(certStore), password, ipe80ca.e, encoded) {}

    public ipe80jr(int type, byte[] certStore, string password, byte[] encoded) :
        this(type, certStore, password, ipe80ca.e, encoded) {}

    public ipe80jr(byte[] certStore) :
        this(9, certStore, ipe80ca.e, "*", ipe80ca.c) {}

    public ipe80jr(string certStore) :
        this(8, ipe80ic.d(certStore), ipe80ca.e, "*", ipe80ca.c) {}

    private unsafe void a(int type, byte[] certStore, string password, string subject, byte[] encoded){
        lo = password;
        store = new ipe80dp(type, certStore, password, base.w);
        if (type >= 6 && !store.z()) {
            this.a(store.q());
            ln = store.k();
            lq = store.b();
            l    = store.g();
        } else {
            ipe80b8 * context = store.a(subject, encoded);
            this.a(context);
            if ((nuint)context != 0) {
                ipe80jz.CertFreeCertificateContext(context);
            }
        }
        storeType = type;
        storeName = certStore;
        storePassword = password;
    }

    public override unsafe void f8(bool disposing) {
        if (disposing && !base.v) {
            this.a((ipe80b8 *)null);
            if (ownsStore && store != null) {
                store.Dispose();
                store = null;
            }
        }
        base.f8(disposing);
    }

    public void ah() {
        r = ipe80ca.e;
        ls = ipe80ca.e;
        p      = ipe80ca.c;
        lq    = null;
        l      = null;
        ln  = -1;
        lp     = ipe80ca.c;
        j      = ipe80ca.c;
        extensions  = null;
        option1 = 0;
        option2 = 0;
        option3 = 1;
        validDays = 365;
        keyLength = 1024;
        textOption1 = ipe80ca.e;
        textOption2 = ipe80ca.e;
        textOption3 = ipe80ca.e;
        keyUsage = 0;
        keyLength = 1024;
        signatureAlgorithm = ipe80ca.e;
        friendlyName = ipe80ca.e;
        dataOption1 = ipe80ca.c;
        dataOption2 = ipe80ca.c;
    }

    public unsafe void aa() {
        if ((nuint)lk != 0) {
            if (store != null) {
                store.a(lk);
            } else if (!ipe80jz.CertDeleteCertificateFromStore(lk)) {
                string message = "Can't delete certificate.";
                throw new ipe80e5(287, message);
            }
        }
        lk = null;
    }

    public byte[] a5() {
        return storeName;
    }

    public string a0() {
        return storePassword;
    }

    public int ai() {
        return storeType;
    }

    public void b(int value) {}

    public void b(byte[] value) {}

    public void c(byte[] value, int offset, int length) {}

    public void d(string value) {}

    public void a(byte[] value) {}

    public void b(byte[] value, int offset, int length) {}

    public void e(string value) {}

    public unsafe void a(ipe80b8 * context) {
        if ((nuint)lk != 0) {
            ipe80jz.CertFreeCertificateContext(lk);
        }
        if ((nuint)context != 0) {
            context = ipe80jz.CertDuplicateCertificateContext(context);
        }
        lk = context;
        ah();
    }


    public unsafe ipe80b8 * q() {
        return lk;
    }

    public byte[] an() {
        if (p == null || p.Length <= 0) {
            byte[] encoded = ax();
            if (encoded.Length > 0) {
                p = ipe80ic.c(encoded, "CERTIFICATE");
            }
        }
        return p;
    }

    public string g() {
        string result = ipe80ca.e;
        byte[] extension = g("2.5.29.17");
        if (extension != null && extension.Length > 0) {
            ipe80ig reader = new ipe80ig(extension);
            reader.u();
            if (reader.t() == 4) {
                reader.u();
            }
            reader.u();
            string oid = reader.e();
            byte[] name = null;
            if (oid.Equals("1.3.6.1.4.1.311.20.2.3")) {
                reader.u();
                name = reader.g();
            }
            if (name != null) {
                int length = 0;
                for (; length < name.Length && name[length] != 0; length++);
                if (result.Length > 0) {
                    result += ", ";
                }
                result += ipe80ic.c(name, 0, length);
            }
        }
        return result;
    }

    public byte[] g(string oid) {
        byte[] result = ipe80ca.c;
        if (extensions == null) {
            a3();
        }
        if (extensions != null) {
            for (int index = 0; index < extensions.c(); index++) {
                ipe80il entry = (ipe80il)extensions.b(index);
                if (oid.Equals(entry.b())) {
                    result = entry.a();
                    break;
                }
            }
        }
        return result;
    }

    public void h(string value) {}

    public unsafe string b() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return ipe80ca.e;
        }
        return nsoftware.Sys.Internal.Private.ipe80e.a((*((*lk).d)).e, "{0:D2}-{1}-{2:D4} {3:D2}:{4:D2}:{5:D2}");
    }

    public unsafe string k() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return ipe80ca.e;
        }
        return nsoftware.Sys.Internal.Private.ipe80e.a((*((*lk).d)).f, "{0:D2}-{1}-{2:D4} {3:D2}:{4:D2}:{5:D2}");
    }

    public unsafe string ad() {
        friendlyName = "";
        int size = 1000;
        byte[] buffer = new byte[size];
        fixed (byte* pointer = buffer) {
            if (!ipe80jz.CertGetCertificateContextProperty(lk, 2, (IntPtr)pointer, ref size)) {
                return "";
            }
            var info = (ipe80as *)pointer;
            friendlyName = new string((*info).a);
        }
        return friendlyName;
    }

    public unsafe bool aw() {
        if (lq != null) {
            return true;
        }
        if ((nuint)lk == 0) {
            return lq != null;
        }
        int size = 0;
        ipe80jz.CertGetCertificateContextProperty(lk, 6, IntPtr.Zero, ref size);
        return size > 0;
    }

    /// <summary>
    /// Returns the key algorithm
    /// </summary>
    /// <returns>1 = RSA, 2 = DSA, 255 = unknown, 0 = No key</returns>
    public int ao() {
        if (ln == -1) {
            string algorithm = a9();
            if (algorithm == null) {
                ln = 0;
            } else if (algorithm.Equals(li)) {
                ln = 1;
            } else if (algorithm.Equals(lj)) {
                ln = 2;
            } else {
                ln = 255;
            }
        }
        return ln;
    }


    public string a2() {
        byte[] key = aq();
        int algorithm = ao();
        if (algorithm == 1) {
            key = ipe80ic.c(key, "RSA PRIVATE KEY");
        } else if (algorithm == 2) {
            key = ipe80ic.c(key, "DSA PRIVATE KEY");
        }
        return ipe80ic.b(key);
    }

    public byte[] aq() {
        if (lp != null && lp.Length > 0) {
            return lp;
        }
        lp = ipe80ca.c;
        ipe80fq key = i();
        if (key != null) {
            lp = key.eb();
        }
        return lp;
    }

    public string e() {
        byte[] key = ak();
        int algorithm = ao();
        if (algorithm == 1) {
            key = ipe80ic.c(key, "RSA PUBLIC KEY");
        } else if (algorithm == 2) {
            key = ipe80ic.c(key, "DSA PUBLIC KEY");
        }
        return ipe80ic.b(key);
    }

    /// <summary>
    /// Tries to obtain an encoded public key from the certificate. 
    /// </summary>
    public byte[] ak() {
        if (j != null && j.Length > 0) {
            return j;
        }
        j = ipe80ca.c;
        ipe80p key = c();
        if (key != null) {
            j = l.eb();
        }
        return j;
    }

    public unsafe ipe80fq i() {
        if (lq == null && (nuint)lk != 0) {
            IntPtr keyHandle = IntPtr.Zero, provider = IntPtr.Zero;
            bool callerFree = false;
            int keySpec = 0;
            int blobLength = 0;
            option3 = 1;
            int algorithm = ao();
            try {
                if (!ipe80jz.CryptAcquireCertificatePrivateKey(lk, 1, null, ref provider, ref keySpec, ref callerFree)) {
                    throw new ipe80bg(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
                }
                if (!ipe80jz.acc.Invoke(provider, keySpec, ref keyHandle)) {
                    throw new ipe80bg(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
                }
                if (!ipe80jz.acd.Invoke(keyHandle, IntPtr.Zero, 7, 0, null, ref blobLength) && blobLength == 0) {
                    throw new ipe80bg(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
                }
                byte[] blob = new byte[blobLength];
                if (!ipe80jz.acd.Invoke(keyHandle, IntPtr.Zero, 7, 0, blob, ref blobLength)) {
                    throw new ipe80bg(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
                }
                ipe80cq keyParams = null;
                KeyFactory factory = null;
                string magic = ipe80ic.c(blob, 8, 4);
                int bitLength = BitConverter.ToInt32(blob, 12);
                int byteLength = bitLength / 8;
                if (algorithm == 1) {
                    if (magic != "RSA2") {
                        throw new ipe80e5(280, "The certificate could not be decoded: corrupt RSA key blob.");
                    }
                    int half = byteLength / 2;
                    ipe80db exponent = new ipe80db(1, ReverseRange(blob, 16, 4));
                    ipe80db modulus = new ipe80db(1, ReverseRange(blob, 20, half * 2));
                    ipe80db prime1 = new ipe80db(1, ReverseRange(blob, 20 + half * 2, half));
                    ipe80db prime2 = new ipe80db(1, ReverseRange(blob, 20 + half * 3, half));
                    ipe80db exponent1 = new ipe80db(1, ReverseRange(blob, 20 + half * 4, half));
                    ipe80db exponent2 = new ipe80db(1, ReverseRange(blob, 20 + half * 5, half));
                    ipe80db coefficient = new ipe80db(1, ReverseRange(blob, 20 + half * 6, half));
                    ipe80db privateExponent = new ipe80db(1, ReverseRange(blob, 20 + half * 7, half * 2));
                    keyParams = new ipe80gi(modulus, exponent, privateExponent, prime1, prime2, exponent1, exponent2, coefficient);
                    factory = KeyFactory.a("RSA");
                } else if (algorithm == 2) {
                    if (magic != "DSS2") {
                        throw new ipe80e5(280, "The certificate could not be decoded: corrupt DSA key blob.");
                    }
                    ipe80db prime = new ipe80db(1, ReverseRange(blob, 16, bitLength / 8));
                    ipe80db subprime = new ipe80db(1, ReverseRange(blob, 16 + byteLength, 20));
                    ipe80db generator = new ipe80db(1, ReverseRange(blob, 36 + byteLength, byteLength));
                    ipe80db privateValue = new ipe80db(1, ReverseRange(blob, 36 + byteLength * 2, 20));
                    keyParams = new DsaPrivateKeySpec(privateValue, prime, subprime, generator);
                    factory = KeyFactory.a("DSA");
                }
                if (factory != null) {
                    lq = factory.gd(keyParams);
                }
            } finally {
                if (keyHandle != IntPtr.Zero) {
                    ipe80jz.abz.Invoke(keyHandle);
                }
            }
        }
        return lq;
    }

    private ipe80g2 GetRsaKey() {
        ipe80fq key = i();
        if (!(key is ipe80g2)) {
            throw new ipe80e5(0, "Private key found with algorithm other than RSA.");
        }
        return (ipe80g2)key;
    }

    public unsafe string a9() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return ipe80ca.e;
        }
        return ipe80bz.a(new string((sbyte *)(*(*lk).d).h.a.a));
    }

    public void f(string value) {}

    public unsafe string o() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return signatureAlgorithm;
        }
        return ipe80bz.a(new string((sbyte *)(*(*lk).d).c.a));
    }

    public string a7() {
        return a("MD5");
    }

    public string ag() {
        return a("SHA1");
    }

    public string a8() {
        int usage = ay();
        string result = ipe80ca.e;
        if (usage != 0) {
            int index;
            for (index = 0; index < ipe80g6.lc.Length; index++) {
                if ((usage & ipe80g6.lc[index]) == ipe80g6.lc[index]) {
                    if (result.Length > 0) {
                        result += ", ";
                    }
                    result += ipe80g6.ld[index];
                }
                usage &= ~ipe80g6.lc[index];
            }
        }
        if (usage != 0) {
            if (result.Length > 0) {
                result += ", ";
            }
            result += "Other Purposes: " + ipe80ic.b((long)usage, 4);
        }
        return result;
    }

    public void b(string value) {}

    public unsafe int ay() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return keyUsage;
        }
        keyUsage = 0;
        ipe80jz.CertGetIntendedKeyUsage((*lk).a, (*lk).d, ref keyUsage, 1);
        return keyUsage;
    }

    public void a(int value) {}

    public unsafe string af() {
        if ((nuint)lk == 0u || (nuint)(*lk).d == 0u) {
            return "";
        }
        switch ((*((*lk).d)).a) {
            case 0:
                return "V1";
            case 1:
                return "V2";
            case 2:
                return "V3";
            default:
                return (*((*lk).d)).a + ipe80ca.e;
        }
    }

    /// <summary>
    /// Returns the RSA modulus bytes.
    /// </summary>
    public byte[] a6() {
        return GetRsaKey().b2().l();
    }
    /// <summary>
    /// Returns the RSA exponent bytes.
    /// </summary>
    public byte[] ap() {
        return GetRsaKey().ea().l();
    }

    public object Clone() {
        ipe80jr clone = (ipe80jr)this.MemberwiseClone();
        clone.ownsStore = false;
        unsafe {
            if ((nuint)lk != 0) {
                clone.lk = ipe80jz.CertDuplicateCertificateContext(lk);
            }
        }
        return clone;
    }


    private static byte[] ReverseRange(byte[] data, int offset, int length) {
        byte[] result = ipe80ic.h(data, offset, length);
        Array.Reverse(result);
        return result;
    }

}

}
