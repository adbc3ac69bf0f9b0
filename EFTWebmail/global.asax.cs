/*
 * Sets up and tears down the ASP.NET application. At start, LoadConfiguration copies appSettings
 * into the static Configuration sections and into Application state.
 * Configuration.ValidateConfiguration then reports errors, and an optional Active Directory probe
 * can add more. Any errors are stored under the "Error" key, and Application_BeginRequest then
 * sends each request to the configuration error page. Registration is initiated at start and its
 * state is saved at end, both under the application lock. Each start and end is logged together
 * with the runtime's private shutdown message and stack, which are read through reflection.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Collections.Generic;

using Caldavel.EFTAdhoc;
using Caldavel.EFTAdhoc.Common;
using Caldavel.EFTAdhoc.Client;
using Caldavel.EFTAdhoc.ActiveDirectory;
using Configuration = Caldavel.EFTAdhoc.Client.Configuration;

namespace EFTWebmail
{
    /// <summary>
    /// Handles the HttpApplication lifecycle events that ASP.NET binds to by their Application_ and
    /// Session_ method names.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Gives the current request's profile typed as DefaultProfile; the explicit cast throws
        /// InvalidCastException if the configured profile is of any other type.
        /// </summary>
        protected DefaultProfile Profile => (DefaultProfile)Context.Profile;

        /// <summary>
        /// The order of steps matters: configuration must be loaded before validation, before the
        /// AD check reads Application["UseADExtensions"], and before the log and temp folders are
        /// created from Configuration.Adhoc.
        /// </summary>
        void Application_Start(Object sender, EventArgs e)
        {
            // Must run first, because it fills Application["UseADExtensions"], which is unboxed
            // below; unboxing a missing entry would throw.
            LoadConfiguration();

            List<string> ConfigurationErrors;
            // The list returned here is appended to by the AD check below, so validation and AD
            // errors end up in one collection.
            Configuration.ValidateConfiguration(out ConfigurationErrors);

            // The direct cast to bool relies on LoadConfiguration always storing a bool under this
            // key, with false when the setting is missing or unparsable.
            if ((bool)Application["UseADExtensions"] == true)
            {

                adUser adUser = new adUser();
                // A false result means the AD section is incomplete, and that is recorded as a
                // configuration error instead of attempting a connection.
                if (adUser.LoadConfiguration())
                {
                    try
                    {
                        // A probe lookup whose result is discarded; only whether it throws
                        // matters, and any exception marks the AD connection as failed.
                        adUser.GetUserProperty("test", adUser.SenderEmailDisplayAttribute);
                    }
                    catch(Exception ex)
                    {
                        ConfigurationErrors.Add( "Connection to ActiveDirectory has fail.");
                        // The full exception source and message go only to the log at Verbose
                        // level, while the shorter text goes into the error list that the error
                        // page receives.
                        GlobalFunction.Log( string.Format("Connection to ActiveDirectory has fail. System.Runtime.InteropServices.COMException was unhandled by user code  Source: {0} \n\r Message:{1} ", ex.Source, ex.Message), LogLevelTypes.Verbose);
                    }
                }
                else
                {
                    ConfigurationErrors.Add( " Path, SearchFilter, Attributes or SenderEmailDisplayAttribute of the ActiveConfiguration section is missing or is Empty");
                }
            }

            // "Error" is added only when something failed, so Application_BeginRequest can use a
            // null check to decide whether to redirect.
            if (ConfigurationErrors.Count > 0)
            {
                Application.Add("Error", ConfigurationErrors);
            }

            // Registration is initiated only when the registration type is not REG_FULL. The lock
            // serializes this with other writers of application state.
            if (Registration.RegistrationType !=  Registration.RegType.REG_FULL) {

                Application.Lock();
                Registration.Initiate(); // registration
                Application.UnLock();
            }

            // The log folder is created only when log files are enabled; CreateDirectory also
            // creates any missing parent folders.
            if (Configuration.Adhoc.UseLogFiles )
            {
                if (!System.IO.Directory.Exists(Configuration.Adhoc.LogPath))
                {
                    System.IO.Directory.CreateDirectory(Configuration.Adhoc.LogPath);
                }
            }

            // if temp folder does not exist than create it
            if (!System.IO.Directory.Exists(Configuration.Adhoc.TempFolder))
            {
                // The temp folder comes either from the TempFolder setting or from ~/Temp, as
                // chosen in LoadConfiguration.
                System.IO.Directory.CreateDirectory(Configuration.Adhoc.TempFolder);
            }

            // log event
            string shutDownMessage;
            // _theRuntime is a  static field in .Net Framework 4.x
            // Runtimes without the private field (Mono) take the "Could not get HttpRuntime" branch.
            HttpRuntime runtime = null;
            // GetField on a static field takes a null target. Only MissingFieldException is
            // caught, so any other reflection failure propagates out of Application_Start.
            try { runtime = (HttpRuntime)typeof(HttpRuntime).InvokeMember("_theRuntime",
             System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.GetField,
            null, null, null); }
            catch (MissingFieldException) { }

            // A null runtime can come from the caught exception or from the field holding null,
            // and both cases fall back to a fixed message.
            if (runtime == null)
            {
                shutDownMessage = "Could not get HttpRuntime, but application_start is happening.\n";
            }
            else
            {
                // _shutDownMessage and _shutDownStack are instance fields, so the runtime object
                // found above is passed as the target.
                var runtimeShutDownMessage = (string)runtime.GetType().InvokeMember(
                   "_shutDownMessage",
                   System.Reflection.BindingFlags.NonPublic
                   | System.Reflection.BindingFlags.Instance
                   | System.Reflection.BindingFlags.GetField,
                   null, runtime, null);

                var shutDownStack = (string)runtime.GetType().InvokeMember(
                    "_shutDownStack",
                    System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.GetField,
                    null, runtime, null);

                // Both values are formatted into one record, and either may be null, which
                // String.Format renders as empty text.
                shutDownMessage = String.Format("\nApplication_Start() has been called\n_shutDownMessage={0}\r\n\r\n_shutDownStack={1}\n",
                    runtimeShutDownMessage,
                    shutDownStack);
            }

            // The start record is written at Verbose level, while the stop record in
            // Application_End is written at Error level.
            GlobalFunction.Log(shutDownMessage, LogLevelTypes.Verbose);

        }

        /// <summary>
        /// Saves registration state under the application lock first, then logs the end of the
        /// application with the same reflection steps as Application_Start.
        /// </summary>
        void Application_End(Object sender, EventArgs e)
        {
            Application.Lock();
            Registration.SaveState();
            Application.UnLock();

            string shutDownMessage;
            // _theRuntime is a  static field in .Net Framework 4.x
            // Runtimes without the private field (Mono) take the "Could not get HttpRuntime" branch.
            HttpRuntime runtime = null;
            // As in Application_Start, only a missing field is tolerated here; other reflection
            // errors escape Application_End.
            try { runtime = (HttpRuntime)typeof(HttpRuntime).InvokeMember("_theRuntime",
             System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.GetField,
            null, null, null); }
            catch (MissingFieldException) { }

            if (runtime == null)
            {
                shutDownMessage = "Could not get HttpRuntime, but application_end is happening.\n";
            }
            else
            {
                var runtimeShutDownMessage = (string)runtime.GetType().InvokeMember(
                   "_shutDownMessage",
                   System.Reflection.BindingFlags.NonPublic
                   | System.Reflection.BindingFlags.Instance
                   | System.Reflection.BindingFlags.GetField,
                   null, runtime, null);

                var shutDownStack = (string)runtime.GetType().InvokeMember(
                    "_shutDownStack",
                    System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.GetField,
                    null, runtime, null);

                // The message text differs from the start record only in naming Application_End.
                shutDownMessage = String.Format("\nApplication_End() has been called\n_shutDownMessage={0}\r\n\r\n_shutDownStack={1}\n",
                    runtimeShutDownMessage,
                    shutDownStack);
            }

            // Written at Error level, unlike the start record.
            GlobalFunction.Log(shutDownMessage, LogLevelTypes.Error);

        }

        /// <summary>
        /// Left empty, so unhandled errors get no application-level handling here.
        /// </summary>
        void Application_Error(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Left empty; nothing is set up per session.
        /// </summary>
        void Session_Start(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs for each incoming request, so a configuration error found at start blocks every
        /// page for the life of the application.
        /// </summary>
        void Application_BeginRequest(Object sender, EventArgs e)
        {
            // chek if exist configuration error
            if (Application["Error"] != null)
            {
                // The true argument keeps the query string and form collections for the target
                // page. Server.Transfer ends the current request, so no further handling of the
                // original page happens.
                Server.Transfer( "~/ConfigurationError.aspx", true);
            }
        }

        /// <summary>
        /// Left empty; nothing is cleaned up per session.
        /// </summary>
        void Session_End(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every setting follows the same pattern: read from appSettings, parse or test for empty,
        /// and fall back to a default. A missing key reads as null, which fails every TryParse and
        /// every IsNullOrEmpty test. The method ends by setting Registration.DataFile, which
        /// Application_Start needs before Registration.Initiate.
        /// </summary>
        private void LoadConfiguration()
        {
            // Client configuration settings
            short ShortSettingRead = 0;
            // Each local keeps its initial value only until its TryParse overwrites it; the
            // explicit fallback assignments below set the value that actually applies.
            bool UseSmartEmailTextBoxesRead = false;
            bool UseADExtensionsRead = false;
            bool LockFromFieldRead = false;
            bool ADSetFromFieldWithEmailRead = false;
            // "*" stays as the group list when AD-AuthorizedGroupListName is missing or empty.
            string AuthorizedGroupListNameRead = "*";
            int CacheExpirationEFTUsersContainerRead = 0;

            // EFTServerRemoteAdministration
            Configuration.EFTServerRemoteAdministration.Server = ConfigurationManager.AppSettings["EFTServerIPAddress"];

            // A missing or non-numeric port is stored as 0.
            if (!int.TryParse(ConfigurationManager.AppSettings["EFTServerPort"], out Configuration.EFTServerRemoteAdministration.Port))
                Configuration.EFTServerRemoteAdministration.Port = 0;

            Configuration.EFTServerRemoteAdministration.AdminUsername = ConfigurationManager.AppSettings["EFTAdminUsername"];
            Configuration.EFTServerRemoteAdministration.AdminPassword = ConfigurationManager.AppSettings["EFTAdminPassword"];

            Configuration.Adhoc.SiteName = ConfigurationManager.AppSettings["EFTSite"];
            Configuration.Adhoc.SettingsLevel = ConfigurationManager.AppSettings["SettingsLevel"];
            
            // -1 marks a missing or unusable value. For example, "30" gives 30, while "abc" or
            // "40000" (outside the short range) give -1.
            if (!short.TryParse(ConfigurationManager.AppSettings["Expirydays"], out Configuration.Adhoc.Expirydays))
                Configuration.Adhoc.Expirydays = -1;

            // set default permission mask
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultPermissionMask"]))
            {
                // The same fallback mask is used whether the setting is missing or fails
                // TryParsePermissionMask.
                if (!Configuration.TryParsePermissionMask(ConfigurationManager.AppSettings["DefaultPermissionMask"], out Configuration.Adhoc.DefaultPermissionMask))
                {
                    Configuration.Adhoc.DefaultPermissionMask = "01000000100";
                }
            }
            else
            {
                Configuration.Adhoc.DefaultPermissionMask = "01000000100";
            }

            // set upload permission mask
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UploadPermissionMask"]))
            {
                // The upload mask has its own fallback string, used whether the setting is missing
                // or invalid.
                if (!Configuration.TryParsePermissionMask(ConfigurationManager.AppSettings["UploadPermissionMask"], out Configuration.Adhoc.UploadPermissionMask))
                {
                    Configuration.Adhoc.UploadPermissionMask = "11100000100";
                }
            }
            else
            {
                Configuration.Adhoc.UploadPermissionMask = "11100000100";
            }

            // set permission operator
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["PermissionOperator"]))
            {
                // IsDefined with a string matches member names exactly and is case-sensitive. For
                // example, "or" or "1" is not a defined name, so both fall back to OR.
                if (Enum.IsDefined(typeof(PermissionOperatorTypes), ConfigurationManager.AppSettings["PermissionOperator"]))
                {
                    Configuration.Adhoc.PermissionOperator = (PermissionOperatorTypes)Enum.Parse(typeof(PermissionOperatorTypes), ConfigurationManager.AppSettings["PermissionOperator"]);
                }
                else
                {
                    Configuration.Adhoc.PermissionOperator = PermissionOperatorTypes.OR;
                }
            }
            else
            {
                Configuration.Adhoc.PermissionOperator = PermissionOperatorTypes.OR;
            }

            // set temmp username length
            if (!short.TryParse(ConfigurationManager.AppSettings["TempUserNameLength"], out Configuration.Adhoc.TempUserNameLength))
                Configuration.Adhoc.TempUserNameLength = 10;

            // bool.TryParse accepts "true" or "false" in any letter case; anything else, including
            // a missing key, turns log files on.
            if (!bool.TryParse(ConfigurationManager.AppSettings["UseLogFiles"], out Configuration.Adhoc.UseLogFiles))
                Configuration.Adhoc.UseLogFiles = true;

            // Stored as read, with no default, and Application_Start creates this folder when log
            // files are on.
            Configuration.Adhoc.LogPath = ConfigurationManager.AppSettings["LogPath"];

            // ShortSettingRead is reused as a scratch value for every short-coded enum below. The cast
            // is not range-checked, so any short that parses is accepted, even one that is not a
            // defined member.
            if (short.TryParse(ConfigurationManager.AppSettings["LogLevel"], out ShortSettingRead))
            {
                // For example, LogLevel "5" is stored as (LogLevelTypes)5 whether or not that
                // member exists. A value that does not parse gives Error.
                Configuration.Adhoc.LogLevel = (LogLevelTypes)ShortSettingRead;
            }
            else
            {
                Configuration.Adhoc.LogLevel = LogLevelTypes.Error;
            }

            // An empty or missing TempFolder falls back to the Temp folder under the application
            // root.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TempFolder"]))
            {
                Configuration.Adhoc.TempFolder = ConfigurationManager.AppSettings["TempFolder"];
            }
            else
            {
                // if setting empty than use default 
                Configuration.Adhoc.TempFolder = Server.MapPath("~/Temp");
            }

            Configuration.Adhoc.UploadEFTServer = ConfigurationManager.AppSettings["UploadEFTServerAddress"];

            // The short is cast without a range check, as with LogLevel; only a value that does
            // not parse gives SFTP2.
            if (short.TryParse(ConfigurationManager.AppSettings["UploadProtocol"], out ShortSettingRead))
            {
                Configuration.Adhoc.UploadProtocol = (ProtocolTypes)ShortSettingRead;
            }
            else
            {
                Configuration.Adhoc.UploadProtocol = ProtocolTypes.SFTP2;
            }

            // A missing or non-numeric upload port gives 0.
            if (!int.TryParse(ConfigurationManager.AppSettings["UploadPort"], out Configuration.Adhoc.UploadPort))
                Configuration.Adhoc.UploadPort = 0;

            // Filtering domains
            if (!bool.TryParse(ConfigurationManager.AppSettings["EnableEmailFiltering"], out Configuration.Adhoc.EnableEmailFiltering))
                Configuration.Adhoc.EnableEmailFiltering = false;

            // The domain lists are normalized to "" rather than null when unset, and the same
            // holds for SystemEmail below.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["WhiteListDestinationDomain"]))
                Configuration.Adhoc.WhiteListDestinationDomain = ConfigurationManager.AppSettings["WhiteListDestinationDomain"];
            else
                Configuration.Adhoc.WhiteListDestinationDomain = "";

            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["BlackListDestinationDomain"]))
                Configuration.Adhoc.BlackListDestinationDomain = ConfigurationManager.AppSettings["BlackListDestinationDomain"];
            else
                Configuration.Adhoc.BlackListDestinationDomain = "";

            // Unchecked cast as above; a value that does not parse selects sending username and
            // password in one email to the recipient.
            if (short.TryParse(ConfigurationManager.AppSettings["EmailBehavior"], out ShortSettingRead))
            {
                Configuration.Adhoc.EmailBehavior = (EmailBehaviorTypes)ShortSettingRead;
            }
            else
            {
                Configuration.Adhoc.EmailBehavior = EmailBehaviorTypes.UsernameAndPasswordInOneEmailToRecipient;
            }

            // A missing or non-numeric offset gives 0.
            if (!int.TryParse(ConfigurationManager.AppSettings["PasswordEmailOffset"], out Configuration.Adhoc.PasswordEmailOffset))
                Configuration.Adhoc.PasswordEmailOffset = 0;

            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["SystemEmail"]))
            {
                Configuration.Adhoc.SystemEmail = ConfigurationManager.AppSettings["SystemEmail"];
            }
            else
            {
                Configuration.Adhoc.SystemEmail = "";
            }

            // MailContent
            Configuration.MailContent.URLPattern = ConfigurationManager.AppSettings["URLPattern"];
            // Unchecked cast; a value that does not parse gives HTML.
            if (short.TryParse(ConfigurationManager.AppSettings["EmailTemplateFormat"], out ShortSettingRead))
            {
                Configuration.MailContent.EmailTemplateFormat = (EmailTemplateTypes)ShortSettingRead;
            }
            else
            {
                Configuration.MailContent.EmailTemplateFormat = EmailTemplateTypes.HTML;
            }
            // HTML
            Configuration.MailContent.UsernamePasswordTemplate = ConfigurationManager.AppSettings["UsernamePasswordTemplate"];
            Configuration.MailContent.SingleClickAuthMessageTemplate = ConfigurationManager.AppSettings["SingleClickAuthMessageTemplate"];
            Configuration.MailContent.UsernameMessageTemplate = ConfigurationManager.AppSettings["UsernameMessageTemplate"];
            Configuration.MailContent.PasswordMessageTemplate = ConfigurationManager.AppSettings["PasswordMessageTemplate"];
            Configuration.MailContent.UploadNotificationTemplate = ConfigurationManager.AppSettings["UploadNotificationTemplate"];

            // PlainText
            Configuration.MailContent.UsernamePasswordTemplateTextPlain = ConfigurationManager.AppSettings["UsernamePasswordTemplateTextPlain"];
            Configuration.MailContent.SingleClickAuthMessageTemplateTextPlain = ConfigurationManager.AppSettings["SingleClickAuthMessageTemplateTextPlain"];
            Configuration.MailContent.UsernameMessageTemplateTextPlain = ConfigurationManager.AppSettings["UsernameMessageTemplateTextPlain"];
            Configuration.MailContent.PasswordMessageTemplateTextPlain = ConfigurationManager.AppSettings["PasswordMessageTemplateTextPlain"];
            Configuration.MailContent.UploadNotificationTemplateTextPlain = ConfigurationManager.AppSettings["UploadNotificationTemplateTextPlain"];

            // Logo
            if (!bool.TryParse(ConfigurationManager.AppSettings["RemoveImageLogoAttachment"], out Configuration.MailContent.RemoveImageLogoAttachment))
                Configuration.MailContent.RemoveImageLogoAttachment = false;

            // This must come after the RemoveImageLogoAttachment parse, because an empty file name
            // forces removal to true whatever that setting said.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ImageLogoFileName"]))
            {
                Configuration.MailContent.ImageLogoFileName = ConfigurationManager.AppSettings["ImageLogoFileName"];
            }
            else
            {
                Configuration.MailContent.ImageLogoFileName = "";
                Configuration.MailContent.RemoveImageLogoAttachment = true;
            }

            // SMTP
            Configuration.SMTP.Server = ConfigurationManager.AppSettings["SMTPServer"];
            Configuration.SMTP.Domain = ConfigurationManager.AppSettings["SMTPDomain"];

            // A missing or non-numeric SMTP port gives 0.
            if (!int.TryParse(ConfigurationManager.AppSettings["SMTPServerPort"], out Configuration.SMTP.Port))
                Configuration.SMTP.Port = 0;

            // Unchecked cast; a value that does not parse gives BasicDigest.
            if (short.TryParse(ConfigurationManager.AppSettings["SMTPAuthenticate"], out ShortSettingRead))
            {
                Configuration.SMTP.AuthenticateMethod = (SMTPAuthenticateTypes)ShortSettingRead;
            }
            else
            {
                Configuration.SMTP.AuthenticateMethod = SMTPAuthenticateTypes.BasicDigest;
            }

            Configuration.SMTP.SendUserName = ConfigurationManager.AppSettings["SendUserName"];
            Configuration.SMTP.SendPassword = ConfigurationManager.AppSettings["SendPassword"];

            // SmartEmailTextBoxesRead
            if (!bool.TryParse(ConfigurationManager.AppSettings["UseSmartEmailTextBoxes"], out UseSmartEmailTextBoxesRead))
            {
                UseSmartEmailTextBoxesRead = false;
            }

            // Each Application value is removed before it is added again, so the key maps only to
            // the value just read, even if this method runs more than once.
            if (Application["UseSmartEmailTextBoxes"] != null)
                Application.Remove("UseSmartEmailTextBoxes");
            Application.Add("UseSmartEmailTextBoxes", UseSmartEmailTextBoxesRead);

            /// UseADExtensionsRead
            if (!bool.TryParse(ConfigurationManager.AppSettings["UseADExtensions"], out UseADExtensionsRead))
            {
                UseADExtensionsRead = false;
            }

            if (Application["UseADExtensions"] != null)
                Application.Remove("UseADExtensions");
            // Stored as a boxed bool, which Application_Start unboxes right after this method
            // returns.
            Application.Add("UseADExtensions", UseADExtensionsRead);


            /// LockFromFieldRead
            if (!bool.TryParse(ConfigurationManager.AppSettings["LockFromField"], out LockFromFieldRead))
            {
                LockFromFieldRead = false;
            }

            if (Application["LockFromField"] != null)
                Application.Remove("LockFromField");
            Application.Add("LockFromField", LockFromFieldRead);

            // ADSetFromFieldWithEmailRead
            if (!bool.TryParse(ConfigurationManager.AppSettings["AD-SetFromFieldWithEmail"], out ADSetFromFieldWithEmailRead))
            {
                ADSetFromFieldWithEmailRead = false;
            }

            if (Application["AD-SetFromFieldWithEmail"] != null)
                Application.Remove("AD-SetFromFieldWithEmail");
            // The application key keeps the hyphenated setting name "AD-SetFromFieldWithEmail".
            Application.Add("AD-SetFromFieldWithEmail", ADSetFromFieldWithEmailRead);

            /// AuthorizedGroupListNameRead
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["AD-AuthorizedGroupListName"]))
            {
                AuthorizedGroupListNameRead = ConfigurationManager.AppSettings["AD-AuthorizedGroupListName"];
            }

            if (Application["AD-AuthorizedGroupListName"] != null)
                Application.Remove("AD-AuthorizedGroupListName");
            // Holds either the configured group list name or "*".
            Application.Add("AD-AuthorizedGroupListName", AuthorizedGroupListNameRead);


            // cache configuration 
            if (!int.TryParse(ConfigurationManager.AppSettings["CacheDurationnEFTUsersMins"], out CacheExpirationEFTUsersContainerRead))
                CacheExpirationEFTUsersContainerRead = 0;

            if (Application["CacheExpirationEFTUsersContainer"] != null)
                Application.Remove("CacheExpirationEFTUsersContainer");
            // Removed and added again like the other Application values, and it always holds an
            // int.
            Application.Add("CacheExpirationEFTUsersContainer", CacheExpirationEFTUsersContainerRead);

            // registration
            Registration.DataFile = Server.MapPath("temp/data.dll");
        }
    }
}
