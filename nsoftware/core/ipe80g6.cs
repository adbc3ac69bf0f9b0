/*
 * Holds shared static helpers for certificate handling: key-usage bit masks with their
 * descriptions, PEM and SSH public-key regex patterns built into static matchers, whole-file
 * reading, PEM body extraction, and creation of a native certificate context from DER bytes.
 * Matcher i feeds b, which passes the captured body to c for conversion, while a returns an
 * unmanaged context pointer the caller must free.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using nsoftware.Sys.Internal.Private;


namespace nsoftware.core {
class ipe80g6 : ipe80ca {

    // Key usage bit masks and their descriptions
    protected internal static int[] lc = {0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1};
    /// <summary>
    /// Each entry matches the mask at the same index in lc, and a8 in the subclass walks both
    /// arrays in step, so their length and order must stay aligned.
    /// </summary>
    protected internal static string[] ld = {"Digital Signatures", "Key Authentication", "Key Encryption",
        "Data Encryption", "Key Agreement", "Certificate Signing", "Key Signing", "Encryption Only"};

    // Regexes for PEM encoding
    protected internal static string le = "(?:\\r\\n|\\r|\\n)";
    protected internal static string d = "[ \\t]";
    protected internal static string e = "[a-zA-Z0-9+/]+={0,2}";
    /// <summary>
    /// Group 2 captures the run of dashes and group 3 the label, so the END line must repeat both
    /// exactly; group 8 holds "Name: value" headers with backslash continuations, and group 9 is
    /// the body that b extracts.
    /// </summary>
    protected internal static string f = "((-{4,5})" + d + "?BEGIN ((((.+) (PRIVATE|PUBLIC)) KEY)|CERTIFICATE)" + d + "?\\2)" +
        le + "*((?:.*:(?:" + d + "(?:[^\\\\\\r\\n]*(?:\\\\" + le + "?)?)*)?" + le + ")*)" + le + "*((?:" + e + le +
        "?)+)" + le + "*(\\2" + d + "?END \\3" + d + "?\\2)" + le + "*";
    protected internal static string g = "(.*):(?:" + d + "((?:[^\\\\\\r\\n]*(?:\\\\" + le + ")*)))?" + le;
    protected internal static string h = "ssh-(rsa|dss) (" + e + ")(?: (.*))?";

    public static ipe80dc i = new ipe80dc(f, 4);
    public static ipe80dc j = new ipe80dc(g, 4);
    public static ipe80dc k = new ipe80dc(h, 4);

    // Reads the whole contents of a file
    protected internal static byte[] a(string path)  {
        nsoftware.core.j2cs.ipe80i input = null;
        string message;
        try {
            input = new nsoftware.core.j2cs.ipe80i(path);
        } catch (IOException) {
            message = "Could not open file (" + path + ").";
            throw new ipe80e5(303, message);
        }
        nsoftware.core.j2cs.ipe80n file = new nsoftware.core.j2cs.ipe80n(path);
        // The buffer is sized from the file length before reading, so the loop below must fill it
        // completely.
        byte[] buffer = new byte[(int)file.m()];
        int count = 0;
        int offset = 0;
        try {
            // Stops when a read returns zero or the buffer is full, advancing offset by each
            // partial read.
            while ((count = input.ff(buffer, offset, buffer.Length - offset)) > 0 && offset < buffer.Length) {
                offset += count;
            }
        } catch (IOException) {
            throw new ipe80e5(305, "Could not read file contents (" + path + ").");
        }
        finally{
            try {
                input.fg();
            } catch (IOException) {
                // ignore
            }
        }
        // A short read, such as a file shrinking after it was sized, is reported as error 305
        // rather than returning trailing zero bytes.
        if (offset < buffer.Length)
        {
            message = "Could not read file contents: reached unexpected EOF (" + path + ").";
            throw new ipe80e5(305, message);
        }
        return buffer;
    }


    protected internal static byte[] c(byte[] data)  {
        if (!ipe80ic.c(data)) {
            data = ipe80ic.b(1, data);
        }
        return data;
    }

    // Extracts and decodes the body of a PEM block
    protected internal static byte[] b(byte[] data)  {
        // If the data is not PEM, the match fails and the bytes are returned unchanged, so DER
        // input passes straight through.
        ipe80ed match = i.a(ipe80ic.a(data));
        if (match.a()) {
            data = c(ipe80ic.c(match.a(9)));
        }
        return data;
    }

    // decodes cert from DER encoded data
    protected internal static unsafe ipe80b8 * a(byte[] data)  {
        string message;
        bool valid = data != null && data.Length != 0;
        if (!valid) {
            message = "The certificate could not be decoded: certificate data is empty.";
            throw new ipe80e5(280, message);
        }
        // The context comes from CryptoAPI and belongs to the caller, who must release it with
        // CertFreeCertificateContext.
        IntPtr context = ipe80jz.CertCreateCertificateContext(0x10001, data, data.Length);
        valid = context != IntPtr.Zero;
        if (!valid) {
            message = "The certificate could not be decoded: " + nsoftware.Sys.Internal.Private.ipe80i.a();
            throw new ipe80e5(280, message);
        }
        return (ipe80b8 *)(void *)context;
    }

    protected internal ipe80g6(object A_0) : base(A_0) {
    }
}

}
