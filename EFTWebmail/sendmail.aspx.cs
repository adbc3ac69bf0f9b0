/*
 * Serves a form that sends a message with uploaded files through EFTAdhoc. Page_Load checks
 * version expiry and trial registration on every request. On first load it also fills and locks
 * the From field from application settings and, with AD extensions, checks the user's group
 * membership. SendButton_Click copies the form into a new EFTAdhoc, validates and sends it, then
 * writes the recipients and sender to cookies that GetFromDefaultText and the address book read on
 * later visits. Application entries such as UseADExtensions, LockFromField and the AD-* keys are
 * cast directly, so they must exist with the expected types.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Net.Mail;
using Caldavel.EFTAdhoc.Common;
using Caldavel.EFTAdhoc.Client;
using System.Collections.Generic;
using Caldavel.EFTAdhoc.ActiveDirectory;


	public partial class AjaxPage : System.Web.UI.Page
	{

		private Dictionary<string, FileInfo> m_arLocalTemporaryUploadedFiles = new Dictionary<string, FileInfo>();
		/// <summary>
		/// A new instance is created on each Send click, so no message state carries over between
		/// postbacks.
		/// </summary>
		private EFTAdhoc myEFTAdhoc;
		/// <summary>
		/// LoadConfiguration is called on this object before each directory lookup.
		/// </summary>
		private adUser adUserObject = new adUser();

		protected System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
		}

		protected EFTWebmail.Global ApplicationInstance
		{
			get { return (EFTWebmail.Global)Context.ApplicationInstance; }
		}

        #region "Event Personalizations"
		protected void Page_Load(object sender, EventArgs e)
		{
			
			// The loading image path follows the current theme, and the same path is handed to the
			// client-side showProgressBar when Send is clicked.
			pathImage.Text = "App_Themes/" + Page.Theme + "/images/loadingAnimation.gif";
			this.SendButton.OnClientClick = "showProgressBar('App_Themes/" + Page.Theme + "/images/loadingAnimation.gif');";
			Response.CacheControl = "no-cache";

			// The expiry check sits before the try block, so its transfer to ExpiredVersion.aspx
			// is outside the error handler below.
			if (Registration.IsVersionExpired())
			{
				Server.Transfer("ExpiredVersion.aspx");
				return;
			}
			try
			{
				// This runs on postbacks too, so the trial label and Send button state are
				// refreshed on every request.
				ProcessRegistration();
				if (!Page.IsPostBack)
				{
					SetFromFieldDefaultProperties();
					// Access is checked only on the first load, and postbacks skip IsValidUser.
					if (IsValidUser() == false)
					{
						Response.Redirect("AccessDenied.aspx");
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunction.Log(string.Format("Failed to load startup page Error: {0} \n\n\n StackTrace: {1}", ex.Message, ex.StackTrace), Caldavel.EFTAdhoc.Client.LogLevelTypes.Error);
				// Error.aspx receives the message through the "Error" session entry.
				Session.Add("Error", ex.Message);
				Server.Transfer("Error.aspx");
			}
		}

		protected void ShowCcandBccToggleButton_Click(object sender, EventArgs e)
		{
			ShowCcandBcc(this.ShowCcandBccToggleButton.Checked);
		}

		protected void RemoteFilesCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		//===========================================================
		protected void SendButton_Click(object sender, System.EventArgs e)
		{
			myEFTAdhoc = new EFTAdhoc();
			HttpContext CurrentContext = System.Web.HttpContext.Current;

			myEFTAdhoc.RemoteIPAddress = CurrentContext.Request.UserHostAddress;

			// With AD extensions, the sender is recomputed on the server instead of being read
			// from the text box.
			if ((bool)Application["UseADExtensions"] == true)
			{
				myEFTAdhoc.From = GetFromDefaultText();
			}
			else
			{
				myEFTAdhoc.From = this.FromTextBox.Text;
			}
			// The email boxes separate addresses with ';', and these are turned into commas for
			// EFTAdhoc.
			myEFTAdhoc.To = this.ToTextBox.EmailValues.Replace(';', ',');
			myEFTAdhoc.Cc = this.CcTextBox.EmailValues.Replace(';', ',');
			myEFTAdhoc.Bcc = this.BccTextBox.EmailValues.Replace(';', ',');

			myEFTAdhoc.Subject = this.SubjectTextBox.Text;
			myEFTAdhoc.Body = this.NotesTextBox.Text;
			myEFTAdhoc.AllowUploads = this.AllowUploadsToggleButton.Checked;
			myEFTAdhoc.SendMeCopy = this.SendmeCopyToggleButton.Checked;

			myEFTAdhoc.ImageLogoPath = Server.MapPath("App_Themes/" + Page.Theme + "/images/");

			// Every file posted with the request is handed over, not only those from one control.
			myEFTAdhoc.HTTPFilesToSend = CurrentContext.Request.Files;

			// A status other than Ok is written to modalValidationCode as its integer value for
			// the client, and "0" marks success.
			EFTAdhoc.EFTAdhocValidationStatus validationStatus = myEFTAdhoc.validate();
			if (validationStatus == EFTAdhoc.EFTAdhocValidationStatus.Ok)
			{
				try
				{
					myEFTAdhoc.send();
					//If the validation is passed, then it'll add the name and email to the static cookies
					CreateUpdateAddressBook("toList", this.ToTextBox.EmailValues, this.CcTextBox.EmailValues, this.BccTextBox.EmailValues, 1);
					// The From text box value is stored even when AD extensions supplied a
					// different sender.
					CreateUpdateAddressBook("currentUser", this.FromTextBox.Text, "", "", 1);
					this.modalValidationCode.Text = "0";
				}
				catch (Exception ex)
				{
					GlobalFunction.Log(string.Format("Failed in SendButton: {0} \n\n\n StackTrace: {1}", ex.Message, ex.StackTrace), Caldavel.EFTAdhoc.Client.LogLevelTypes.Error);
					Session.Add("Error", ex.Message);
					Server.Transfer("Error.aspx");

				}
				finally
				{
					// Registration state is re-read after every send attempt, successful or not.
					ProcessRegistration();
				}
			}
			else
			{
				this.modalValidationCode.Text = Convert.ToString((int)validationStatus);
			}
		}

		//===========================================
		#endregion

		#region "Event Functions"

		private void SetFromFieldDefaultProperties()
		{
			FromTextBox.Text = GetFromDefaultText();
			FromTextBox.Enabled = GetFromEnable();
			SetDefaultFocus();
		}

		private bool GetFromEnable()
		{
			if ((bool)Application["LockFromField"] == false)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void SetDefaultFocus()
		{
			// Focus goes to From when it is editable, otherwise to To.
			if ((bool)Application["LockFromField"] == false)
			{
				FromTextBox.Focus();
			}
			else
			{
				ToTextBox.Focus();
			}
		}

		private bool IsValidUser()
		{
			if ((bool)Application["UseADExtensions"] == true)
			{
				try {
					adUserObject.LoadConfiguration();

					// The authentication type is only logged and does not affect the result.
					if (User.Identity.AuthenticationType.ToString().ToUpper().Trim() == "BASIC") {
						GlobalFunction.Log("Basic Authentication Detected", LogLevelTypes.Verbose);
					} else {
						GlobalFunction.Log("Windows Authentication Detected", LogLevelTypes.Verbose);
					}

					// An empty value or "*" admits any user. Otherwise the comma-separated group
					// names go to IsUserMemberOf, and a false result denies access.
					if (!(string.IsNullOrEmpty(Application["AD-AuthorizedGroupListName"].ToString())) && Application["AD-AuthorizedGroupListName"].ToString() != "*") {
						if (!adUserObject.IsUserMemberOf(User.Identity.Name, Application["AD-AuthorizedGroupListName"].ToString().Split(','))) {
							return false;
						}
					}

				} catch (Exception ex) {
					GlobalFunction.Log(string.Format(" An Internal error has occurred. Error Code 10028, Error: {0} StackTrace: {1}", ex.Message, ex.StackTrace), Caldavel.EFTAdhoc.Client.LogLevelTypes.Error);
					// Any failure is rethrown with code 10028, and Page_Load's handler then routes
					// it to Error.aspx.
					throw new ApplicationException("An Internal error has occurred. Error Code 10028", ex);
				}
			}
			return true;
		}

			private string GetFromDefaultText()
			{
				if ((bool)Application["UseADExtensions"] == true)
				{
					try {
						adUserObject.LoadConfiguration();

						// When AD-SetFromFieldWithEmail is true, the sender comes from a directory
						// attribute. Otherwise it falls back to the currentUser cookie, as in the
						// non-AD branch.
						if ((bool)Application["AD-SetFromFieldWithEmail"] == true) {
							return adUserObject.GetUserProperty(User.Identity, adUserObject.SenderEmailDisplayAttribute);
						} else {

							// This cookie is written by CreateUpdateAddressBook after a successful
							// send.
							if ((Request.Cookies["currentUser"] != null)) {
								return Request.Cookies["currentUser"].Value;
							} else {
								return "";
							}
						}
					} catch (Exception ex) {
						GlobalFunction.Log(string.Format(" An Internal error has occurred. Error Code 10028, Error: {0} StackTrace: {1}", ex.Message, ex.StackTrace), Caldavel.EFTAdhoc.Client.LogLevelTypes.Error);
						throw new ApplicationException("An Internal error has occurred. Error Code 10028", ex);
					}

				}
				else
				{
					if ((Request.Cookies["currentUser"] != null))
					{
						return Request.Cookies["currentUser"].Value;
					}
					else
					{
						return "";
					}
				}
			}

			private void ShowCcandBcc(bool visible)
			{
				// The Cc and Bcc buttons and boxes are shown or hidden together.
				BccButton.Visible = visible;
				BccTextBox.Visible = visible;
				CcButton.Visible = visible;
				CcTextBox.Visible = visible;
			}

			private void ProcessRegistration()
			{
				// In trial mode with no transactions left, the label is set and the request is
				// then transferred to ExpiredVersion.aspx.
				if (Registration.RegistrationType == Registration.RegType.REG_TRIAL)
				{
					this.TrialPanel.Visible = true;
					if (Registration.RemainingTransactions > 0)
					{
						this.TrialLabel.Text = string.Format("CaldaVel&reg; Secure Ad Hoc Transfer Module is currently running in TRIAL mode. There are {0} transactions remaining for this session.", Registration.RemainingTransactions);
					}
					else
					{
						this.TrialLabel.Text = "The Total transactions allowed for this session have been completed. Please upgrade to the full version.";
						Server.Transfer("ExpiredVersion.aspx");
					}

				}

				// Because & binds tighter than |, this reads as: full registration, or trial with
				// remaining > 0. For example, a trial with 0 remaining disables Send. Both
				// operands are evaluated because these operators do not short-circuit.
				if (Registration.RegistrationType == Registration.RegType.REG_FULL | Registration.RegistrationType == Registration.RegType.REG_TRIAL & Registration.RemainingTransactions > 0)
				{
					this.SendButton.Enabled = true;
					this.SendButton.Attributes.Add("alt", "Send Info");
				}
				else
				{
					this.SendButton.Attributes.Add("alt", "Trial version has expired.");
					this.SendButton.Enabled = false;
				}
			}

			/// <summary>
			/// Deletes the folder recursively. Only UnauthorizedAccessException is wrapped, with
			/// code 10007, and other exceptions propagate unchanged.
			/// </summary>
			private void CleanTemporaryFiles(string TempFolder)
			{
				if (Directory.Exists(TempFolder))
				{
					try
					{
						Directory.Delete(TempFolder, true);
					}
					catch (UnauthorizedAccessException ex)
					{
						GlobalFunction.Log(string.Format("Error: {0} StackTrace: {1}", ex.Message, ex.StackTrace), Caldavel.EFTAdhoc.Client.LogLevelTypes.Error);
						throw new ApplicationException("An Internal error has occurred. Error Code 10007", ex);
					}
				}
			}

			//This function will loop through the toList and store the email addresses
			//into the cookies so the emails are shown by default.
			private void CreateUpdateAddressBook(string cookieName, string toValue, string ccValue, string bccValue, int expireDays)
			{
				// For the recipient cookie, new addresses are merged into the incoming cookie
				// value. For currentUser, the value is simply replaced.
				string cookieValue = "";

				if (cookieName != "currentUser")
				{
					//First check if the cookies exists.
					if (Request.Cookies[cookieName] != null)
					{
						cookieValue = Request.Cookies[cookieName].Value;
					}
					else
					{
						// Without an incoming cookie, the merge starts from an empty list.
						GlobalFunction.Log("No incoming address book cookie found.", LogLevelTypes.Verbose);
					}

					//Build the list of recipients from the To, Cc, and Bcc boxes
					string recipientList = toValue;
					// Empty Cc or Bcc values are skipped so no empty segment is joined in.
					if (ccValue != "")
					{
						recipientList = recipientList + "," + ccValue;
					}

					if (bccValue != "")
					{
						recipientList = recipientList + "," + bccValue;
					}
					// The raw EmailValues passed in may still contain ';', so they are normalized
					// here before splitting.
					recipientList = recipientList.Replace(';', ',');

					//Now append each email found in the recipient list to the cookie list
					foreach (string recipientAddress in recipientList.Split(','))
					{
						if (cookieValue == "")
						{
							cookieValue = recipientAddress.Trim();
						}
						else
						{
							if (!(cookieValue.Contains(recipientAddress.Trim())))
							{
								cookieValue = cookieValue + "," + recipientAddress.Trim();
							}
						}
					}

					//chopoff the final "," that might've been added by the loop.
					if (cookieValue.Substring(cookieValue.Length - 1, 1) == ",")
					{
						cookieValue = cookieValue.Substring(0, (cookieValue.Length) - 1);
					}
				}
				else
				{
					//Process the currentUser cookie
					cookieValue = toValue;
				}

				//Finaly create the cookie for the TO list.
				Response.Cookies[cookieName].Value = cookieValue;
				//the cookie will hold for the given number of days
				Response.Cookies[cookieName].Expires = System.DateTime.Now.AddDays(expireDays);
				// The full merged cookie value is logged at verbose level.
				GlobalFunction.Log(string.Format("We are setting the Address Book cookie to: {0}\n", cookieValue), LogLevelTypes.Verbose);
			}

		#endregion

}
