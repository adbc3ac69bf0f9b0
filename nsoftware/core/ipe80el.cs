/*
 * Holds ASN.1 object identifiers as dotted strings. ipe80gh uses o and p as the digest algorithms
 * chosen for "SHA1" and "MD5", and a as the signer's signature algorithm. It uses b as the data
 * content type and m for the outer content info. k, r and q are the types of its three signed
 * attributes.
 */
namespace nsoftware.core {
	internal class ipe80el {
		public static string a = "1.2.840.113549.1.1.1";
		public static string b = "1.2.840.113549.1.7.1";
		public static string c = "1.2.840.113549.3.2";
		public static string d = "1.2.840.113549.3.7";
		public static string e = "1.3.14.3.2.7";
		public static string f = "1.2.840.113549.3.4";
		public static string g = "2.16.840.1.101.3.4.1";
		public static string h = "2.16.840.1.101.3.4.1.2";
		public static string i = "2.16.840.1.101.3.4.1.22";
		public static string j = "2.16.840.1.101.3.4.1.42";
		public static string k = "1.2.840.113549.1.9.3";
		public static string l = "1.2.840.113549.1.7.3";
		public static string m = "1.2.840.113549.1.7.2";
		/// <summary>
		/// n and aa hold the same string, so either one matches the same identifier.
		/// </summary>
		public static string n = "2.5.4.3";
		public static string o = "1.3.14.3.2.26";
		public static string p = "1.2.840.113549.2.5";
		public static string q = "1.2.840.113549.1.9.4";
		public static string r = "1.2.840.113549.1.9.5";
		public static string s = "1.2.840.113549.1.9.16.1.9";
		public static string t = "1.2.840.113549.1.9.16.3.8";
		public static string u = "1.2.840.113549.1.1.2";
		public static string v = "1.2.840.113549.1.1.4";
		public static string w = "1.2.840.113549.1.12.10.1.1";
		public static string x = "1.2.840.113549.1.12.10.1.2";
		public static string y = "1.2.840.113549.1.12.10.1.3";
		public static string z = "1.2.840.113549.1.9.22.1";
		public static string aa = "2.5.4.3";
		public static string ab = "2.5.4.11";
		public static string ac = "2.5.4.10";
		public static string ad = "2.5.4.6";
		public static string ae = "2.5.4.7";
		public static string af = "2.5.4.8";
		public static string ag = "2.5.4.9";
		public static string ah = "2.5.4.12";
		public static string ai = "0.9.2342.19200300.100.1.1";
		public static string aj = "0.9.2342.19200300.100.1.3";
		public static string ak = "1.2.840.113549.1.9.1";
		public static string al = "0.9.2342.19200300.100.1.2.25";
	}
}
