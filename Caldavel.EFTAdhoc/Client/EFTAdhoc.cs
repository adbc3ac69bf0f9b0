/*
 * Turns a web form submission into an ad hoc file delivery on an EFT server: it logs in through
 * COM, finds the configured site, creates a temporary user, places the posted files in that user's
 * home folder and emails access details built from templates. Callers fill the public fields, may
 * call validate, then call send, which runs the private steps in a fixed order. Files arrive
 * either by saving straight into the user's physical home path or by staging them in a local temp
 * folder and uploading them under the temporary credentials. The temporary-file dictionary, the
 * permission object and the temporary credential fields carry state between steps.
 */
using System;
using System.Collections.Generic;
using Caldavel.EFTAdhoc.Common;
using System.IO;
using System.Net;
using System.Collections;
using System.Diagnostics;
using System.Web;

using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace Caldavel.EFTAdhoc.Client
{
    /// <summary>
    /// Keeps per-request state in instance fields: the public fields are inputs read by validate
    /// and send, and the private fields pass results between the steps of send, so those steps only
    /// work when run in the order send uses.
    /// </summary>
    public class EFTAdhoc{
        #region Private Type
        //Contains EFT Server and EFT Site objects
        private struct EFTSERVERINFO
        {
            /// <summary>
            /// Administrative connection opened by connectToEFTServer; send closes it and releases
            /// the COM reference in its finally block.
            /// </summary>
            public SFTPCOMINTERFACELib.CIServer oServer;
            /// <summary>
            /// Site whose name matched Configuration.Adhoc.SiteName without regard to case; every
            /// user, permission and settings-level call goes through it.
            /// </summary>
            public SFTPCOMINTERFACELib.ICISite oSite;
        }
        /// <summary>
        /// Result of validate, which returns the first failing check; Ok means every check passed.
        /// Both disk-space codes come from the same test on the temp folder's drive, and the upload
        /// protocol decides which of the two is returned.
        /// </summary>
        public enum EFTAdhocValidationStatus
        {
            Ok = 0,
            Error_FromIsEmpty = 1,
            Error_ToIsEmpty = 2,
            Error_FilesNull = 3,
            Error_ImageLogoPathEmpty = 4,
            Error_FromIsInvalid = 5,
            Error_ToIsInvalid = 6,
            Error_CcIsInvalid = 7,
            Error_BccIsInvalid = 8,
            Error_FromContainsRestrictedDomains = 9,
            Error_ToContainsRestrictedDomains = 10,
            Error_CcContainsRestrictedDomains = 11,
            Error_BccContainsRestrictedDomains = 12,
            Error_NotEnoughSpaceonTemp = 13,
            Error_NotEnoughSpaceonFileServer = 14,
        }
        /// <summary>
        /// Carries account details: send fills the name, password and home folder of the temporary
        /// user, while GetUsers fills the name, FullName and Email of existing users.
        /// </summary>
        public struct EFTUSERINFO
        {
            public string strUserName;
            public string strPassword;
            public string strHomeFolder;
            public string FullName;
            public string Email;
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Maps a key to the file holding one payload file. In the staging path the key is the
        /// posted file's client FileName and the value the GUID-named temp copy; in the file-copy
        /// path the key is the target name and the value the file in the user's home folder. Email
        /// file lists, uploads, cleanup and auditing all read it.
        /// </summary>
        private Dictionary<string, System.IO.FileInfo> m_arLocalTemporaryUploadedFiles = new Dictionary<string, System.IO.FileInfo>();
        /// <summary>
        /// Template engine and mailer used by sendEmailNotifications; its MailValues table is
        /// replaced on each call.
        /// </summary>
        private MailHelper mailhlp = new MailHelper();
        /// <summary>
        /// Permission record made by createTemporaryUser on the user's home folder and reused by
        /// finalizeTemporaryUserInformation, which rewrites its flags; finalize therefore must run
        /// after createTemporaryUser.
        /// </summary>
        private SFTPCOMINTERFACELib.Permission m_perm;
        private Hashtable UrlTable = new Hashtable();

        /// <summary>
        /// Sum of posted file sizes, set at the start of send by CalculateFilesSize and compared by
        /// validate with the free space on the temp folder's drive.
        /// </summary>
        private long fileTotalSize = 0;
        #endregion
        #region Public Fields
        /// <summary>
        /// CC email address.  Must be set BEFORE the call to validate or send.  
        /// This field is optional, value may be a blank string.
        /// </summary>
        public string Cc = "";
        /// <summary>
        /// BCC email address.  Must be set BEFORE the call to validate or send. 
        /// This field is optional, value may be a blank string.
        /// </summary>
        public string Bcc = "";
        /// <summary>
        /// The subject of the message.  Must be set BEFORE the call to validate or send. 
        /// This field is optional, value may be a blank string.
        /// </summary>
        public string Subject =  "";
        /// <summary>
        /// The body of the message.  Must be set BEFORE the call to validate or send. 
        /// This field is optional, value may be a blank string.
        /// </summary>
        public string Body = "";
        /// <summary>
        /// Client address written to the audit record by logTransactionToDatabase.
        /// </summary>
        public string RemoteIPAddress = "";
        /// <summary>
        /// One or more recipients separated by commas or semicolons; validate requires it,
        /// createTemporaryUser stores the whole string as the temporary user's email, and the audit
        /// splits it into one row per address.
        /// </summary>
        public string To = "";
        /// <summary>
        /// Sender address; required by validate, placed in the temporary account's description, and
        /// used as the recipient when an email behaviour sends details back to the sender.
        /// </summary>
        public string From = "";
        /// <summary>
        /// When false, validate rejects a request with no files and finalize applies only the
        /// default permission mask; when true, an empty file set passes and finalize combines the
        /// default and upload masks.
        /// </summary>
        public bool AllowUploads = false;
        /// <summary>
        /// Passed unchanged to every SendMessage and SendMessageAsync call.
        /// </summary>
        public bool SendMeCopy = false;
        /// <summary>
        /// Posted files; only entries with ContentLength above zero are sized, saved, copied or
        /// uploaded.
        /// </summary>
        public HttpFileCollection HTTPFilesToSend;
        /// <summary>
        /// Overwritten by createTemporaryUser with the generated name and read later by
        /// moveFilesToEFT and sendEmailNotifications, so any value set before send is replaced.
        /// </summary>
        public string TemporaryUserName = "";
        /// <summary>
        /// Overwritten by createTemporaryUser with the password produced by the site and used in
        /// the email placeholders and the single-click link.
        /// </summary>
        public string TemporaryPassword = "";
        /// <summary>
        /// Must be non-empty to pass validate; sendEmailNotifications appends the configured logo
        /// file name to it with no separator, so it needs a trailing directory separator to point
        /// inside a folder.
        /// </summary>
        public string ImageLogoPath = "";
        #endregion
        #region Private Methods
        /// <summary>
        /// Translates the configured upload protocol into the transfer engine's protocol value;
        /// moveFilesToEFT only calls it on the non-file-copy path.
        /// </summary>
        private CLIENTFTPCOMLIBLib.ProtocolEnum GetProtocol()
        {
            GlobalFunction.Log("   START -> Get Protocol", LogLevelTypes.Events);

            // FTP is the starting value, so any configured type with no case below, such as file
            // copy, leaves FTP selected.
            CLIENTFTPCOMLIBLib.ProtocolEnum Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_FTP;
            switch (Configuration.Adhoc.UploadProtocol)
            {
                case ProtocolTypes.FTP:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_FTP;
                    break;
                case ProtocolTypes.FTPS_IMPLICIT:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_FTPS_Implicit;
                    break;
                case ProtocolTypes.FTPS_EXPLICIT:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_FTPS_Explicit;
                    break;
                case ProtocolTypes.SFTP2:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_SFTP;
                    break;
                case ProtocolTypes.HTTP:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_HTTP;
                    break;
                case ProtocolTypes.HTTPS:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_HTTPS;
                    break;
                case ProtocolTypes.SOCKS4:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_SOCKS4;
                    break;
                case ProtocolTypes.SOCKS5:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_SOCKS5;
                    break;
                case ProtocolTypes.FTPS_AUTH_TLS:
                    Protocol = CLIENTFTPCOMLIBLib.ProtocolEnum.proto_FTPS_AuthTLS;
                    break;
            }
            GlobalFunction.Log(String.Format("      COM Enumeration ({0}) determined for the selected protocol {1}", Enum.GetName(typeof(CLIENTFTPCOMLIBLib.ProtocolEnum), Protocol), Protocol), LogLevelTypes.Info);
            GlobalFunction.Log("   END-> Get Protocol", LogLevelTypes.Events);
            return Protocol;
        }

        /// <summary>
        /// Calculate the total size of the files
        /// </summary>
        /// <returns></returns>
        private long CalculateFilesSize()
        {
            // Adds up ContentLength over the posted files, skipping empty ones; e.g. sizes 100, 0
            // and 250 give 350. A null or empty collection gives 0.
            long fileSize = 0;
            if (HTTPFilesToSend != null && HTTPFilesToSend.Count > 0)
            {
                for (int i = 0; i < HTTPFilesToSend.Count; i++)
                {
                    if (HTTPFilesToSend[i].ContentLength > 0)
                    {
                        fileSize += HTTPFilesToSend[i].ContentLength;
                    }
                }
            }
            return fileSize;
        }

        /// <summary>
        /// Save all the upload files to the local temporary file directory
        /// </summary>
        private void processUploads()
        {
            // Stages posted files on local disk for a later protocol upload, except in file-copy
            // mode where moveFilesToEFT writes them straight to the server.
            GlobalFunction.Log("START-> processUploads()", LogLevelTypes.Events);

            //check if we should send the files using File Copy
            if (Configuration.Adhoc.UploadProtocol != ProtocolTypes.FILECOPY)
            {


                // Clearing keeps names from an earlier run on this instance out of the upload,
                // email and audit lists.
                m_arLocalTemporaryUploadedFiles.Clear();

                // Read the uploaded file/s      
                Guid guid;
                if (HTTPFilesToSend != null && HTTPFilesToSend.Count > 0)
                {
                    // Indexing the collection by a key returns the first file posted under that
                    // form field name.
                    foreach (string Strkey in HTTPFilesToSend.AllKeys)
                    {
                        if (HTTPFilesToSend[Strkey].ContentLength > 0)
                        {

                            //Create an Unique GUID for each file.
                            guid = Guid.NewGuid();

                            // The dictionary is keyed by the client FileName, so a second posted
                            // file with the same FileName is neither saved nor delivered. Each
                            // saved copy gets a fresh GUID name, so copies never collide in
                            // TempFolder; the original name survives only as the key.
                            if (!m_arLocalTemporaryUploadedFiles.ContainsKey(HTTPFilesToSend[Strkey].FileName))
                                m_arLocalTemporaryUploadedFiles.Add(HTTPFilesToSend[Strkey].FileName, new FileInfo(this.saveFile(HTTPFilesToSend[Strkey], Configuration.Adhoc.TempFolder, guid.ToString())));
                        }
                    }
                }
                GlobalFunction.Log(String.Format("   Upload Files Completed, {0} file(s) uploaded and saved.", m_arLocalTemporaryUploadedFiles.Count), LogLevelTypes.Info);
            }
            else
            {
                // In file-copy mode the dictionary is left untouched here; moveFilesToEFT adds an
                // entry as it writes each file.
                GlobalFunction.Log(String.Format("   File Copy is selected, the file(s) will Save later."), LogLevelTypes.Info);
            }
            GlobalFunction.Log("END-> processUploads()", LogLevelTypes.Events);
        }

        /// <summary>
        /// Save a file Locally using HTTPPostedFile interface
        /// </summary>
        /// <param name="aFile"></param>
        /// <param name="strSubFolder"></param>
        /// <param name="NewFileName"></param>
        /// <returns></returns>
        private string saveFile(HttpPostedFile aFile, string strSubFolder, string NewFileName)
        {
            // Returns the full path written, or an empty string when the posted file is empty, in
            // which case no folder or file is created.
            string strReturn = "";
            if (aFile.ContentLength > 0)
            {

                // Creates the target folder on first use; an access denial surfaces as error
                // 10007.
                if (!(Directory.Exists(strSubFolder)))
                {
                    try
                    {
                        Directory.CreateDirectory(strSubFolder);
                    }
                    catch (UnauthorizedAccessException UAEx)
                    {
                        GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", UAEx.Message, UAEx.StackTrace), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10007", UAEx);
                    }
                }

                string fileName;
                // A non-empty NewFileName replaces the client name; processUploads always passes a
                // GUID, so the staged file carries no extension.
                if (string.IsNullOrEmpty(NewFileName))
                {
                    fileName = System.IO.Path.GetFileName(aFile.FileName);
                }
                else
                {
                    fileName = NewFileName;
                }

                // The path is built by concatenation, so a trailing backslash is added first; e.g.
                // TempFolder C:\Temp and a GUID name give C:\Temp\ followed by the GUID.
                if (!strSubFolder.EndsWith(@"\"))
                    strSubFolder = strSubFolder + @"\";
                strReturn = strSubFolder + fileName;


                try
                {

                    // Any existing file of the same name is removed before SaveAs writes the new
                    // one.
                    if (System.IO.File.Exists(strReturn))
                        System.IO.File.Delete(strReturn);

                    aFile.SaveAs(strReturn);
                }
                catch (UnauthorizedAccessException UAEx)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", UAEx.Message, UAEx.StackTrace), LogLevelTypes.Error);
                    // Access denial and SaveAs failures are logged in full and rethrown with the
                    // distinct codes 10027 and 10027 (2).
                    throw new ApplicationException("An Internal error has occurred. Error Code 10027", UAEx);
                }
                catch (HttpException HttpEx)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", HttpEx.Message, HttpEx.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10027 (2)", HttpEx);
                }
            }

            GlobalFunction.Log("   File '" + strReturn + "' saved successfully ", LogLevelTypes.Events);
            return strReturn;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Send an ad hoc email notification to a potential EFT user.  To/From need to be set in the fields of this instance first.
        /// </summary>
        public void send()
        {
            GlobalFunction.Log("SYSTEM: START -> EFTAdhoc.Send", LogLevelTypes.None);

            // Starts blank and is replaced with the temporary user's name, password and home
            // folder by createTemporaryUser.
            EFTUSERINFO userInfo = new EFTUSERINFO();
            // The connection is opened before the try, so a failure here throws error 10010, 10011
            // or 10012 without reaching the finally block that closes the session.
            EFTSERVERINFO serverInfo = connectToEFTServer();
            
            // If any step throws, the finally block still releases the COM objects and the
            // exception propagates, so the transaction counter after the block is decreased only
            // for a completed send.
            try
            {
                // The steps depend on each other: sizes before staging, the user before the upload
                // that logs in as it, upload permissions before finalize narrows them, and
                // credentials before the emails that quote them.
                fileTotalSize = this.CalculateFilesSize();
                processUploads();
                userInfo = createTemporaryUser(ref serverInfo);
                moveFilesToEFT(ref serverInfo, userInfo);
                finalizeTemporaryUserInformation(ref serverInfo, userInfo);
                sendEmailNotifications();
                // log the transaction to the database
                // notifications do not result in an error if it fails instead that is logged and we continue on so this should be the last operation performed.
                logTransactionToDatabase(ref serverInfo, RemoteIPAddress, userInfo.strUserName, userInfo.strPassword, Configuration.Adhoc.Expirydays, From, To, Cc, Bcc, Subject, Body, m_arLocalTemporaryUploadedFiles);
            }

            finally
            {

                //clean up references
                // manually release handles
                while (Marshal.IsComObject(serverInfo.oSite) && Marshal.ReleaseComObject(serverInfo.oSite) > 0) ;
                serverInfo.oSite = null;
                // Close runs while the server reference is still held, since the object is needed
                // to end the session before it is released.
                serverInfo.oServer.Close();
                while (Marshal.IsComObject(serverInfo.oServer) && Marshal.ReleaseComObject(serverInfo.oServer) > 0) ;
                serverInfo.oServer = null;

            }
            // if everything is successful decrease the number of transactions
            Registration.DecreaseTotalTransaction(false);
            GlobalFunction.Log("SYSTEM: END -> EFTAdhoc.Send", LogLevelTypes.None);
        }


        /// <summary>
        /// Checks run in a fixed order and the first failure is returned, so a request with several
        /// problems reports only one; e.g. an empty To is reported even when From is also empty.
        /// </summary>
        public EFTAdhocValidationStatus validate()
        {
            if (String.IsNullOrEmpty(To))
                return EFTAdhocValidationStatus.Error_ToIsEmpty;

            if (String.IsNullOrEmpty(From))
                return EFTAdhocValidationStatus.Error_FromIsEmpty;

            if (String.IsNullOrEmpty(ImageLogoPath))
                return EFTAdhocValidationStatus.Error_ImageLogoPathEmpty;

            // Missing files are an error only when AllowUploads is false, so a request that allows
            // uploads may go out with no payload.
            if (HTTPFilesToSend == null || HTTPFilesToSend.Count == 0)
                if (!AllowUploads)
                    return EFTAdhocValidationStatus.Error_FilesNull;

            // Each address field is checked for syntax before domain rules, To first, then From,
            // Cc and Bcc.
            if (!this.isValidEmailAddress(To))
                return EFTAdhocValidationStatus.Error_ToIsInvalid;
            if (!this.isValidEmailDomain(To))
                return EFTAdhocValidationStatus.Error_ToContainsRestrictedDomains;
            if (!this.isValidEmailAddress(From))
                return EFTAdhocValidationStatus.Error_FromIsInvalid;
            if (!this.isValidEmailDomain(From))
                return EFTAdhocValidationStatus.Error_FromContainsRestrictedDomains;
            // Empty Cc and Bcc pass both checks, because the two helpers return true for null or
            // empty strings.
            if (!this.isValidEmailAddress(Cc))
                return EFTAdhocValidationStatus.Error_CcIsInvalid;
            if (!this.isValidEmailDomain(Cc))
                return EFTAdhocValidationStatus.Error_CcContainsRestrictedDomains;
            if (!this.isValidEmailAddress(Bcc))
                return EFTAdhocValidationStatus.Error_BccIsInvalid;
            if (!this.isValidEmailDomain(Bcc))
                return EFTAdhocValidationStatus.Error_BccContainsRestrictedDomains;
            // DriveInfo.Name of a drive is its root, e.g. D:\, which is what GetDirectoryRoot
            // returns for a TempFolder of D:\Adhoc\Temp, so only that drive is tested.
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                // Free space equal to the payload size also fails; e.g. 500 bytes free and a
                // fileTotalSize of 500 return an error.
                if (d.Name == System.IO.Directory.GetDirectoryRoot(Configuration.Adhoc.TempFolder) && d.TotalFreeSpace <= fileTotalSize)
                {
                    GlobalFunction.Log(String.Format("   Not enough disk space to save the payload on drive '{0}'", System.IO.Directory.GetDirectoryRoot(Configuration.Adhoc.TempFolder)), LogLevelTypes.Error);
                    // The code returned reflects the delivery mode, while the drive tested is the
                    // temp folder's drive in either mode.
                    if (Configuration.Adhoc.UploadProtocol == ProtocolTypes.FILECOPY)
                        return EFTAdhocValidationStatus.Error_NotEnoughSpaceonFileServer;

                    return EFTAdhocValidationStatus.Error_NotEnoughSpaceonTemp;
                }
            }

            return EFTAdhocValidationStatus.Ok;
        }

        /// <summary>
        /// Fills the template placeholders and sends one or two messages according to
        /// Configuration.Adhoc.EmailBehavior, using HTML or plain-text templates. Any failure,
        /// including template loading or sending, is rethrown as error 10020, so send stops before
        /// auditing.
        /// </summary>
        private void sendEmailNotifications()
        {
            try
            {
                GlobalFunction.Log("START -> Send Email", LogLevelTypes.Events);
                //Since we are using a syncrhonous email sending for our last mail we need a variable
                object MailTextContent = null;

                string lFileList = "";
                // File names come from the dictionary keys, which hold client names or target
                // names rather than the GUID temp names; GetFileName strips any client path. HTML
                // lists use <BR> separators and plain text uses newlines.
                foreach (KeyValuePair<String, FileInfo> temporaryFile in m_arLocalTemporaryUploadedFiles)
                {
                    if (Configuration.MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
                        lFileList = lFileList + System.IO.Path.GetFileName(temporaryFile.Key) + "<BR>";
                    else
                        lFileList = lFileList + System.IO.Path.GetFileName(temporaryFile.Key) + "\n";
                }

                // A new table per call keeps values from an earlier call on this instance out of
                // the templates.
                mailhlp.MailValues = new System.Collections.Hashtable();

                if (Configuration.MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
                {
                    // User text is HTML-encoded before newlines become <BR>, so the inserted
                    // breaks are not themselves encoded.
                    mailhlp.MailValues.Add(@"\%NOTES\%", HttpContext.Current.Server.HtmlEncode(this.Body).Replace("\n", "<BR>"));
                    mailhlp.MailValues.Add(@"\%SUBJECT\%", HttpContext.Current.Server.HtmlEncode(this.Subject));
                }
                else
                {
                    mailhlp.MailValues.Add(@"\%NOTES\%", Body);
                    mailhlp.MailValues.Add(@"\%SUBJECT\%", Subject);
                }
                mailhlp.MailValues.Add(@"\%FILE_LIST\%", lFileList);

                #region ADD_MAIL_VALUES
                Random random = new Random(Environment.TickCount);
                // Next(0, 1000) yields a value from 0 to 999; seeding with TickCount makes two
                // Random objects created in the same tick produce the same number.
                mailhlp.MailValues.Add(@"\%EID\%", random.Next(0, 1000));
                mailhlp.MailValues.Add(@"\%URL\%", Configuration.MailContent.URLPattern);
                // The single-click link carries the Encode64 form of user:password in the wtcQID
                // query parameter, so it can only be built after createTemporaryUser has set both
                // fields.
                mailhlp.MailValues.Add(@"\%SINGLE_CLICK_URL\%", Configuration.MailContent.URLPattern + "?wtcQID=" + GlobalFunction.Encode64(TemporaryUserName + ":" + TemporaryPassword));
                mailhlp.MailValues.Add(@"\%USERNAME\%", this.TemporaryUserName);
                mailhlp.MailValues.Add(@"\%PASSWORD\%", this.TemporaryPassword);
                // Only HTML mail references the embedded logo, by content id Logo; plain text and
                // the RemoveImageLogoAttachment setting both blank the placeholder.
                if (Configuration.MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
                {
                    if (Configuration.MailContent.RemoveImageLogoAttachment)
                    {
                        mailhlp.MailValues.Add(@"\%IMAGE_LOGO\%", "");
                    }
                    else
                    {
                        mailhlp.MailValues.Add(@"\%IMAGE_LOGO\%", "<img src='cid:Logo'>");
                    }
                }
                else
                {
                    mailhlp.MailValues.Add(@"\%IMAGE_LOGO\%", "");
                }
                
                // This placeholder receives the expiry date, today plus Expirydays, not the day
                // count; e.g. Expirydays 7 gives the date a week from today.
                mailhlp.MailValues.Add(@"\%EXPIRY_DAYS\%", System.DateTime.Today.AddDays(Configuration.Adhoc.Expirydays));
                mailhlp.MailValues.Add(@"\%FROM\%", this.From);
                mailhlp.MailValues.Add(@"\%SERVER_TIME\%", Convert.ToString(DateTime.Now));
                mailhlp.MailValues.Add(@"\%TO_USER_EMAIL\%", this.To);
                mailhlp.ImageLogoFile = new System.IO.FileInfo(this.ImageLogoPath + Configuration.MailContent.ImageLogoFileName);
                #endregion
                // The HTML and plain-text branches have the same cases and differ only in which
                // template set they load.
                if (Configuration.MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
                {
                    switch (Configuration.Adhoc.EmailBehavior)
                    {
                        // The same placeholder table feeds every template, so whether a message
                        // reveals the username, the password or both depends on the template
                        // chosen.
                        case EmailBehaviorTypes.UsernameAndPasswordInOneEmailToRecipient:
                            #region One_Email_To_Recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernamePasswordTemplate);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.UsernameAndPasswordInSeperateEmailsToRecipient:
                            #region UserName_Password_To_Recipient
                            // Send username to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplate);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send password to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplate);
                            // An offset of zero sends the password message at once; any other
                            // value hands the text to SendMessageAsync, which takes a string,
                            // hence ToString on the template result.
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(From, To, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        // Both messages go from the configured system address back to the sender
                        // (From), with the original Cc and Bcc still attached.
                        case EmailBehaviorTypes.UsernameAndPasswordInSeperateEmailsToSender:
                            #region UserName_Password_To_Sender
                            // Send username to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplate);
                            mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send password to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplate);
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        // The username goes from the sender to the recipients, the password from
                        // the system address to the sender.
                        case EmailBehaviorTypes.UsernameToRecipientAndPasswordToSender:
                            #region UserName_To_Receipt_And_Password_To_Sender
                            // Send Username to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplate);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send Password to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplate);
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.SingleClickAuthentication:
                            #region Single_Click_Authentication
                            // Single-click mode sends one message whose template can use the link
                            // carrying the encoded credentials.
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.SingleClickAuthMessageTemplate);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                        #endregion
                        // An unrecognised behaviour falls back to the single combined
                        // username-and-password message.
                        default:
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernamePasswordTemplate);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                    }
                }
                else
                {
                    switch (Configuration.Adhoc.EmailBehavior)
                    {
                        case EmailBehaviorTypes.UsernameAndPasswordInOneEmailToRecipient:
                            #region One_Email_To_Recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernamePasswordTemplateTextPlain);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.UsernameAndPasswordInSeperateEmailsToRecipient:
                            #region UserName_Password_To_Recipient
                            // Send username to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplateTextPlain);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send password to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplateTextPlain);
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(From, To, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.UsernameAndPasswordInSeperateEmailsToSender:
                            #region UserName_Password_To_Sender
                            // Send username to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplateTextPlain);
                            mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send password to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplateTextPlain);
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.UsernameToRecipientAndPasswordToSender:
                            #region UserName_To_Receipt_And_Password_To_Sender
                            // Send Username to the recipient
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernameMessageTemplateTextPlain);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            // Send Password to the sender
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.PasswordMessageTemplateTextPlain);
                            if (Configuration.Adhoc.PasswordEmailOffset == 0)
                                mailhlp.SendMessage(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            else
                                mailhlp.SendMessageAsync(Configuration.Adhoc.SystemEmail, From, Cc, Bcc, Subject, MailTextContent.ToString(), SendMeCopy, false);
                            break;
                        #endregion
                        case EmailBehaviorTypes.SingleClickAuthentication:
                            #region Single_Click_Authentication
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.SingleClickAuthMessageTemplateTextPlain);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                        #endregion
                        default:
                            MailTextContent = mailhlp.GetMailContentFromTemplate(Configuration.MailContent.UsernamePasswordTemplateTextPlain);
                            mailhlp.SendMessage(From, To, Cc, Bcc, Subject, MailTextContent, SendMeCopy, false);
                            break;
                    }
                }
                    
                GlobalFunction.Log(String.Format("   Email sent successfully."), LogLevelTypes.Info);

            }

            catch (Exception Ex)
            {
                GlobalFunction.Log(String.Format("   Failed to send Message \n\n\nError: {0} \n\n\n StackTrace: {1}", Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                throw new ApplicationException("An Internal error has occurred. Error Code 10020", Ex);
            }

           
            GlobalFunction.Log("END-> Send Email", LogLevelTypes.Events);
            
        }

        /// <summary>
        /// Creates the temporary account and prepares it to receive files: name and password,
        /// account record, upload permissions on its home folder, home-as-root, optional expiry and
        /// email. It writes TemporaryUserName, TemporaryPassword and m_perm, which later steps
        /// read. When the site is null it returns blank fields and creates nothing.
        /// </summary>
        private EFTUSERINFO createTemporaryUser(ref EFTSERVERINFO serverInfo)
        {


            EFTUSERINFO lreturn = new EFTUSERINFO();
            GlobalFunction.Log("START-> Create Temporary User", LogLevelTypes.Events);
            //Create temp account under SAT client setting level
            string settingLevelName = Configuration.Adhoc.SettingsLevel;
            GlobalFunction.Log(String.Format("   Creating EFT Temporary User for Setting level {0} on EFT Server...", Configuration.Adhoc.SettingsLevel), LogLevelTypes.Info);



            lreturn.strHomeFolder = "";
            lreturn.strPassword = "";
            lreturn.strUserName = "";


            //check to see if site has been set
            if (serverInfo.oSite != null)
            {

                //create the unique username
                TemporaryUserName = GlobalFunction.rndPasswd(Configuration.Adhoc.TempUserNameLength, Configuration.Adhoc.TempUserNameLength / 4, 0, 0, 0, false);

                try
                {
                    GlobalFunction.Log(String.Format("      Creating Complex Password for user '{0}' on site '{1}' ...", this.TemporaryUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Verbose);
                    // create the password...                       
                    TemporaryPassword = serverInfo.oSite.CreateComplexPassword((TemporaryUserName ?? ""));
                    GlobalFunction.Log(String.Format("      Complex Password for user '{0}' created .", this.TemporaryUserName), LogLevelTypes.Info);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      The Complex Password for user '{0}' can not be created on site {1} Error: {2} \n\n\n StackTrace: {3}", this.TemporaryUserName, Configuration.Adhoc.SiteName, Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10024", Ex);
                }
                try
                {
                    GlobalFunction.Log(String.Format("      Creating Adhoc Temporary user '{0}' on site '{1}' ...", TemporaryUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Verbose);
                    //Create temp account under SAT client setting level
                    serverInfo.oSite.CreateUserEx(TemporaryUserName, TemporaryPassword, (int)ClientUserTypes.Temporary, String.Format("temporary account ({0})", From.Trim()), "(URL={" + Configuration.MailContent.URLPattern + "})(PWD64=" + GlobalFunction.Encode64(TemporaryPassword) + ")", true, false, settingLevelName);
                    GlobalFunction.Log(String.Format("      Adhoc Temporary user '{0}' created on site '{1}'.", TemporaryUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Info);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      The user '{0}' can not be created on site {1} Error: {2} \n\n\n StackTrace: {3}", this.TemporaryUserName, Configuration.Adhoc.SiteName, Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10014", Ex);
                }
                new SFTPCOMINTERFACELib.PermissionClass();
                lreturn.strUserName = TemporaryUserName;
                lreturn.strPassword = TemporaryPassword;
                //get the handle of the newly created User ICIClientsettings and get the home directory       
                SFTPCOMINTERFACELib.ICIClientSettings UserSiteSettings = null;
                try
                {
                    GlobalFunction.Log(String.Format("      Getting a reference to the user '{0}' on site '{1}'...", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Verbose);
                    // The settings handle is fetched by name after creation; failure is error
                    // 10016.
                    UserSiteSettings = serverInfo.oSite.GetUserSettings(lreturn.strUserName);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      Could not get a reference to the user {0} on site {1}, Error:{2}", lreturn.strUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10016", Ex);
                }
                GlobalFunction.Log(String.Format("      Successfully get reference to the user '{0}' on site '{1}'.", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Info);
                lreturn.strHomeFolder = UserSiteSettings.GetHomeDirString();

                // A blank permission scoped to the home folder is switched on for listing,
                // download, upload and append, so the later upload step, which logs in as this
                // user, can write files there.
                m_perm = serverInfo.oSite.GetBlankPermission(UserSiteSettings.GetHomeDirString(), lreturn.strUserName);

                m_perm.DirList = true;
                m_perm.FileDownload = true;

                GlobalFunction.Log(String.Format("      Setting file upload and directory listing permissions for temporary EFT user '{0}'...", lreturn.strUserName), LogLevelTypes.Verbose);
                // set file upload and dir listing perms for the temporary user
                m_perm.FileUpload = true;
                m_perm.FileAppend = true; //append allowed when uploading a file that already exists
                try
                {
                    serverInfo.oSite.SetPermission(m_perm, false);
                }
                catch (Exception e)
                {
                    GlobalFunction.Log(String.Format("      Failed to set permissions for user {0} on site {1}\n\n\n Error: {2} StackTrace: {3}", lreturn.strUserName, Configuration.Adhoc.SiteName, e.Message, e.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10015", e);
                }
                GlobalFunction.Log(String.Format("      Successfully set file upload and directory listing permissions for temporary EFT user '{0}'.", lreturn.strUserName), LogLevelTypes.Info);

                SFTPCOMINTERFACELib.SFTPAdvBool BASEONROOT;
                BASEONROOT = (SFTPCOMINTERFACELib.SFTPAdvBool)1;

                try
                {
                    GlobalFunction.Log(String.Format("      Setting home directory..."), LogLevelTypes.Verbose);
                    UserSiteSettings.SetHomeDirIsRoot(BASEONROOT);
                    GlobalFunction.Log(String.Format("      Successfully set home directory."), LogLevelTypes.Info);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      Could not set user home directory as root folder for user {0} on site {1}, Error:{2}", lreturn.strUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10017", Ex);
                }
                // A negative Expirydays leaves the account without an expiry date; otherwise the
                // date is today plus the count, e.g. 3 gives three days from today and 0 gives
                // today.
                if (Configuration.Adhoc.Expirydays > -1)
                {
                    // Boxed into an object because SetExpirationDate takes the value by reference.
                    object expire = System.DateTime.Today.AddDays(Configuration.Adhoc.Expirydays);

                    try
                    {
                        GlobalFunction.Log(String.Format("      Setting expiry date for user '{0}' on site '{1}'...", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Verbose);
                        UserSiteSettings.SetExpirationDate(ref expire, true);
                        GlobalFunction.Log(String.Format("      Successfully set expiry date for user '{0}' on site '{1}'.", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Info);
                    }
                    catch (Exception Ex)
                    {
                        GlobalFunction.Log(String.Format("      Failed to set expiry date for user '{0}' on site '{1}', Error:{2}", lreturn.strUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10018", Ex);
                    }
                    GlobalFunction.Log(String.Format("   Successfully created temporary user for Setting level '{0}' on EFT Server created. ", settingLevelName), LogLevelTypes.Info);
                }
                
                
                try
                {
                    GlobalFunction.Log(String.Format("      Setting Email for user '{0}' on site '{1}'...", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Verbose);
                    // The account email is the raw To string, which may hold several addresses.
                    UserSiteSettings.Email = this.To;
                    GlobalFunction.Log(String.Format("      Successfully set Email for user '{0}' on site '{1}'.", lreturn.strUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Info);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      Failed to set Email for user '{0}' on site '{1}', Error:{2}", lreturn.strUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10018", Ex);
                }
                GlobalFunction.Log(String.Format("   Successfully created temporary user for Setting level '{0}'. ", settingLevelName), LogLevelTypes.Info);


                while (Marshal.IsComObject(UserSiteSettings) && Marshal.ReleaseComObject(UserSiteSettings) > 0) ;
                UserSiteSettings = null;
                GlobalFunction.Log("END-> Create Temporary User", LogLevelTypes.Events);
            }
            return lreturn;
        }

        /// <summary>
        /// Opens an administrative session and picks the configured site, returning both in an
        /// EFTSERVERINFO that the caller must close and release. Failures become
        /// ApplicationException codes 10011 (COM object creation), 10012 (login) or 10010 (site
        /// lookup).
        /// </summary>
        private EFTSERVERINFO connectToEFTServer()
        {
            GlobalFunction.Log("   START-> Connect To EFT Server", LogLevelTypes.Events);
            EFTSERVERINFO lreturn = new EFTSERVERINFO();
            string password = "";
            try
            {
                // The configured admin password is expected in Encode64 form; a FormatException
                // from decoding falls back to using the stored text as is.
                password = GlobalFunction.Decode64(Configuration.EFTServerRemoteAdministration.AdminPassword);
            }
            catch (System.FormatException)
            {
                password = Configuration.EFTServerRemoteAdministration.AdminPassword;
                GlobalFunction.Log(String.Format("   Base64 decoding of password from '*******' failed!  We are going to use the password verbatim.  Please encode your password for increased security.\n", password), LogLevelTypes.Error);
            }
            //initialize out
            lreturn.oServer = null;
            lreturn.oSite = null;

            //try to connect
            GlobalFunction.Log(String.Format("      Connecting to EFT server '{0}' on port '{1}' with username '{2}'...", Configuration.EFTServerRemoteAdministration.Server, Configuration.EFTServerRemoteAdministration.Port, Configuration.EFTServerRemoteAdministration.AdminUsername), LogLevelTypes.Verbose);
            GlobalFunction.Log(String.Format("         [eft connection is using password '********']", password), LogLevelTypes.Verbose);

            SFTPCOMINTERFACELib.CIServer CIS = null;
            try
            {
                CIS = new SFTPCOMINTERFACELib.CIServerClass();
            }
            catch (Exception ex)
            {
                GlobalFunction.Log(String.Format("      Failed to instantiate CIServere \n\n\n Error: {0} \n\n\n StackTrace: {1}", ex.Message, ex.StackTrace), LogLevelTypes.Error);
                throw new ApplicationException("An Internal error has occurred. Error Code 10011", ex);
            }

            try
            {
                // Logs in with the configured server, port and admin name and the password from
                // above.
                CIS.Connect(Configuration.EFTServerRemoteAdministration.Server, Configuration.EFTServerRemoteAdministration.Port, Configuration.EFTServerRemoteAdministration.AdminUsername, password);
            }
            catch (Exception Ex)
            {
                GlobalFunction.Log(String.Format("      Could not initiate connection to the EFT server, Error: {0}, StackTrace:{1}", Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                throw new ApplicationException("An Internal error has occurred. Error Code 10012", Ex);
            }

            SFTPCOMINTERFACELib.ICISite selectedSite = null;
            lreturn.oServer = CIS;
            SFTPCOMINTERFACELib.CISites objSites = CIS.Sites();
            try
            {
                GlobalFunction.Log(String.Format("      Connection successfully made. {0} sites found on EFT Server.", objSites.Count()), LogLevelTypes.Info);

                bool siteNameFound = false;
                // Site names are compared lower-cased, so Main matches main.
                for (int i = 0; i <= objSites.Count(); i++)
                {
                    selectedSite = objSites.Item(i);
                    //siteName is specified in the configuration setting
                    if (selectedSite.Name.ToLower() == Configuration.Adhoc.SiteName.ToLower())   //Site Name is not case sensitive  
                    {
                        siteNameFound = true;
                        break;
                    }
                }
                if (!siteNameFound)
                {
                    GlobalFunction.Log(String.Format("      Error: The site name {0} defined on the configuration file (web.config) can not be found on the EFT Server",
                        Configuration.Adhoc.SiteName), LogLevelTypes.Error);
                    // This exception is raised inside the try and caught by the catch below, so
                    // callers see it wrapped as error 10010.
                    throw new ApplicationException("An Internal error has occurred. Error Code 10013");
                }

                lreturn.oSite = selectedSite;
            }
            catch (Exception Ex)
            {
                GlobalFunction.Log(String.Format("      Error: {0} StackTrace: {1}", Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                throw new ApplicationException("An Internal error has occurred. Error Code 10010", Ex);
            }
            finally
            {
                // Only the locals are cleared; the objects stay referenced from the returned
                // struct.
                CIS = null;
                objSites = null;
                selectedSite = null;
            }
            GlobalFunction.Log("   END-> Connect To EFT Server", LogLevelTypes.Events);

            return lreturn;
        }


        /// <summary>
        /// Picks a name not yet present in Folder by inserting a bracketed counter before the
        /// extension: if report.pdf and report[1].pdf exist, it returns report[2].pdf. Folder is
        /// concatenated directly, so it must end with a backslash, which moveFilesToEFT ensures.
        /// </summary>
        private static string GetFileName(string FullName, string Folder)
        {
            int i = 1;
            string TargetFileName = System.IO.Path.GetFileName(FullName);

            string extension = System.IO.Path.GetExtension(TargetFileName);
    

            string TargetFileNameNoExtension = System.IO.Path.GetFileNameWithoutExtension(TargetFileName);

            while (System.IO.File.Exists(Folder + TargetFileName))
            {
                TargetFileName = TargetFileNameNoExtension + "[" + i.ToString() + "]" + extension;
                i = i + 1;
            }

            return TargetFileName;
        }

        /// <summary>
        /// Works out the remote name of a staged file from the dictionary alone: it counts keys
        /// containing the file name up to and including FullName and adds a counter when FullName
        /// is not the first. E.g. keys C:\a\x.txt then D:\b\x.txt give x.txt and x[1].txt. Matching
        /// is by substring, so a key such as ax.txt also counts.
        /// </summary>
        private static string GetFileName(string FullName, Dictionary<string, FileInfo> List)
        {
            int i = 0;
            string TargetFileName = System.IO.Path.GetFileName(FullName);

            string extension = System.IO.Path.GetExtension(TargetFileName);
            string TargetFileNameNoExtension = System.IO.Path.GetFileNameWithoutExtension(TargetFileName);

  
            foreach (KeyValuePair<String, FileInfo> entry in List)
            {
                if (entry.Key.Contains(TargetFileName))
                {
                    i = i + 1;
                    if (entry.Key.Equals(FullName))
                    {
                        if (i > 1)
                            return TargetFileNameNoExtension + "[" + (i-1).ToString() + "]" + extension;
                        else 
                            return TargetFileName;
                    }
                }
            }

            return TargetFileName;
        }

        /// <summary>
        /// Deletes each file recorded in the dictionary, logging rather than throwing on failure so
        /// one undeletable file does not stop the rest; used to roll back a partial file-copy
        /// delivery.
        /// </summary>
        private void PayloadCleanUp()
        {
            GlobalFunction.Log(String.Format("      PayloadCleanUp() START."), LogLevelTypes.Events);
            GlobalFunction.Log(String.Format("          Cleaning '{0}' file", m_arLocalTemporaryUploadedFiles.Count), LogLevelTypes.Info);
            foreach (KeyValuePair<String, FileInfo> file in m_arLocalTemporaryUploadedFiles)
            {
                if (file.Value.Exists)
                {
                    GlobalFunction.Log(String.Format("          '{0}' file will be deleted", file.Value.FullName), LogLevelTypes.Verbose);
                    try
                    {
                        file.Value.Delete();
                    }
                    catch (Exception Ex)
                    {
                        GlobalFunction.Log(String.Format("          '{0}' file NOT deleted. Error:{1}", file.Value.FullName, Ex.Message), LogLevelTypes.Error);
                    }

                }
                else
                {
                    GlobalFunction.Log(String.Format("          '{0}' file doesn't exist no delete performed", file.Value.FullName), LogLevelTypes.Info);
                }
            }
            GlobalFunction.Log(String.Format("      PayloadCleanUp() END."), LogLevelTypes.Events);
        }
        /// <summary>
        /// Delivers the payload to the temporary user's home folder. In file-copy mode posted files
        /// are saved straight to the physical path; otherwise each staged temp file is uploaded
        /// over the configured protocol under the temporary credentials and its local copy deleted.
        /// </summary>
        private void moveFilesToEFT(ref EFTSERVERINFO serverInfo, EFTUSERINFO userinfo)
        {
            GlobalFunction.Log("START-> Move Files To EFT", LogLevelTypes.Events);
            CLIENTFTPCOMLIBLib.ClientFTPEngineClass ftpd = null;


            if (Configuration.Adhoc.UploadProtocol == ProtocolTypes.FILECOPY)
            {

                if (HTTPFilesToSend != null && HTTPFilesToSend.Count > 0)
                {

                    SFTPCOMINTERFACELib.ICIClientSettings COMClientSetting = null;
                    try
                    {
                        // Fetching the settings level confirms it exists before any file is
                        // written; failure is error 10023.
                        COMClientSetting = serverInfo.oSite.GetSettingsLevelSettings(Configuration.Adhoc.SettingsLevel);
                        GlobalFunction.Log(String.Format("      Successfully Retrieved Setting Level."), LogLevelTypes.Info);
                    }
                    catch (Exception Ex)
                    {
                        GlobalFunction.Log(String.Format("      Failed to retrive Setting Level information. Error: {0}", Ex.Message), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10023", Ex);
                    }




                    SFTPCOMINTERFACELib.ICIClientSettings UserSiteSettings = null;
                    try
                    {
                        GlobalFunction.Log(String.Format("      Getting a reference to the user '{0}' on site '{1}'...", TemporaryUserName, Configuration.Adhoc.SettingsLevel), LogLevelTypes.Verbose);
                        UserSiteSettings = serverInfo.oSite.GetUserSettings(TemporaryUserName);
                    }
                    catch (Exception Ex)
                    {
                        GlobalFunction.Log(String.Format("      Could not get a reference to the user {0} on site {1}, Error:{2}", TemporaryUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10016", Ex);
                    }

                    GlobalFunction.Log(String.Format("      Successfully retrieved reference to the user '{0}' on site '{1}'.", TemporaryUserName, Configuration.Adhoc.SiteName), LogLevelTypes.Info);
                    string strUserHomeDir = UserSiteSettings.GetHomeDirString();
                    // Maps the user's virtual home directory to a server path so the files can be
                    // written with SaveAs.
                    string strUploadFolderPhis = serverInfo.oSite.GetPhysicalPath(strUserHomeDir);
                    string strTargetFileName = "";
                    bool fail = false;

                    if (!strUploadFolderPhis.EndsWith(@"\"))
                        strUploadFolderPhis = strUploadFolderPhis + @"\";

                    const int MAX_FILENAME_LENGTH = 240;//longer paths cause 'No process is on the other end of the pipe' errors
                    // The folder alone may use up to 240 characters and the full file path up to
                    // 250; e.g. a 235-character folder accepts report.pdf (245) but not a
                    // 20-character name (255).
                    if ((strUploadFolderPhis.Length <= MAX_FILENAME_LENGTH))
                    {
                        // Enumerating the HttpFileCollection yields its keys, which are then used
                        // to index the posted files.
                        foreach (String Strkey in HTTPFilesToSend)
                        {
                            if (HTTPFilesToSend[Strkey].ContentLength > 0)
                            {

                                // Names already in the folder get a [n] counter, so existing files
                                // are never overwritten.
                                strTargetFileName = GetFileName(HTTPFilesToSend[Strkey].FileName, strUploadFolderPhis);


                                if (((strUploadFolderPhis + strTargetFileName).Length <= (MAX_FILENAME_LENGTH + 10)))
                                {

                                     GlobalFunction.Log(String.Format("   Moving '{0}' file to EFT server {1} using File copy ...", (strUploadFolderPhis + strTargetFileName), Configuration.Adhoc.UploadEFTServer), LogLevelTypes.Verbose);
                              
                                     try
                                     {
                                         HTTPFilesToSend[Strkey].SaveAs(strUploadFolderPhis + strTargetFileName);
                                     }
                                     catch (Exception Ex)
                                     {
                                         GlobalFunction.Log(String.Format("   An Exception has occured while moving the Payload. Error: {0} StackTrace: {1}", Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                                         // A save failure or an over-long path stops the loop and
                                         // triggers the rollback below, which deletes the files
                                         // already written in this run.
                                         fail = true;
                                         break;
                                     }

                                     // The key is the target name, which the email file list and
                                     // the audit later show.
                                     m_arLocalTemporaryUploadedFiles.Add(strTargetFileName, new FileInfo(strUploadFolderPhis + strTargetFileName));
                                     GlobalFunction.Log(String.Format("   File '{0}' successfully moved. ", (strUploadFolderPhis + strTargetFileName)), LogLevelTypes.Info);
                                }
                                else
                                {
                                    GlobalFunction.Log(String.Format("   Files cannot be delivery due to the Path '{0}' because the Fullname is greater than {1} characters. Please change the SAT User Setting phisycal path changing the SAT UserSetting Path on EFT Server to use a shorter path. ",
                                        (strUploadFolderPhis + strTargetFileName),
                                        MAX_FILENAME_LENGTH + 10),
                                        LogLevelTypes.Error);
                                    fail = true;
                                    break;
                                }
                              
                            }
                        }

                        if (fail) // roll back...
                        {
                            PayloadCleanUp();
                            // The rollback reports error 10029 without an inner exception; the
                            // original error appears only in the log.
                            throw new ApplicationException("An Internal error has occurred. Error Code 10029", null);
                        }
                    }
                    else
                    {
                        GlobalFunction.Log(String.Format("   Files cannot be delivery due to the Path '{0}' is greater than {1} characters. Please change this Phisycal path changing the SAT UserSetting Path on EFT Server. ",strUploadFolderPhis,MAX_FILENAME_LENGTH), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10028", null);
                    }
                    while (Marshal.IsComObject(UserSiteSettings) && Marshal.ReleaseComObject(UserSiteSettings) > 0) ;
                    UserSiteSettings = null;
                    while (Marshal.IsComObject(COMClientSetting) && Marshal.ReleaseComObject(COMClientSetting) > 0) ;
                    COMClientSetting = null;
                }
                else
                {
                    GlobalFunction.Log(String.Format("   Files.Count = 0. No Files moved to EFT Server. "), LogLevelTypes.Verbose);
                }
            }
            else
            {
                // Every error in this branch, including the ApplicationExceptions thrown inside
                // it, is rewrapped: WebException as 10009 and anything else as 10010, so the inner
                // codes appear only as inner exceptions.
                try
                {
                    //make sure the settings level can be retrieved
                    try
                    {
                        // Called only to confirm the settings level exists; the returned settings
                        // are discarded.
                        serverInfo.oSite.GetSettingsLevelSettings(Configuration.Adhoc.SettingsLevel);
                        GlobalFunction.Log(String.Format("      Successfully Retrieved Setting Level."), LogLevelTypes.Info);
                    }
                    catch (Exception Ex)
                    {
                        GlobalFunction.Log(String.Format("      Failed to retrive Setting Level information. Error: {0}", Ex.Message), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10023", Ex);
                    }


                    foreach (KeyValuePair<String, FileInfo> temporaryFile in m_arLocalTemporaryUploadedFiles)
                    {
                        if (temporaryFile.Value.Length > 0)
                        {
                            // A fresh transfer engine is made for each file and released after it,
                            // so no engine is kept between uploads.
                            try { ftpd = new CLIENTFTPCOMLIBLib.ClientFTPEngineClass(); }
                            catch (Exception Ex)
                            {
                                GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", Ex.Message, Ex.StackTrace), LogLevelTypes.Error);
                                throw new ApplicationException("An Internal error has occurred. Error Code 10022", Ex);
                            }

                            CLIENTFTPCOMLIBLib.ProtocolEnum ftpProtocol = GetProtocol();

                            GlobalFunction.Log(String.Format("   Uploading '{0}' file to EFT server {1} on port {2} using {3} ...", temporaryFile.Value.FullName, Configuration.Adhoc.UploadEFTServer, Configuration.Adhoc.UploadPort, System.Enum.GetName(typeof(CLIENTFTPCOMLIBLib.ProtocolEnum), ftpProtocol)), LogLevelTypes.Verbose);

                            // Uploads the temp file under the name from the dictionary-based
                            // GetFileName, so the server receives the original file name rather
                            // than the GUID.
                            ftpd.Upload(temporaryFile.Value.FullName, ftpProtocol, userinfo.strUserName, userinfo.strPassword, Configuration.Adhoc.UploadEFTServer, Configuration.Adhoc.UploadPort, GetFileName(temporaryFile.Key, m_arLocalTemporaryUploadedFiles));

                            GlobalFunction.Log(String.Format("   File '{0}' successfully uploaded. ", Path.GetFileName(temporaryFile.Key)), LogLevelTypes.Info);

                            // delete the original file that was saved locally...so will have a clean temporary directory
                            try
                            {
                                GlobalFunction.Log(String.Format("   Deleting '{0}' Temporary File on SAT... ", temporaryFile.Value.FullName), LogLevelTypes.Verbose);
                                // The temp copy is removed right after its upload; an access
                                // failure here aborts the remaining uploads.
                                File.Delete(temporaryFile.Value.FullName);
                                GlobalFunction.Log(String.Format("   Temporary file '{0}' deleted. ", temporaryFile.Value.FullName), LogLevelTypes.Info);
                            }
                            catch (UnauthorizedAccessException ueEx)
                            {
                                GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", ueEx.Message, ueEx.StackTrace), LogLevelTypes.Error);
                                throw new ApplicationException("An Internal error has occurred. Error Code 10008", ueEx);
                            }
                            while (Marshal.IsComObject(ftpd) && Marshal.ReleaseComObject(ftpd) > 0) ;
                            ftpd = null;
                        }
                    }
                }
                catch (System.Net.WebException webEx)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", webEx.Message, webEx.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10009", webEx);
                }
                catch (Exception ex)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", ex.Message, ex.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10010", ex);
                }
                GlobalFunction.Log("END-> Move Files To EFT", LogLevelTypes.Events);
            }
        }

        /// <summary>
        /// Moves a file into strSubFolder under its current name, replacing any file already there,
        /// and returns the new path; creation and move failures carry codes 10007 and 10027
        /// variants.
        /// </summary>
        private string moveFile(FileInfo File, string strSubFolder)
        {
            string strReturn = "";
            // A zero-length source is left in place and an empty string is returned.
            if (File.Length > 0)
            {

                if (!(Directory.Exists(strSubFolder)))
                {
                    try
                    {
                        Directory.CreateDirectory(strSubFolder);
                    }
                    catch (UnauthorizedAccessException UAEx)
                    {
                        GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", UAEx.Message, UAEx.StackTrace), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10007", UAEx);
                    }
                    catch (IOException IOEx)
                    {
                        GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", IOEx.Message, IOEx.StackTrace), LogLevelTypes.Error);
                        throw new ApplicationException("An Internal error has occurred. Error Code 10027 (3)", IOEx);
                    }
                }

                string strFileName = System.IO.Path.GetFileName(File.FullName);
                strReturn = strSubFolder + "\\" + strFileName;
                try
                {
                    if (System.IO.File.Exists(strReturn))
                        System.IO.File.Delete(strReturn);

                    File.MoveTo(strReturn);

                    

                }
                catch (UnauthorizedAccessException UAEx)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", UAEx.Message, UAEx.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10027", UAEx);
                }
                catch (IOException IOEx)
                {
                    GlobalFunction.Log(String.Format("Error: {0} StackTrace: {1}", IOEx.Message, IOEx.StackTrace), LogLevelTypes.Error);
                    throw new ApplicationException("An Internal error has occurred. Error Code 10027 (2)", IOEx);
                }
            }

            GlobalFunction.Log("   File '" + strReturn + "' saved successfully ", LogLevelTypes.Info);
            return strReturn;
        }
        /// <summary>
        /// Replaces the upload-time permissions set in createTemporaryUser with the configured ones
        /// now that the files are in place. Without AllowUploads each flag comes from
        /// DefaultPermissionMask alone; with it, each flag combines DefaultPermissionMask and
        /// UploadPermissionMask through PermissionOperator. Any failure becomes error 10019.
        /// </summary>
        private void finalizeTemporaryUserInformation(ref EFTSERVERINFO serverInfo, EFTUSERINFO ui)
        {
            GlobalFunction.Log("START-> Finalize Temporary User Information", LogLevelTypes.Events);
            GlobalFunction.Log("   Finalizing Temporary User Information...", LogLevelTypes.Info);
            //configure the permissions for the user account
            try
            {



                // Nothing is changed when the site is null.
                if (serverInfo.oSite != null)
                {
                    if (!AllowUploads)
                    {
                        m_perm.FileUpload = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.FileUpload);
                        m_perm.FileDownload = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.FileDownload);
                        m_perm.FileRename = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.FileRename);
                        m_perm.FileDelete = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.FileDelete);
                        m_perm.FileAppend = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.FileAppend);
                        m_perm.DirCreate = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirCreate);
                        m_perm.DirDelete = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirDelete);
                        m_perm.DirList = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirList);
                        m_perm.DirShowHidden = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirShowHidden);
                        m_perm.DirShowInList = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirShowInList);
                        m_perm.DirShowReadOnly = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, PermissionsTypes.DirShowReadOnly);

                    }
                    else
                    {

                        m_perm.FileUpload = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.FileUpload);
                        m_perm.FileDownload = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.FileDownload);
                        m_perm.FileRename = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.FileRename);
                        m_perm.FileDelete = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.FileDelete);
                        m_perm.FileAppend = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.FileAppend);
                        m_perm.DirCreate = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirCreate);
                        m_perm.DirDelete = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirDelete);
                        m_perm.DirList = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirList);
                        m_perm.DirShowHidden = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirShowHidden);
                        m_perm.DirShowInList = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirShowInList);
                        m_perm.DirShowReadOnly = Configuration.isOn(ref Configuration.Adhoc.DefaultPermissionMask, ref Configuration.Adhoc.UploadPermissionMask, Configuration.Adhoc.PermissionOperator, PermissionsTypes.DirShowReadOnly);

                    }

                    // The same permission record is written back, so its home-folder scope from
                    // createTemporaryUser is kept.
                    serverInfo.oSite.SetPermission(m_perm, false);

                }
            }
            catch (Exception Ex)
            {
                GlobalFunction.Log(String.Format("   Failed to reset permissions for a user {0} on site {1}, error:{2}", ui.strUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                throw new ApplicationException("An Internal error has occurred. Error Code 10019", Ex);

            }

            GlobalFunction.Log("  Successfully finalized temporary User Information", LogLevelTypes.Info);
            GlobalFunction.Log("END-> Finalize Temporary User Information", LogLevelTypes.Events);
        }

        /// <summary>
        /// Validate the email addresses in the To, From and CC fields.
        /// </summary>
        /// <param name="email">A common separated string of valid email addresses.</param>
        /// <returns>Returns true if emails are allowed and false if emails are not allowed</returns>
        public bool isValidEmailDomain(string email)
        {
            // Null or empty input is treated as valid, which lets optional Cc and Bcc pass.
            if (!string.IsNullOrEmpty(email))
            {
                // Semicolons are turned into commas so both separators split the same way; entries
                // are passed on untrimmed, which substring matching tolerates.
                string emailAddressString = email.Trim().Replace(";", ",");
                //split the string if comma yields many email address handle each one invidually
                foreach (string emailAddress in emailAddressString.Split(','))
                {
                    if (Configuration.Adhoc.EnableEmailFiltering)
                    {
                        if (!isValidDestinationDomain(emailAddress))
                        {
                            return false;
                        }
                    }
                    else //Configuration.Adhoc.EnableEmailFiltering return true for all
                    {
                        // With filtering off the first entry returns true, so no entry is checked.
                        return true;
                    }

                }
                return true; //we got past the foreach loop so everything must be valid return true
            }
            return true; // nothing to check return true
        }

        /// <summary>
        /// Validate the email addresses in the To, From and CC fields.
        /// </summary>
        /// <param name="email">A common separated string of valid email addresses.</param>
        /// <returns>Returns true if emails are allowed and false if emails are not allowed</returns>
        public bool isValidEmailAddress(string email)
        {
            if (!string.IsNullOrEmpty(email))
            {
                string emailAddressString = email.Trim().Replace(";", ",");
                //split the string if comma yields many email address handle each one invidually
                foreach (string emailAddress in emailAddressString.Split(','))
                {
                    if (emailAddress.Trim().Length > 0 && !GlobalFunction.IsEmail(emailAddress.Trim()))
                        return false;
                }
                return true; //we got past the foreach loop so everything must be valid return true
            }
            return true; // nothing to check return true
        }
        /// <summary>
        /// NOTE: blacklist hast precedence over whitelist.
        /// </summary>
        /// <param name="emailAddress">string to be tested</param>
        /// <returns></returns>
        private bool isValidDestinationDomain(string emailAddress)
        {
            // blacklist has precedence over whitelist (allow)
            // if whitelist is not blank or * then deny all except for whitelist destinations
            // if blacklist is not blank but is * and is * then deny all the requests

            string whitelist = Configuration.Adhoc.WhiteListDestinationDomain;
            // Both lists are comma-separated and matched as substrings of the whole address. An
            // open whitelist (empty or *) with an empty blacklist accepts all; an open whitelist
            // with a blacklist rejects any address containing an entry; a set whitelist is applied
            // only when the blacklist is *, and then the address must contain one of its entries;
            // a set whitelist with any other blacklist accepts all.
            string blacklist = Configuration.Adhoc.BlackListDestinationDomain;

            if (whitelist.Trim() == "*" || whitelist.Trim() == "")
            {
                if (blacklist.Trim() == "")
                {
                    return true;
                }
            }

            if (whitelist.Trim() == "*" || whitelist.Trim() == "")
            {
                string[] blacklisted = blacklist.Split(',');
                foreach (String blackentry in blacklisted)
                {
                    if (emailAddress.Contains(blackentry.Trim()))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (blacklist.Trim() == "*")
                {

                    string[] whitelisted = whitelist.Split(',');
                    foreach (String whiteentry in whitelisted)
                    {
                        if (emailAddress.Contains(whiteentry.Trim()))
                        {
                            return true;
                        }

                    }

                    return false; // we didn't find this email address
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Check settings level is valid or exceptions will be logged to errorMessage
        /// </summary>
        /// <param name="errorMessage">Container for any excepetions encountered while attempting to connect</param>
        public void TryConnect(ref List<String> errorMessage)
        {
            // Connection and settings-level failures are collected as messages rather than thrown;
            // the caller must pass a non-null list.
            try
            {
                GlobalFunction.Log(String.Format("  Testing connection with EFT Server..."), LogLevelTypes.Events);
                EFTSERVERINFO serverInfo = connectToEFTServer();
                GlobalFunction.Log(String.Format("      Retrieving settings level..."), LogLevelTypes.Verbose);
                SFTPCOMINTERFACELib.ICIClientSettings COMClientSetting = null;

                try
                {
                    //retrieve the client settings level
                    COMClientSetting = serverInfo.oSite.GetSettingsLevelSettings(Configuration.Adhoc.SettingsLevel);
                    GlobalFunction.Log(String.Format("      Successfully retrieved settings level."), LogLevelTypes.Info);
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("      Fail to retrive Setting Level information. Error: {0}", Ex.Message), LogLevelTypes.Error);
                    errorMessage.Add(String.Format("Fail to retrive Setting Level information. Error: {0}", Ex.Message));
                }

                // The session is closed whether or not the settings level was found.
                serverInfo.oServer.Close();
                // manually release handles
                while (Marshal.IsComObject(COMClientSetting) && Marshal.ReleaseComObject(COMClientSetting) > 0) ;
                COMClientSetting = null;


            }
            catch (ApplicationException appEx)
            {
                errorMessage.Add(appEx.Message);
            }
            catch (Exception ex)
            {

                errorMessage.Add(ex.Message);
            }

        }

        /// <summary>
        /// Gets the users with a full name and a valid email from every settings level of the site except the configured one
        /// </summary>
        /// <returns></returns>
        public List<EFTUSERINFO> GetUsers()
        {
            // Any error ends the scan and is only logged, so the caller gets whatever users were
            // gathered before it, possibly an empty list.
            List<EFTUSERINFO> Users = new List<EFTUSERINFO>();
            try
            {
                GlobalFunction.Log(String.Format("  Getting Users from EFT Server..."), LogLevelTypes.Events);
                EFTSERVERINFO serverInfo = connectToEFTServer();
                EFTUSERINFO user;
                Array settingsLevels, users;
                //get all the settings level from the Site
                settingsLevels = (Array)serverInfo.oSite.GetSettingsLevels();

                SFTPCOMINTERFACELib.ICIClientSettings iciClientSetting = null;
                // Settings levels arrive as a COM array; null means there is nothing to scan.
                if (settingsLevels != null)
                {
                    //for each settings level found get the list and its users
                    for (int i = 0; i <= settingsLevels.Length - 1; i++)
                    {
                        //skips over the configured settings level.
                        if (!Configuration.Adhoc.SettingsLevel.Equals((String)settingsLevels.GetValue(i), StringComparison.InvariantCultureIgnoreCase))
                        {
                            //retrieve all the users for the current setting levels
                            users = (Array)serverInfo.oSite.GetSettingsLevelUsers((String)settingsLevels.GetValue(i));

                            // Users of the configured settings level, where createTemporaryUser
                            // places the temporary accounts, are skipped by the test above.
                            if (users != null)
                            {
                                for (int j = 0; j <= users.Length - 1; j++)
                                {
                                    user = new EFTUSERINFO();
                                    user.strUserName = (String)users.GetValue(j);
                                    // Each user's settings are read by name; a failure here aborts
                                    // the whole scan through the outer catch.
                                    try
                                    {
                                        GlobalFunction.Log(String.Format("      Getting a reference to the user '{0}' on site '{1}'...", TemporaryUserName, Configuration.Adhoc.SettingsLevel), LogLevelTypes.Verbose);
                                        iciClientSetting = serverInfo.oSite.GetUserSettings(user.strUserName);
                                    }
                                    catch (Exception Ex)
                                    {
                                        GlobalFunction.Log(String.Format("      Could not get a reference to the user {0} on site {1}, Error:{2}", TemporaryUserName, Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
                                        throw new ApplicationException("An Internal error has occurred. Error Code 10016", Ex);
                                    }
                                    user.FullName = iciClientSetting.FullName.Trim();
                                    user.Email = iciClientSetting.Email.Trim();
                                    // A user is kept only with a non-empty trimmed full name and
                                    // an email that passes the address syntax check.
                                    if (!string.IsNullOrEmpty(user.Email) && !string.IsNullOrEmpty(user.FullName))
                                        if (this.isValidEmailAddress(user.Email))
                                            Users.Add(user);

                                }
                            }
                        }
                    }
                }

                // manually release handles
                if (iciClientSetting != null)
                {
                    while (Marshal.IsComObject(iciClientSetting) && Marshal.ReleaseComObject(iciClientSetting) > 0) ;
                    iciClientSetting = null;
                }

                GlobalFunction.Log(String.Format("  {0} users retrieved from EFT Server...", Users.Count), LogLevelTypes.Events);
            }
            catch (ApplicationException appEx)
            {
                GlobalFunction.Log(String.Format("      Unable to obtain Users from site {0}, Error:{1}", Configuration.Adhoc.SiteName, appEx.Message), LogLevelTypes.Error);
            }
            catch (Exception Ex)
            {
                GlobalFunction.Log(String.Format("      Unable to obtain Users from site  {0}, Error:{1}", Configuration.Adhoc.SiteName, Ex.Message), LogLevelTypes.Error);
            }

            return Users;
        }

        /// <summary>
        /// Writes an audit record when the server has ARM enabled: one transaction row, then file
        /// and email rows that share an upper-cased GUID. Errors are logged and swallowed so a
        /// failed audit never fails the send, and the result is false on every path.
        /// </summary>
        private bool logTransactionToDatabase(ref EFTSERVERINFO serverInfo, string RemoteIPAddress, string strUserName, string strPassword, int intExpiryDays, string strFrom, string strTo, string strCC, string strBcc, string strSubject, string strBody, Dictionary<string, FileInfo> colFiles)
        {
            bool retbool = false;
            //get handle on instance
            SFTPCOMINTERFACELib.CIAudit auditlink = serverInfo.oServer.Auditor();

            // With ARM off nothing is written.
            if (serverInfo.oServer.EnableARM)
            {
                try
                {                   
                    // audit the transaction...
                    Guid guid = Guid.NewGuid();

                    // have to make it upppercase for the parameters to be correct as required by EFT SOM
                    string strguid = guid.ToString().ToUpper();

                    // log the transaction...
                    auditlink.AuditSATTransaction(
                        GlobalFunction.escapeDatabaseString(strFrom),
                        GlobalFunction.escapeDatabaseString(strSubject),
                        GlobalFunction.escapeDatabaseString(strBody),
                        GlobalFunction.escapeDatabaseString(strUserName),
                        GlobalFunction.escapeDatabaseString(strPassword),
                        Configuration.Adhoc.SiteName,
                        intExpiryDays,
                        strguid,
                        RemoteIPAddress,
                        "");

                    // Log the files...
                    if (colFiles != null && colFiles.Count > 0)
                    {
                        string strFile;
                        foreach (KeyValuePair<String, FileInfo> file in colFiles)
                        {
                            // Empty files are not recorded; names come from the dictionary key
                            // with any client path removed.
                            if (file.Value.Length > 0)
                            {
                                strFile = System.IO.Path.GetFileName(file.Key);
                                auditlink.AuditSATFile(GlobalFunction.escapeDatabaseString(strFile), file.Value.Length, strguid);
                            }
                        }
                    }

                    // log the email addresses...
                    string[] stringSeparators = { ";", "," };

                    // To...
                    string[] strArrays = strTo.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strEmail in strArrays)
                    {
                        auditlink.AuditSATEmail(GlobalFunction.escapeDatabaseString(strEmail), (int)EmailTypes.To, strguid);
                    }

                    // CC...
                    strArrays = strCC.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strEmail in strArrays)
                    {
                        auditlink.AuditSATEmail(GlobalFunction.escapeDatabaseString(strEmail), (int)EmailTypes.CC, strguid);
                    }

                    // Bcc...
                    strArrays = strBcc.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strEmail in strArrays)
                    {
                        auditlink.AuditSATEmail(GlobalFunction.escapeDatabaseString(strEmail), (int)EmailTypes.Bcc, strguid);
                    }
                }
                catch (Exception Ex)
                {
                    GlobalFunction.Log(String.Format("Exception trying to log to database:Error:  {0} \n", Ex.Message), LogLevelTypes.Error);
                }
            }
            return retbool;
        }
        #endregion
    }
}
