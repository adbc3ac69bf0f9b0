/*
 * Static helpers used across the program: SQL quote escaping, reading a whole file, appending to a
 * daily log file, regex checks for URLs and e-mail addresses, clearing temporary subfolders,
 * random password generation, ASCII Base64 conversion, reading and replacing values in "param...)"
 * strings, and filling templates. The methods do not share state. Log depends on the Adhoc
 * settings UseLogFiles, LogLevel and LogPath. Both rndPasswd overloads draw their randomness from
 * NextRandomDouble, which is fed by a cryptographic RandomNumberGenerator.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Caldavel.EFTAdhoc.Client;
using static Caldavel.EFTAdhoc.Client.Configuration;
using System.Web;
using System.Security.Cryptography;

namespace Caldavel.EFTAdhoc.Common
{
    public class GlobalFunction
    {
        public static string escapeDatabaseString(string strInput)
        {
            // Each single quote is doubled so the text can sit inside a single-quoted SQL literal,
            // e.g. it's becomes it''s; a null input throws.
            return strInput.Replace("'", "''");
        }

        /// <summary>
        /// On success the whole file text goes into strContents and the method returns true; on any
        /// exception strContents is left as it was, ErrInfo gets the message, and the method
        /// returns false.
        /// </summary>
        public static bool TryReadFileContents(string FullPath, ref string strContents, ref string ErrInfo)
        {
            StreamReader objReader = null;
            try
            {

                objReader = new StreamReader(FullPath);

                strContents = objReader.ReadToEnd();

                objReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                ErrInfo = ex.Message;
                return false;
            }
        }

        public static void Log(string strVal, LogLevelTypes iLevel)
        {
            // A message is written only when file logging is on and the configured level's enum
            // value is at least iLevel's, so lower-valued levels pass more often.
            if (Adhoc.UseLogFiles && Adhoc.LogLevel >= iLevel)
            {
                string szBuffer = null;
                // If the path doesn't exist, create it!
                if (!Directory.Exists(Adhoc.LogPath))
                    Directory.CreateDirectory(Adhoc.LogPath);

                // Check for an ending back-slash
                string strPath = Adhoc.LogPath;
                // One file per day, named from day, month and year without zero padding, so day 5
                // of month 3 ends in _5_3_ plus the year and .log.
                if (strPath.EndsWith(@"\"))
                    strPath = strPath + "sat_" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".log";
                else
                    strPath = strPath + "\\SAT_" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".log";

                // Create the file if it doesn't exist yet
                if (!File.Exists(strPath))
                    File.Create(strPath).Close();

                // The writer appends to the day's file and is flushed and closed after the single
                // line is written.
                StreamWriter sw = File.AppendText(strPath);
                // The timestamp uses the current culture's short date and time formats.
                szBuffer = "[" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "] ";

                // The prefix follows the message level; None adds no prefix, so the line is just
                // timestamp plus text.
                switch (iLevel)
                {
                    case LogLevelTypes.Error:
                        szBuffer += "ERROR: ";
                        break;
                    case LogLevelTypes.Events:
                        szBuffer += "EVENT: ";
                        break;
                    case LogLevelTypes.Info:
                        szBuffer += "INFO: ";
                        break;
                    case LogLevelTypes.Verbose:
                        szBuffer += "VERBOSE: ";
                        break;
                    case LogLevelTypes.Internal:
                        szBuffer += "INTERNAL: ";
                        break;
                    case LogLevelTypes.None: // do nothing
                        break;
                }

                szBuffer += strVal; // add the string itself
                sw.WriteLine(szBuffer);
                sw.Flush();
                sw.Close();
            }
        }

        public static bool IsURL(string url)
        {

            string pattern = null;
            pattern = "^(https?://)";

            pattern += "?(([0-9a-z_!~*'().&=+$%-]+: )?[0-9a-z_!~*'().&=+$%-]+@)?";                     //user@   
            pattern += @"(([0-9]{1,3}\.){3}[0-9]{1,3}";                                                      // IP address   
            pattern += @"|";                                                                                 //  allows either IP or domain   
            pattern += @"([0-9a-z_!~*'()-]+\.)*";                                                            // tertiary domain(optional) www.   
            pattern += @"([0-9a-z][0-9a-z-]{0,61})?[0-9a-z]\.";                                              // second level domain   
            pattern += @"[a-z]{2,6})";                                                                       // first level domain  (.com or .museum is optional)   
            pattern += "(:[0-9]{1,4})?";                                                                    //(:port num)optioal   
            pattern += @"((/?)|";                                                                        // a slash isn't required if there is no file name 
            pattern += "(/[0-9a-z_!~*'().;?:@&=+$,%#-]+)+/?)$";                                                 //(file)   

            Regex reg = new Regex(pattern);

            if (reg.IsMatch(url))
                return true;
            else
                return false;
        }

        public static bool IsEmail(string email)
        {

            string pattern = null;

            // Surrounding whitespace is trimmed before matching. The local part allows letters,
            // digits, underscore, hyphen and dot. The domain is either a bracketed start of an
            // IPv4 address or dotted labels, followed by 2–4 letters or 1–3 digits and an optional
            // closing bracket.
            email = email.Trim();
            // check the structure of the email 
            pattern = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}";
            pattern += "\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\";
            pattern += ".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";

            Regex isEmail = new Regex(pattern);
            // match the email pattern
            if (isEmail.IsMatch(email))
                return true;
            else
                return false;
        }

        public static void DeleteTempFolders(string TempFolder)
        {
            // Only subdirectories are removed, each one recursively; files directly in TempFolder
            // stay. A failed delete is reported through Trace and the loop moves on to the next
            // folder.
            if (Directory.Exists(TempFolder))
            {
                foreach (string dir in Directory.GetDirectories(TempFolder))
                    try { Directory.Delete(dir, true); }
                    catch (Exception ex)
                    {
                        Trace.TraceInformation(String.Format("Could not remove temporary directory {0}, Error:{1}", dir, ex.Message), LogLevelTypes.Error);
                    }
            }
        }

        private static double NextRandomDouble(RandomNumberGenerator rng)
        {
            // The low 11 bits of 64 random bits are dropped, and the remaining 53-bit integer is
            // divided by 2^53. This gives an even spread over [0, 1). All bits set gives
            // (2^53−1)/2^53, just below 1.
            byte[] buffer = new byte[8];
            rng.GetBytes(buffer);
            ulong value = BitConverter.ToUInt64(buffer, 0) >> 11;
            return value / (double)(1UL << 53);
        }

        /// <summary>
        /// This function generates a string password according to the length
        /// desired and whether the password is embedded into a URL
        /// </summary>
        /// <param name="intPassLength">The length of the password to
        /// generate</param>
        /// <param name="bPassword">If the password is to be set up for
        /// a URL string, then the "!" must be filtered out of the password
        /// generator</param>
        /// <returns>
        /// A string containing the requested password
        /// </returns>
        [Obsolete()]
        public static string rndPasswd(int intPassLength, bool bPassword)
        {
            string rndPasswdRet = null;
            string CHR1 = null;
            string CHR2 = null;
            int CHR1_Length = 0;
            int CHR2_Length = 0;
            char MyChar;
            string MyPassword = null;
            try
            {
                CHR1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                CHR2 = "0123456789";
                // With bPassword true, the second pool becomes the ten digits plus -_!&*, 15
                // characters.
                if (bPassword == true)
                {
                    CHR2 = CHR2 + "-_!&*";
                }
                CHR1_Length = CHR1.Length;
                CHR2_Length = CHR2.Length;
                RandomNumberGenerator randNumber = RandomNumberGenerator.Create();
                // The first character is always an uppercase letter; Floor(r × 26) stays within
                // 0–25 because r is below 1.
                MyPassword = CHR1[Convert.ToInt32(Math.Floor(NextRandomDouble(randNumber) * CHR1_Length))].ToString();
                //Loop until our password is finished        
                while (MyPassword.Length != intPassLength)
                {
                    // Floor(r × 10) exceeds 8 only when it is 9, so roughly one character in ten
                    // comes from CHR2 and the rest are uppercase letters.
                    if (Math.Floor(NextRandomDouble(randNumber) * 10d) > 8d)
                    {
                        //Get a randon char from numbers        
                        MyChar = CHR2[Convert.ToInt32(Math.Floor(NextRandomDouble(randNumber) * CHR2_Length))];
                    }
                    else
                    {
                        //Get a random char from letters        
                        MyChar = CHR1[Convert.ToInt32(Math.Floor(NextRandomDouble(randNumber) * CHR1_Length))];
                    }
                    MyPassword = MyPassword + MyChar;
                }
                rndPasswdRet = MyPassword;
            }
            catch
            {
            }
            return rndPasswdRet;
        }

        /// <summary>
        /// Generate a random password with at least n number of upper case, lower case, number and special characters
        /// </summary>        
        /// <returns>A string for requested password</returns>
        public static string rndPasswd(int intPassLength, int nMinUpper, int nMinLower, int nMinNumber, int nMinSpecial, bool bIsPassword)
        {
            // sSource joins, in order upper, lower, digits, special, only the sets whose minimum
            // is positive; sets with a zero minimum never appear in the password. With all
            // minimums positive and bIsPassword false, the indexes run as follows: upper 0–25,
            // lower 26–51, digits 52–61, and the nine specials 62–70, so nLength is 71. With
            // bIsPassword true it is 76.
            string sUpper, sLower, sNumber, sSpecial;            
            int nUpperLength, nLowerLength, nNumberLength;

            string sPassword = "";

            // A set 
            sUpper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            // a set
            sLower = "abcdefghijklmnopqrstuvwxyz";

            // 1 set
            sNumber = "0123456789";

            // + set
            sSpecial = "@#$%^()+=";

            if (bIsPassword == true)
                sSpecial += "-_!&*";
            
            string sSource = "";

            if (nMinUpper > 0)
            {
                sSource += sUpper;
                nUpperLength = sUpper.Length;
            }
            else
                nUpperLength = 0;

            if (nMinLower > 0)
            {
                sSource += sLower;
                nLowerLength = sLower.Length;
            }
            else
                nLowerLength = 0;

            if (nMinNumber > 0)
            {
                sSource += sNumber;
                nNumberLength = sNumber.Length;
            }
            else
                nNumberLength = 0;

            if (nMinSpecial > 0)
            {
                sSource += sSpecial;
            }

            int nLength = sSource.Length;

            int nLowerEnd;
            
            // nLowerEnd and nNumberEnd are exclusive upper bounds of the lower and digit ranges
            // inside sSource. When a set is skipped, its length is 0, so its range collapses.
            nLowerEnd = nUpperLength + nLowerLength;
            int nNumberEnd;


            nNumberEnd = nLowerEnd + nNumberLength;
            
            // Starts at -1 so the first draw is never rejected as a repeat.
            int nLastAcceptedIndex = -1;
            int nCandidateIndex = -1;

            RandomNumberGenerator rand = RandomNumberGenerator.Create();

            while (sPassword.Length < intPassLength)
            {
                nCandidateIndex = nLastAcceptedIndex;
                                                
                // Redraws until the index differs from the last accepted one, so the same source
                // character never appears twice in a row.
                while (nCandidateIndex == nLastAcceptedIndex)
                {
                    nCandidateIndex = (int)(NextRandomDouble(rand) * nLength);
                }

                // While any minimum is still outstanding, a candidate is kept only if its set
                // still needs characters; rejected draws are discarded. Example with minUpper 1,
                // minNumber 1, others 0, giving 36 source characters: draw 30 is a digit and is
                // kept (minNumber 0); draw 5 is F and is kept (minUpper 0). After that every draw
                // is accepted.
                bool bAccept = false;

                //Ensure upper case
                if (nMinUpper > 0 && (nCandidateIndex < nUpperLength))
                {
                    bAccept = true;
                    nMinUpper--;
                }
                else if (nMinLower > 0 && nCandidateIndex >= nUpperLength && nCandidateIndex < nLowerEnd)
                {
                    bAccept = true;
                    nMinLower--;
                }
                else if (nMinNumber > 0 && nCandidateIndex >= nLowerEnd && nCandidateIndex < nNumberEnd)
                {
                    bAccept = true;
                    nMinNumber--;
                }
                else if (nMinSpecial > 0 && (nCandidateIndex >= nNumberEnd))
                {
                    bAccept = true;
                    nMinSpecial--;
                }
                else if (nMinUpper <= 0 && nMinLower <= 0 && nMinNumber <= 0 && nMinSpecial <= 0)
                {
                    bAccept = true;
                }

                if (bAccept)
                {
                    char chKeep = sSource[nCandidateIndex];
                    sPassword += chKeep;
                    nLastAcceptedIndex = nCandidateIndex;
                }

            }
            return sPassword;
        }


        public static string Encode64(string s)
        {
            // Encoding.ASCII turns characters outside 0–127 into '?', so such text does not
            // round-trip through Decode64.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
            return Convert.ToBase64String(bytes);
        }

        public static string Decode64(string s)
        {
            // Invalid Base64 throws FormatException; decoded bytes above 127 become '?'.
            byte[] b = Convert.FromBase64String(s);
            return System.Text.Encoding.ASCII.GetString(b);
        }

        public static bool TryDecode64(string s, out string result)
        {
            // A length that is not a multiple of 4 is rejected without attempting a parse; other
            // malformed input is caught as FormatException. Either failure sets result to an empty
            // string.
            if (s.Length % 4 == 0)
            {
                try
                {
                    byte[] bytes = Convert.FromBase64String(s);
                    result = System.Text.Encoding.ASCII.GetString(bytes);
                    return true;
                }
                catch (FormatException)
                {
                    result = "";
                    return false;
                }
            }
            else
            {
                result = "";
                return false;
            }
        }

        //parses out a value from a structured string dictionary
        public static string ExtractValueFromFullName(string FName, string sParam)
        {
            // Returns the text between the first occurrence of sParam and the next ")". For
            // example, "A(x=1)B(y=22)" with "y=" gives "22". If sParam is absent, it returns an
            // empty string; if no ")" follows, Substring throws ArgumentOutOfRangeException.
            int iCutPos = FName.IndexOf(sParam);
            string strResult;
            if (iCutPos > -1)
            {
                iCutPos += sParam.Length;
                int iLength = FName.Substring(iCutPos).IndexOf(")");
                strResult = FName.Substring(iCutPos).Substring(0, iLength);
            }
            else
            {
                strResult = "";
            }

            return strResult;

        }

        //replaces value from a structured string dictionary
        public static string InsertValueToFullName(string FName, string sParam, string NewValue)
        {
            // The prefix through sParam is kept, NewValue is inserted, and the rest from the
            // closing ")" onward is kept. In "A(x=1)B(y=22)" with "y=" and "7", the prefix is 10
            // characters, the old value is 2, and the result is "A(x=1)B(y=7)". If sParam is
            // absent, FName is returned unchanged.
            int iCutPos = FName.IndexOf(sParam);
            string strPrefix, strResult;
            if (iCutPos > -1)
            {
                iCutPos += sParam.Length;
                int iLength = FName.Substring(iCutPos).IndexOf(")");
                strPrefix = FName.Substring(0, iCutPos);
                strResult = strPrefix + NewValue + FName.Substring(iLength + strPrefix.Length);
            }
            else
            {
                strResult = FName;
            }

            return strResult;
        }

        public static string FillData(string Template, Hashtable KeyTable)
        {
            string Result = Template;

            RegexOptions Opti = RegexOptions.IgnoreCase;

            // Each key is used as a case-insensitive regex pattern, not literal text, and every
            // match is replaced. "Hello %name%" with key %NAME% and value Ann becomes "Hello Ann".
            // Hashtable order is not defined, and each replacement sees the output of earlier
            // ones. A $ in a value is read as regex substitution syntax.
            IDictionaryEnumerator Enumerator = KeyTable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                string KeyString = Enumerator.Key.ToString();
                Regex RE = new Regex(KeyString, Opti);
                Result = RE.Replace(Result, Enumerator.Value.ToString());
            }

            return Result;
        }
    }
}
