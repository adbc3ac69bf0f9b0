/*
 * Builds notification email bodies, either from a template file under the web application's
 * Templates folder or from built-in default text, and sends them over SMTP, directly or on a
 * thread-pool thread. GetMailContentFromTemplate reads the named file, or falls back to
 * GetDefaultMailContent when the file is absent, and passes the result through
 * GlobalFunction.FillData with the MailValues table. SendMessage wraps the finished text in an
 * HTML or plain-text alternate view, optionally embeds the logo from ImageLogoFile, and sends it
 * with credentials chosen from the SMTP configuration. SendMessageAsync queues the same send after
 * a configured delay. MailValues must be set before building content, and ImageLogoFile before an
 * HTML send that keeps the logo.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Collections;
using System.Net.Mime;
using System.Threading;
using Caldavel.EFTAdhoc.Client;
using static Caldavel.EFTAdhoc.Client.Configuration;
using System.Web;

namespace Caldavel.EFTAdhoc.Common
{
    public class MailHelper
    {

        #region Public Properties
        /// <summary>
        /// Table handed to GlobalFunction.FillData with the body text in both paths of
        /// GetMailContentFromTemplate, so it must be assigned before that method is called.
        /// </summary>
        public Hashtable MailValues;
        /// <summary>
        /// Read only by SendMessage when the format is HTML and the logo attachment is not removed;
        /// its Exists property is read directly then, so it must be assigned before such a send.
        /// </summary>
        public FileInfo ImageLogoFile;        
        #endregion


        /// <summary>
        /// Function that emplements the use of a template as type 
        /// to send the email
        /// </summary>
        /// <param name="type">
        /// Variable defined of EmailNotificationTemplateTypes from Adhoc component General
        /// </param>
        /// <returns>
        /// A string inside the type template with inserted hashtable values from Adhoc
        /// </returns>
        public string GetDefaultMailContent(EmailNotificationTemplateTypes type)
        {
            // Stays empty, and is returned empty, when the type matches none of the four branches
            // below.
            string strTmpBuffer = "";

            // The configured format picks the line break: HTML templates end lines with <BR>, any
            // other format uses \n, and SendMessage checks the same setting to choose the content
            // type.
            if (MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
            {
                if (type == EmailNotificationTemplateTypes.UsernamePasswordTemplate)
                {
                    // The logo placeholder is emitted only while the logo attachment is kept,
                    // matching SendMessage, which adds the linked logo image under the same
                    // condition.
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% <BR>";
                        strTmpBuffer += " <BR>";
                    }
                    strTmpBuffer += "%NOTES% <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Your credentials: <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Username: %USERNAME%<BR>";
                    strTmpBuffer += "Password: %PASSWORD%<BR>";
                    strTmpBuffer += "<BR>";
                    strTmpBuffer += "Download URL: <BR>";
                    strTmpBuffer += "%URL% <BR>";
                    strTmpBuffer += "<BR>";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days.<BR>";
                    strTmpBuffer += "<BR>";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system. <BR>";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                // The types are tested with separate if statements rather than else-if, but an
                // enum value can match only one, so at most one block appends text.
                if (type == EmailNotificationTemplateTypes.UsernameMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO%  <BR>";
                        strTmpBuffer += " <BR>";
                    }
                    strTmpBuffer += "%NOTES% <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Your password will be sent in a separate email to protect your account privacy. <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Username: %USERNAME%<BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Download URL:  <BR>";
                    strTmpBuffer += "%URL%  <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  <BR>";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                // Unlike the other templates, no blank line follows the notes here, so the privacy
                // sentence sits directly under them.
                if (type == EmailNotificationTemplateTypes.PasswordMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% <BR>";
                        strTmpBuffer += " <BR>";
                    }
                    strTmpBuffer += "%NOTES% <BR>";
                    strTmpBuffer += "Your username will be sent in a separate email to protect your account privacy. <BR>";
                    strTmpBuffer += "Password: %PASSWORD%<BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Download URL: <BR>";
                    strTmpBuffer += "%URL%  <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                if (type == EmailNotificationTemplateTypes.SingleClickAuthMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% <BR>";
                        strTmpBuffer += " <BR>";
                    }
                    strTmpBuffer += " %NOTES% <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Your Crendentials: <BR>";
                    strTmpBuffer += "Username: %USERNAME%<BR>";
                    strTmpBuffer += "Password: %PASSWORD%<BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "Download URL:  <BR>";
                    strTmpBuffer += "%URL%  <BR>";
                    strTmpBuffer += "Single-Click URL:  <BR>";
                    // The link points at the single-click address while showing the ordinary
                    // download URL as its visible text.
                    strTmpBuffer += "<a href='%SINGLE_CLICK_URL%'>%URL%</a> <BR/>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  <BR>";
                    strTmpBuffer += " <BR>";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }
            }
            else
            {
                // Plain-text variants of the same four templates, with the same placeholders, so
                // FillData works on either format without change.
                if (type == EmailNotificationTemplateTypes.UsernamePasswordTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% \n";
                        strTmpBuffer += " \n";
                    }
                    strTmpBuffer += "%NOTES% \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Your credentials: \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Username: %USERNAME%\n";
                    strTmpBuffer += "Password: %PASSWORD%\n";
                    strTmpBuffer += "\n";
                    strTmpBuffer += "Download URL: \n";
                    strTmpBuffer += "%URL% \n";
                    strTmpBuffer += "\n";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days.\n";
                    strTmpBuffer += "\n";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system. \n";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                if (type == EmailNotificationTemplateTypes.UsernameMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO%  \n";
                        strTmpBuffer += " \n";
                    }
                    strTmpBuffer += "%NOTES% \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Your password will be sent in a separate email to protect your account privacy. \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Username: %USERNAME%\n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Download URL:  \n";
                    strTmpBuffer += "%URL%  \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  \n";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                if (type == EmailNotificationTemplateTypes.PasswordMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% \n";
                        strTmpBuffer += " \n";
                    }
                    strTmpBuffer += "%NOTES% \n";
                    strTmpBuffer += "Your username will be sent in a separate email to protect your account privacy. \n";
                    strTmpBuffer += "Password: %PASSWORD%\n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Download URL: \n";
                    strTmpBuffer += "%URL%  \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }

                if (type == EmailNotificationTemplateTypes.SingleClickAuthMessageTemplate)
                {
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        strTmpBuffer += "%IMAGE_LOGO% \n";
                        strTmpBuffer += " \n";
                    }
                    strTmpBuffer += " %NOTES% \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Your Crendentials: \n";
                    strTmpBuffer += "Username: %USERNAME%\n";
                    strTmpBuffer += "Password: %PASSWORD%\n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "Download URL:  \n";
                    strTmpBuffer += "%URL%  \n";
                    strTmpBuffer += "Single-Click URL:  \n";
                    strTmpBuffer += "<a href='%SINGLE_CLICK_URL%'>%URL%</a> \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "The login above will expire in %EXPIRY_DAYS% days. \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "This message was sent using CaldaVel® Secure Ad Hoc Transfer system.  \n";
                    strTmpBuffer += " \n";
                    strTmpBuffer += "ServerTime: %SERVER_TIME%";
                }
            }
            // The %NAME% placeholders are still unfilled here; GetMailContentFromTemplate
            // substitutes them through FillData.
            return strTmpBuffer;
        }

        /// <summary>
        /// Read a template file an return it and make changes  
        /// if something fails return false; 
        /// </summary>
        public string GetMailContentFromTemplate(string sTemplateFileName)
        {
            string strTmpBuffer = "";
            string strTemplatePath = "";
            // HttpContext.Current is only available on a thread serving a web request, so this
            // method must run on such a thread and not from a thread-pool callback such as
            // SendMailBW_DoWork.
            strTemplatePath = HttpContext.Current.Server.MapPath("~/Templates") + "/" + sTemplateFileName;

            if (File.Exists(strTemplatePath) == true)
            {
                string ErrInfo = "";
                // If the read fails, the error is traced and the buffer is returned without
                // FillData being applied.
                if (GlobalFunction.TryReadFileContents(strTemplatePath, ref strTmpBuffer, ref ErrInfo) == false)
                {
                    Trace.TraceInformation(String.Format("Reading Error in the File {0}, ErrorMessage: {1} ", strTemplatePath, ErrInfo), LogLevelTypes.Error);
                }
                else
                {
                    strTmpBuffer = GlobalFunction.FillData(strTmpBuffer, MailValues);
                }
            }
            else
            {
                // An empty file name skips the log entry but still goes through the fallback
                // below.
                if (!string.IsNullOrEmpty(sTemplateFileName))
                {
                    //Log error (File does not exist)
                    Trace.TraceInformation(String.Format("File {0} not found, The system will use the default email Templates", strTemplatePath), LogLevelTypes.Error);
                }

                // The file name is compared with each configured template name to pick a default
                // body; for example, if it equals MailContent.PasswordMessageTemplate, the
                // password-only default is used. A name that matches none leaves the buffer empty,
                // and if two configured names are equal, the later test wins.
                if (sTemplateFileName == MailContent.UsernameMessageTemplate)
                {
                    strTmpBuffer = GetDefaultMailContent(EmailNotificationTemplateTypes.UsernameMessageTemplate);
                }
                if (sTemplateFileName == MailContent.PasswordMessageTemplate)
                {
                    strTmpBuffer = GetDefaultMailContent(EmailNotificationTemplateTypes.PasswordMessageTemplate);
                }
                if (sTemplateFileName == MailContent.UsernamePasswordTemplate)
                {
                    strTmpBuffer = GetDefaultMailContent(EmailNotificationTemplateTypes.UsernamePasswordTemplate);
                }
                if (sTemplateFileName == MailContent.SingleClickAuthMessageTemplate)
                {
                    strTmpBuffer = GetDefaultMailContent(EmailNotificationTemplateTypes.SingleClickAuthMessageTemplate);
                }

                // Defaults are filled just like file templates, so the same MailValues keys serve
                // both paths.
                strTmpBuffer = GlobalFunction.FillData(strTmpBuffer, MailValues);
            }

            return strTmpBuffer;
        }

        public void SendMessageAsync(String p_From, String p_to, String p_cc, String p_bcc, String p_subject, String p_message, bool p_SendmeCopy, bool SavetoDisk)
        {
            // WaitCallback carries a single object, so all arguments are packed into one string
            // array, with the two flags turned into "True" or "False" and parsed back in the
            // worker.
            string[] messageArgs = new string[8];
            messageArgs[0] = p_From;
            messageArgs[1] = p_to;
            messageArgs[2] = p_cc;
            messageArgs[3] = p_bcc;
            messageArgs[4] = p_subject;
            messageArgs[5] = p_message;
            messageArgs[6] = p_SendmeCopy.ToString();
            messageArgs[7] = SavetoDisk.ToString();
            WaitCallback sendMailCallback = new WaitCallback(SendMailBW_DoWork);
            // Returns as soon as the work item is queued; the caller gets no result or exception
            // from the send.
            ThreadPool.QueueUserWorkItem(sendMailCallback, messageArgs);
        }


        //Background worker to send emails
        private void SendMailBW_DoWork(object arg)
        {
            // The slot order must match the packing in SendMessageAsync. The delay below is in
            // seconds, for example an offset of 5 gives a 5000 ms sleep.
            string[] messageArgs = (string[])arg;
            //Sleep some seconds to allow send the account info first
            Thread.Sleep(Adhoc.PasswordEmailOffset * 1000);
            try
            {
                SendMessage(messageArgs[0], messageArgs[1], messageArgs[2], messageArgs[3], messageArgs[4], messageArgs[5], Boolean.Parse(messageArgs[6]), Boolean.Parse(messageArgs[7]));
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, since an unhandled exception on a
                // thread-pool thread ends the process. Because SendMessage wraps failures,
                // ex.Message here is the generic error code text; SendMessage has already traced
                // the underlying message and stack trace.
                Trace.TraceInformation(String.Format("   Background email send failed: {0}", ex.Message), LogLevelTypes.Error);
            }
        }

        /// <summary>
        /// The body is taken as an object and turned into text with Convert.ToString, so a null
        /// message yields an empty body.
        /// </summary>
        public void SendMessage(String p_From, String p_to, String p_cc, String p_bcc, String p_subject, object p_message, bool p_SendmeCopy, bool SavetoDisk)
        {
            try
            {

                Trace.TraceInformation("START -> Send Message", LogLevelTypes.Events);

                AlternateView alternateView;
                // The logo's content ID; an HTML body shows the image inline only if it refers to
                // it as cid:Logo.
                string logoId = "Logo";

                if (MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML)
                {
                    alternateView = AlternateView.CreateAlternateViewFromString(Convert.ToString(p_message), new ContentType("text/html"));
                    if (!MailContent.RemoveImageLogoAttachment)
                    {
                        // A missing logo file is only traced, and the message is still sent
                        // without the image.
                        if (!ImageLogoFile.Exists)
                        {
                            Trace.TraceInformation(String.Format("{0} file not found. ", ImageLogoFile.FullName), LogLevelTypes.Error);
                        }
                        else
                        {
                            LinkedResource theEmailImage;
                            theEmailImage = new LinkedResource(ImageLogoFile.FullName);
                            theEmailImage.ContentId = logoId;
                            theEmailImage.ContentType.Name = "Logo";
                            alternateView.LinkedResources.Add(theEmailImage);
                        }
                    }
                }
                else
                {
                    alternateView = AlternateView.CreateAlternateViewFromString(Convert.ToString(p_message), new ContentType("text/plain"));
                }

                // The body is carried only in the alternate view; the Body property is never set.
                MailMessage message = new MailMessage();
                message.AlternateViews.Add(alternateView);
                // A new client is created for each send, using the configured server and port.
                SmtpClient smtpclient = new SmtpClient(SMTP.Server, SMTP.Port);

                // Any authentication method other than the three checked leaves the client's
                // default credential settings unchanged.
                if (SMTP.AuthenticateMethod == SMTPAuthenticateTypes.Anonymous)
                {
                    smtpclient.UseDefaultCredentials = true;
                }
                else if (SMTP.AuthenticateMethod == SMTPAuthenticateTypes.BasicDigest)
                {
                    // The stored password is Base64-encoded in configuration and decoded with
                    // GlobalFunction.Decode64 just before use.
                    smtpclient.Credentials = new NetworkCredential(SMTP.SendUserName, GlobalFunction.Decode64(SMTP.SendPassword));
                }
                else if (SMTP.AuthenticateMethod == SMTPAuthenticateTypes.NTLMChallenge)
                {
                    smtpclient.Credentials = new NetworkCredential(SMTP.SendUserName, GlobalFunction.Decode64(SMTP.SendPassword), SMTP.Domain);
                }

                // A null sender or recipient, or an address that cannot be parsed, throws here and
                // ends in the catch block below. MailAddressCollection.Add accepts a
                // comma-separated list, so p_to, p_cc and p_bcc can each name several recipients.
                message.From = new MailAddress(p_From.Trim());
                message.To.Add(p_to.Trim());

                if (!String.IsNullOrEmpty(p_cc))
                {
                    message.CC.Add(p_cc.Trim());
                }

                if (!String.IsNullOrEmpty(p_bcc))
                {
                    message.Bcc.Add(p_bcc.Trim());
                }

                if (!String.IsNullOrEmpty(p_subject))
                {
                    message.Subject = p_subject.Trim();
                }

                // With the copy flag set, the sender is added as a blind copy, so the copy does
                // not appear in the visible recipient lists.
                if (p_SendmeCopy == true)
                    message.Bcc.Add(p_From.Trim());


                if (MailContent.EmailTemplateFormat == EmailTemplateTypes.HTML) message.IsBodyHtml = true;
                else message.IsBodyHtml = false;

                // The Bcc list is written to the trace along with To and Cc.
                Trace.TraceInformation(String.Format("   Sending Email to: '{0}', Cc:'{1}', Bcc:'{2}'", message.To.ToString(), message.CC.ToString(), message.Bcc.ToString()), LogLevelTypes.Info);
                smtpclient.Send(message);
                Trace.TraceInformation(String.Format("   Email sent successfully.", new object[0]), LogLevelTypes.Events);
            }
            catch (Exception ex)
            {
                Trace.TraceInformation(String.Format("   Failed to send Message \n\n\nError: {0} \n\n\n StackTrace: {1}", ex.Message, ex.StackTrace), LogLevelTypes.Error);

                // Callers see only this generic ApplicationException; the original error is kept
                // as its InnerException and has already been traced above.
                throw new ApplicationException("An Internal error has occurred. Error Code 10020", ex);
            }

            // Reached only after a successful send, since every failure leaves through the throw
            // above.
            Trace.TraceInformation("END-> Send Message", LogLevelTypes.Events);
        }
    }
}
