/*
 * Tracks a trial allowance of transactions. A registry flag decides between full and trial
 * registration, and a counter of used transactions is kept in the file at DataFile. DataFile must
 * be set first. Initiate then loads the stored count into CurrentTransactions,
 * DecreaseTotalTransaction raises it for non-full registrations and can persist it through
 * SaveState, and IsVersionExpired checks the remaining allowance. All state lives in static
 * members shared by every caller.
 */
using System;
using System.IO;
using Caldavel.EFTAdhoc.Client;
using Microsoft.Win32;

namespace Caldavel.EFTAdhoc.Common
{
    public static class Registration
    {
        /// <summary>
        /// REG_TRIAL is 1, so REG_EXPIRED is 2 and REG_FULL is 3; the getter below returns only
        /// REG_FULL or REG_TRIAL.
        /// </summary>
        public enum RegType { REG_TRIAL = 1, REG_EXPIRED, REG_FULL };
        public const int MAXTRANS = 10;

        public static string DataFile;
        /// <summary>
        /// Counts used transactions, not remaining ones.
        /// </summary>
        public static int CurrentTransactions = 0;

        public static int RemainingTransactions
        {
            // For example, 3 used gives 10 - 3 = 7 remaining.
            get { return MAXTRANS - CurrentTransactions; }
        }


        /// <summary>
        /// A trial expires once remaining reaches zero or less; for example, 10 used gives 0
        /// remaining and true. REG_FULL never expires.
        /// </summary>
        public static bool IsVersionExpired()
        {

            // Each comparison re-reads the registry through the getter.
            if (RegistrationType == RegType.REG_TRIAL)
            {
                if (Registration.RemainingTransactions > 0)
                    return false;

                else
                    return true;
            }
            else if (RegistrationType == RegType.REG_EXPIRED)
                return true;

            else
                return false;
        }

        public static RegType RegistrationType
        {
            get
            {
                try
                {
                    // Reads under HKEY_USERS\.DEFAULT.
                    RegistryKey regKey = Registry.Users.OpenSubKey(".DEFAULT\\Software\\CALDAVEL\\GSATM");
                    if (regKey != null)
                    {
                        // A missing value converts from null to 0 and counts as a trial; a
                        // non-numeric string throws and is wrapped below.
                        if (Convert.ToInt32(regKey.GetValue("REGISTERED")) == 1)
                        {
                            regKey.Close();
                            return RegType.REG_FULL;
                        }
                        else
                        {
                            regKey.Close();
                            return RegType.REG_TRIAL;
                        }
                    }
                    else
                    {
                        // A missing key is treated as a trial, not as an error.
                        return RegType.REG_TRIAL;
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Installation broken.  Please reinstall or contact support....", e);
                }
            }
        }

        /// <summary>
        /// Increments the used count; full registrations are never counted.
        /// </summary>
        public static void DecreaseTotalTransaction(bool persist)
        {
            try
            {
                if (RegistrationType != RegType.REG_FULL)
                {
                    CurrentTransactions++;

                    // With persist false, the new count exists only in memory until a later
                    // SaveState.
                    if (persist)
                        SaveState();
                }
            }
            catch (Exception e)

            {
                GlobalFunction.Log(string.Format("Error: {0} \n\n\n StackTrace: {1}", e.Message, e.StackTrace), LogLevelTypes.Error);
                // The failure is logged first, then surfaced as an ApplicationException with the
                // original as inner exception.
                throw new ApplicationException("An Internal error has occurred. Error Code 10009", e);
            }
        }

        public static void Initiate() 
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(DataFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                }

                // On first run, seeds the file with the encoded value of "0".
                if (!File.Exists(Registration.DataFile)) 
                {
                    FileStream f = new FileStream(DataFile, FileMode.Create, FileAccess.Write, FileShare.None);
                    string data = GlobalFunction.Encode64("0");
                    byte[] value = System.Text.Encoding.ASCII.GetBytes(data);

                    f.Write(value, 0, value.Length);
                    f.Flush();
                    f.Close();
                }

                // At most 64 bytes are read; any longer content is ignored.
                int readSize = 64;
                byte[] buffer = new byte[readSize];
                FileStream fs = new FileStream(DataFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                fs.Read(buffer, 0, readSize);
                fs.Close();

                string tmp = System.Text.Encoding.ASCII.GetString(buffer);
                // Unused buffer bytes stay zero, so trailing NULs are trimmed before decoding.
                string val = tmp.TrimEnd('\0');
                int number = 0;

                // Clamps the value into 0..MAXTRANS, so 15 becomes 10 and -2 becomes 0; data that
                // cannot be parsed resets to 0.
                if (Int32.TryParse(GlobalFunction.Decode64(val), out number))
                {
                    if (number < 0)
                        number = 0;

                    if (number > MAXTRANS)
                        number = MAXTRANS;
                        

                } 
                else
                {
                    number = 0;
                }

                Registration.CurrentTransactions = number;
            }
            catch (Exception e)
            {
                // Errors are logged rather than rethrown, so CurrentTransactions keeps its
                // previous value.
                GlobalFunction.Log(string.Format("Could not persist application transaction count to file:\n{0}\n{1}\n", e.ToString(), e.StackTrace), LogLevelTypes.Error);
            }
        }

        /// <summary>
        /// Overwrites the counter file with the encoded current count; failures are only logged.
        /// </summary>
        public static void SaveState()
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(DataFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                }

                // FileMode.Create truncates the file, so a shorter encoded count leaves no stale
                // bytes behind.
                FileStream f = new FileStream(DataFile, FileMode.Create, FileAccess.Write, FileShare.None);
                string data = GlobalFunction.Encode64(Registration.CurrentTransactions.ToString());
                byte[] value = System.Text.Encoding.ASCII.GetBytes(data);

                f.Write(value, 0, value.Length);
                f.Flush();
                f.Close();
            }
            catch (Exception e)
            {
                GlobalFunction.Log(string.Format("Could not persist application transaction count to file:\n{0}\n{1}\n", e.ToString(), e.StackTrace), LogLevelTypes.Error);
            }
        }
    }
}
