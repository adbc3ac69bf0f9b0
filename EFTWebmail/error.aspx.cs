/*
 * Shows the value stored in the session's "Error" entry in the lblErrMsg label, or leaves the
 * label empty when that entry is absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Web.Configuration;
using System.Net.Mail;
using System.Security.Permissions;
using System.Security.Principal;

public partial class Error : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblTechError0;
    protected System.Web.UI.WebControls.Label lblErrMsg;
    protected System.Web.UI.WebControls.Label Label2;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The stored object is shown through ToString. When there is no entry, the label is set to
        // empty so it keeps no earlier text.
        if (Session["Error"] != null)
            lblErrMsg.Text = Session["Error"].ToString();
        else
            lblErrMsg.Text = "";
    }
}
