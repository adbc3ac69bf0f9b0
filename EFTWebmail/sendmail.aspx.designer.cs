	public partial class AjaxPage : System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.WebControls.Literal pathImage;
		protected System.Web.UI.WebControls.Literal modalValidationCode;
		protected wuc_ToggleButton SendmeCopyToggleButton;
		protected wuc_ToggleButton AllowUploadsToggleButton;
		protected wuc_ToggleButton ShowCcandBccToggleButton;
		protected System.Web.UI.WebControls.LinkButton HelpButton;
		protected System.Web.UI.UpdatePanel UpdatePanel2;
		protected System.Web.UI.WebControls.Image ImageInfo;
		protected System.Web.UI.WebControls.Label TrialLabel;
		protected System.Web.UI.WebControls.Panel TrialPanel;
		protected System.Web.UI.WebControls.LinkButton SendButton;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox FromTextBox;
		protected System.Web.UI.WebControls.LinkButton ToButton;
		protected wuc_EFTEmailTextBox ToTextBox;
		protected System.Web.UI.WebControls.LinkButton CcButton;
		protected System.Web.UI.UpdatePanel UpdatePanel3;
		protected wuc_EFTEmailTextBox CcTextBox;
		protected System.Web.UI.UpdatePanel UpdatePanel4;
		protected System.Web.UI.WebControls.LinkButton BccButton;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected wuc_EFTEmailTextBox BccTextBox;
		protected System.Web.UI.UpdatePanel UpdatePanel5;
		protected System.Web.UI.WebControls.Label Subject;
		protected System.Web.UI.WebControls.TextBox SubjectTextBox;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected wuc_AttachmentsJS AttachmentsJS1;
		protected System.Web.UI.WebControls.TextBox NotesTextBox;
	}
