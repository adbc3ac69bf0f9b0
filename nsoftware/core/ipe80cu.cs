/*
 * Static message strings, each with an EEDM code prefix, for decryption and signature-verification
 * failures, an invalid receipt security selection, and a missing from or to identifier, input
 * format or data file.
 */
namespace nsoftware.core
{
  internal class ipe80cu
  {
    public static string a = "EEDM699: Decryption Error";
    public static string b = "EEDM604: The signature could not be verified.";
    public static string c = "EEDM113: Invalid \"receipt-security-selection\"";
    public static string d = "EEDM100: Missing \"from\" Common Code Identifier code";
    public static string e = "EEDM101: Missing \"to\" Common Code Identifier";
    public static string f = "EEDM102: Missing input format";
    public static string g = "EEDM103: Missing data file";
  } // ipe80cu
}
