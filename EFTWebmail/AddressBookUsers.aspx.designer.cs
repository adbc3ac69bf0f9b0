#pragma warning disable 1591

/// <summary>
/// AddressBookUsers class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class AddressBookUsers : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Profile property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected global::System.Web.Profile.DefaultProfile Profile {
        // Casts the request's profile to the default profile type; this page assumes no custom
        // profile class is configured.
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// CloseButton control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton CloseButton;
    
    /// <summary>
    /// noUsersMsg control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label noUsersMsg;
    
    /// <summary>
    /// AddressBookDataList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataList AddressBookDataList;
    
    /// <summary>
    /// form2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form2;
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected global::EFTWebmail.Global ApplicationInstance {
        // Casts to the application's Global.asax class, so members defined there can be reached
        // without casting at each use.
        get {
            // The cast fails if the running application instance is not that class.
            return ((global::EFTWebmail.Global)(this.Context.ApplicationInstance));
        }
    }
}
