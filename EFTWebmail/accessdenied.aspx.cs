/*
 * Backs an access-denied page that declares its controls but runs no code of its own;
 * IRequiresSessionState gives it read-write session access.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class AccessDenied : Page, IRequiresSessionState
{
    protected UpdatePanel UpdatePanel2;
    protected Image Image2;
    protected Label accessDeniedMsg;

    /// <summary>
    /// Empty handler, so loading the page changes none of the declared controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
