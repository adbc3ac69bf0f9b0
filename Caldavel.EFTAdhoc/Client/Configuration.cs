/*
 * Holds the application's settings as static fields grouped in nested structs and checks them
 * before they are used. ValidateConfiguration reads those fields, collects every problem in one
 * list instead of stopping at the first, creates the temp and log folders when they are missing,
 * and then lets EFTAdhoc.TryConnect work on the same list. It returns true only when the list is
 * still empty. Because the fields are static, one set of values is shared across the process, and
 * validation checks whatever has been assigned so far. The permission helpers work on 11-character
 * masks of '1' and '0' and read single positions, alone or combined across two masks.
 */
using System;
using System.Collections.Generic;
using Caldavel.EFTAdhoc.Client;
using Caldavel.EFTAdhoc.Common;
using System.IO;

namespace Caldavel.EFTAdhoc.Client
{
    /// <summary>
    /// Used only for its static members; an instance carries no data, since every field here is
    /// static.
    /// </summary>
    public struct Configuration
    {
        /// <summary>
        /// This function validates if the important settings are in place. If there are
        /// errors then all of then will be returned in the errorMessage : string variable
        /// </summary>
        /// <param name="errorMessage">list of errors</param>

        public static bool ValidateConfiguration(out List<string> errorMessage)
        {
            // The list is always created, so callers get a non-null list even when validation
            // passes.
            errorMessage = new List<string>();

            //EFT Server Administration Interface Settings
            if (string.IsNullOrEmpty(Configuration.EFTServerRemoteAdministration.Server))
                errorMessage.Add("The EFTServerRemoteAdministration.Server setting cannot be null or empty.");
            // Zero is the default of an unassigned static int, so this catches a port that was
            // never set.
            if (Configuration.EFTServerRemoteAdministration.Port == 0)
                errorMessage.Add("The EFTServerRemoteAdministration.Port setting cannot be 0.");
            if (string.IsNullOrEmpty(Configuration.EFTServerRemoteAdministration.AdminUsername))
                errorMessage.Add("The EFTServerRemoteAdministration.AdminUsername setting cannot be null or empty.");
            if (string.IsNullOrEmpty(Configuration.EFTServerRemoteAdministration.AdminPassword))
                errorMessage.Add("The EFTServerRemoteAdministration.AdminPassword setting cannot be null or empty.");

            //Adhoc Settings
            if (string.IsNullOrEmpty(Configuration.Adhoc.SiteName))
                errorMessage.Add("The Adhoc.SiteName setting cannot be null or empty.");
            if (string.IsNullOrEmpty(Configuration.Adhoc.SettingsLevel))
                errorMessage.Add("The Adhoc.SettingsLevel setting cannot be null or empty.");
            if (string.IsNullOrEmpty(Configuration.Adhoc.TempFolder))
                errorMessage.Add("The Adhoc.TempFolder setting cannot be null or empty.");
            if (string.IsNullOrEmpty(Configuration.Adhoc.UploadEFTServer))
                errorMessage.Add("The Adhoc.UploadEFTServer setting cannot be null or empty.");
            if (string.IsNullOrEmpty(Configuration.Adhoc.SystemEmail))
                errorMessage.Add("The Adhoc.SystemEmail setting cannot be null or empty.");
            else
            {
                // The address format is checked only when a value is present, so an empty address
                // gives one message instead of two.
                if (!GlobalFunction.IsEmail(Configuration.Adhoc.SystemEmail))
                    errorMessage.Add("The Adhoc.SystemEmail setting is not a valid email address.");
            }

            //Mail Content Settings
            if (string.IsNullOrEmpty(Configuration.MailContent.URLPattern))
                errorMessage.Add("The MailContent.URLPattern setting cannot be null or empty.");

            //SMTP Settings
            if (string.IsNullOrEmpty(Configuration.SMTP.Server))
                errorMessage.Add("The SMTP.Server setting cannot be null or empty.");
            if (Configuration.SMTP.Port == 0)
                errorMessage.Add("The SMTP.Port setting cannot be 0.");

            // -1 is the lowest accepted value; the other checks here leave values of -1 and above
            // alone.
            if (Configuration.Adhoc.Expirydays < -1)
                errorMessage.Add("The Adhoc.Expirydays setting cannot be less than -1.");
            // An unassigned Int16 defaults to 0, so a length that was never set fails this check.
            if (Configuration.Adhoc.TempUserNameLength < 10)
                errorMessage.Add("The Adhoc.TempUserNameLength setting cannot be less than 10.");
            // When TempFolder is null or empty, Directory.Exists returns false and CreateDirectory
            // throws, so that case adds a second message next to the earlier empty-setting one.
            if (!Directory.Exists(Configuration.Adhoc.TempFolder))
            {
                try
                {
                    Directory.CreateDirectory(Configuration.Adhoc.TempFolder);
                }
                catch (Exception ex)
                {
                    errorMessage.Add(string.Format("The Adhoc.TempFolder cannot be created in {0}. Exception.Message {1}", Configuration.Adhoc.TempFolder, ex.Message));
                }
            }
            // LogPath is checked, and created if needed, only when log files are switched on.
            if (Configuration.Adhoc.UseLogFiles)
            {
                if (!string.IsNullOrEmpty(Configuration.Adhoc.LogPath))
                {
                    if (!Directory.Exists(Configuration.Adhoc.LogPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(Configuration.Adhoc.LogPath);
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Add(string.Format("The Adhoc.LogPath cannot be created in {0}. Exception.Message {1}", Configuration.Adhoc.LogPath, ex.Message));
                        }
                    }
                }
                else
                {
                    errorMessage.Add("The Adhoc.LogPath cannot be null or empty when Adhoc.UseLogFiles is true.");
                }
            }

            // FILECOPY is the one upload protocol that does not need a port of 1 or more.
            if (Configuration.Adhoc.UploadProtocol != ProtocolTypes.FILECOPY && Configuration.Adhoc.UploadPort < 1)
            {
                errorMessage.Add("The Adhoc.UploadPort setting cannot be less than 1 when Adhoc.ProtocolTypes is not FILECOPY.");
            }
            // The filtering lists may be empty strings; only null is rejected, and only while
            // filtering is enabled.
            if (Configuration.Adhoc.EnableEmailFiltering)
            {
                if (null == Configuration.Adhoc.WhiteListDestinationDomain)
                    errorMessage.Add("The Adhoc.WhiteListDestinationDomain setting cannot be null when Adhoc.EnableEmailFiltering is true.");
                if (null == Configuration.Adhoc.BlackListDestinationDomain)
                    errorMessage.Add("The Adhoc.BlackListDestinationDomain setting cannot be null when Adhoc.EnableEmailFiltering is true.");
            }
            // A logo file name is needed only while the logo attachment is kept.
            if (!Configuration.MailContent.RemoveImageLogoAttachment && string.IsNullOrEmpty(Configuration.MailContent.ImageLogoFileName))
            {
                errorMessage.Add("The MailContent.ImageLogoFileName setting cannot be null or empty when MailContent.RemoveImageLogoAttachment is false.");
            }
            //SMTP Username and Password should be present if BasicDigest AuthenticateMethod is chosen
            if (Configuration.SMTP.AuthenticateMethod == SMTPAuthenticateTypes.BasicDigest)
            {
                if (string.IsNullOrEmpty(Configuration.SMTP.SendUserName))
                    errorMessage.Add("The SMTP.SendUserName setting cannot be null or empty. when SMTP.AuthenticateMethod is BasicDigest");
                if (string.IsNullOrEmpty(Configuration.SMTP.SendPassword))
                    errorMessage.Add("The SMTP.SendPassword setting cannot be null or empty. when SMTP.AuthenticateMethod is BasicDigest");
            }

            //SMTP Username, Password and Domain should be present if NTLMChallenge AuthenticateMethod is chosen
            if (Configuration.SMTP.AuthenticateMethod == SMTPAuthenticateTypes.NTLMChallenge)
            {
                if (string.IsNullOrEmpty(Configuration.SMTP.SendUserName))
                    errorMessage.Add("The SMTP.SendUserName setting cannot be null or empty. when SMTP.AuthenticateMethod is NTLMChallenge");
                if (string.IsNullOrEmpty(Configuration.SMTP.SendPassword))
                    errorMessage.Add("The SMTP.SendPassword setting cannot be null or empty. when SMTP.AuthenticateMethod is NTLMChallenge");
                if (string.IsNullOrEmpty(Configuration.SMTP.Domain))
                    errorMessage.Add("The SMTP.Domain setting cannot be null or empty. when SMTP.AuthenticateMethod is NTLMChallenge");
            }

            // TryConnect runs even when earlier checks have failed. It gets the list by ref, so
            // whatever it leaves in the list counts toward the result.
            EFTAdhoc eftAdhoc = new EFTAdhoc();
            eftAdhoc.TryConnect(ref errorMessage);
            if (errorMessage.Count > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Adhoc Settings
        /// </summary>
        public struct Adhoc
        {
            public static string SiteName;
            public static string SettingsLevel;
            public static Int16 Expirydays;
            public static Int16 TempUserNameLength;
            public static string TempFolder;
            public static bool UseLogFiles;
            public static string LogPath;
            public static LogLevelTypes LogLevel;
            public static string UploadEFTServer;
            public static int UploadPort;
            public static ProtocolTypes UploadProtocol;
            public static bool EnableEmailFiltering;
            public static string WhiteListDestinationDomain;
            public static string BlackListDestinationDomain;
            public static EmailBehaviorTypes EmailBehavior;
            public static int PasswordEmailOffset;
            public static string SystemEmail;
            public static string DefaultPermissionMask;
            public static string UploadPermissionMask;
            public static PermissionOperatorTypes PermissionOperator;
        }

        /// <summary>
        /// EFT Server Remote Administration Interface Settings
        /// </summary>
        public struct EFTServerRemoteAdministration
        {
            public static string Server;
            public static int Port;
            public static string AdminUsername;
            public static string AdminPassword;
        }

        /// <summary>
        /// Mail Content Settings
        /// </summary>
        public struct MailContent
        {
            public static EmailTemplateTypes EmailTemplateFormat;
            public static string UsernamePasswordTemplate;
            public static string SingleClickAuthMessageTemplate;
            public static string UsernameMessageTemplate;
            public static string PasswordMessageTemplate;
            public static string UploadNotificationTemplate;
            public static string UsernamePasswordTemplateTextPlain;
            public static string SingleClickAuthMessageTemplateTextPlain;
            public static string UsernameMessageTemplateTextPlain;
            public static string PasswordMessageTemplateTextPlain;
            public static string UploadNotificationTemplateTextPlain;
            public static string ImageLogoFileName;
            public static bool RemoveImageLogoAttachment;
            public static string URLPattern;
        }

        /// <summary>
        /// SMTP Settings
        /// </summary>
        public struct SMTP
        {
            public static string Server;
            public static int Port;
            public static SMTPAuthenticateTypes AuthenticateMethod;
            public static string SendUserName;
            public static string SendPassword;
            public static string Domain;
        }

        /// <summary>
        /// result is set to eleven '0' characters before any check, so a failed parse still gives a
        /// mask of the expected length. The input must be exactly 11 characters, each 'x', 'X' or
        /// '-'; for example "xx-x-------" becomes "11010000000".
        /// </summary>
        public static bool TryParsePermissionMask(string s, out string result)
        {
            result = "00000000000";
            if (11 != s.Length) 
                return false;
            
            // Inside the switch, continue moves the foreach on to the next character, so valid
            // characters pass and the first other character returns false.
            foreach (char c in s)
            {
                switch (c)
                {
                    case '-':
                        continue;
                    case 'x':
                        continue;
                    case 'X':
                        continue;
                    default:
                        return false;
                }
            }
            // Replacement happens only after every character has passed, so result changes only on
            // success.
            s = s.Replace('x', '1');
            s = s.Replace('X', '1');
            result = s.Replace('-', '0');
            return true;
        }

        public static bool CompareMasks(string permissionMask, string permissionMask2, PermissionOperatorTypes PermissionOperator)
        {
            return false;
        }

        /// <summary>
        /// The PermissionsTypes value is used as the character index. Only '1' counts as on, so a
        /// raw 'x' mask reads as off and needs TryParsePermissionMask first, and an index past 10
        /// throws on an 11-character mask.
        /// </summary>
        public static bool isOn(ref string mask, PermissionsTypes permission)
        {
            return mask[(int)permission] == '1';
        }

        /// <summary>
        /// Combines the same position of both masks. With '1' in the first mask and '0' in the
        /// second, OR gives true, AND false, XOR true, NOR false and NAND true; an operator value
        /// not handled here gives false.
        /// </summary>
        public static bool isOn(ref string mask, ref string mask2, PermissionOperatorTypes PermissionOperator, PermissionsTypes permission)
        {
            bool isTrue = false;

            bool mask1permissionValue = isOn(ref mask, permission);
            bool mask2permissionValue = isOn(ref mask2, permission);
            switch (PermissionOperator)
            {
                case PermissionOperatorTypes.OR:
                    isTrue = mask1permissionValue || mask2permissionValue;
                    break;
                case PermissionOperatorTypes.AND:
                    isTrue = mask1permissionValue && mask2permissionValue;
                    break;
                case PermissionOperatorTypes.XOR:
                    isTrue = mask1permissionValue ^ mask2permissionValue;
                    break;
                case PermissionOperatorTypes.NOR:
                    isTrue = !(mask1permissionValue || mask2permissionValue);
                    break;
                case PermissionOperatorTypes.NAND:
                    isTrue = !(mask1permissionValue && mask2permissionValue);
                    break;
                default:
                    break;
            }

            return isTrue;
        }
    }
}
