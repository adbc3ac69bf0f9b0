using System;
using System.Web.UI;

/// <summary>
/// The send page's attachments control. Its markup holds the file inputs (more are added on the
/// client), so the files arrive in Request.Files with the page's postback.
/// </summary>
public class wuc_AttachmentsJS : System.Web.UI.UserControl
{
}
