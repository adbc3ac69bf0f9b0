/*
 * Turns a numeric error code passed in the query string into a title and an HTML message shown in
 * a popup page. Page_Load reads the "errorType" parameter, parses it as an integer and matches it
 * against the values of the EFTAdhocValidationStatus enum. It then writes a fixed text into the
 * two labels. Codes that match no case, and values that do not parse, fall back to a generic
 * "System Error" text.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Caldavel.EFTAdhoc.Client;

/// <summary>
/// Implementing IRequiresSessionState gives the page read-write access to session state, though the
/// logic shown here never touches the session.
/// </summary>
public class ErrorPopup : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Page_Load fills this label and errorMessage from the query string. When no code is supplied,
    /// they keep whatever the page markup declares.
    /// </summary>
    protected System.Web.UI.WebControls.Label errorTitle;
    
    protected System.Web.UI.WebControls.Label errorMessage;
    
    protected System.Web.UI.WebControls.ImageButton OKButton;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// The cast assumes the profile provider returns a DefaultProfile. Any other profile type makes
    /// this getter throw InvalidCastException.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// The getter throws InvalidCastException if the running application object is not an
    /// EFTWebmail.Global.
    /// </summary>
    protected EFTWebmail.Global ApplicationInstance {
        get {
            return ((EFTWebmail.Global)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e) {
        // With no "errorType" parameter, the whole block is skipped and neither label is changed.
        if ((Request.QueryString["errorType"]!=null)) {
            int errorType;
            // TryParse rejects anything outside Int32, so both "abc" and "99999999999" go to the
            // else branch instead of the switch.
            if (int.TryParse(Request.QueryString["errorType"], out errorType)) {
                switch (errorType) {
                    // Each case casts an enum member to int so it can be compared with the parsed
                    // code. The enum members therefore need distinct underlying values, or the
                    // switch will not compile.
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_FromIsEmpty:
                        // A Label does not HTML-encode its Text, so the <b> tags render as bold in
                        // the popup.
                        errorMessage.Text = "The <b>From...</b> email address cannot be empty.";
                        errorTitle.Text = "Required Field";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_ToIsEmpty:
                        errorMessage.Text = "The <b>To...</b> email address cannot be empty.";
                        errorTitle.Text = "Required Field";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_FilesNull:
                        errorMessage.Text = "You must attach a file or select the <b>Allow Upload</b> button so the recipient may upload a file.";
                        errorTitle.Text = "Required Field";
                        break;
                    // This code reports a server-side setup problem rather than bad user input,
                    // which is why the title is "System Error" instead of "Required Field".
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_ImageLogoPathEmpty:
                        errorMessage.Text = "The image logo for the notification email was not found.";
                        errorTitle.Text = "System Error";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_FromIsInvalid:
                        errorMessage.Text = "The <b>From...</b> email address is invalid.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_ToIsInvalid:
                        errorMessage.Text = "The <b>To...</b> email address is invalid.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_CcIsInvalid:
                        errorMessage.Text = "The <b>Cc...</b> email address is invalid.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_BccIsInvalid:
                        errorMessage.Text = "The <b>Bcc...</b> email address is invalid.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_FromContainsRestrictedDomains:
                        errorMessage.Text = "The <b>From...</b> email address is invalid due to security restrictions.  Please enter an alternate email address.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_ToContainsRestrictedDomains:
                        errorMessage.Text = "The system found an invalid <b>To...</b> email address due to security restrictions.  Please enter an alternate email address.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_CcContainsRestrictedDomains:
                        errorMessage.Text = "The system found an invalid <b>Cc...</b> email address due to security restrictions.  Please enter an alternate email address.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_BccContainsRestrictedDomains:
                        errorMessage.Text = "The system found an invalid <b>Bcc...</b> email address due to security restrictions.  Please enter an alternate email address.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_NotEnoughSpaceonTemp:
                        errorMessage.Text = "The system cannot delivery file(s) because the drive where the Temporary Directory resides is full.  Please notify to your System Administrator.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    case (int)EFTAdhoc.EFTAdhocValidationStatus.Error_NotEnoughSpaceonFileServer:
                        errorMessage.Text = "The system cannot delivery file(s) because the drive where EFT Server resides is full.  Please notify to your System Administrator.";
                        errorTitle.Text = "Invalid Input";
                        break;
                    // An integer that matches no case is echoed back. For example, "errorType=42"
                    // yields "An Internal error has occurred. Error Code 42", and negative values
                    // are shown the same way.
                    default:
                        errorMessage.Text = ("An Internal error has occurred. Error Code " + errorType);
                        errorTitle.Text = "System Error";
                        break;
                }
            }
            else {
                // A value that does not parse always reports the fixed code 10009, so the raw
                // query text is never written into the label.
                errorMessage.Text = "An Internal error has occurred. Error Code 10009";
                errorTitle.Text = "System Error";
            }
        }
    }
}
