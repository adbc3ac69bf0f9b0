/*
 * Shows a trial-limit notice page: when the page loads, it fills one label with one of two
 * messages chosen from the query string. The Profile and ApplicationInstance properties only cast
 * the current context's objects to typed forms, and the load handler does not use them.
 */
using System;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;

public class ExpiredVersion : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Page_Load sets this label's text, which contains a break tag and a non-breaking-space
    /// entity, so it is written out as markup.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblTechError;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected EFTWebmail.Global ApplicationInstance {
        get {
            return ((EFTWebmail.Global)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Only the first query-string key is checked, so "op" must come first, and its value is
    /// ignored.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        // The first else pairs with the inner if (the first key is not "op") and the second with
        // this outer if (no query string), so both cases give the same plain notice.
        if (Request.QueryString.Count > 0)
        if(Request.QueryString.Keys.Get(0)=="op")
        lblTechError.Text = "Your message has been sent succesfully! However, the application has been expired, CaldaVel Ad-Hoc "+
                "Transfer Module is in Trial Mode, which limits the application to "+ 10+" " +
                "transactions.   <br />Please contact sales or support for assistance.";
        else
            lblTechError.Text = "CaldaVel Ad-Hoc Transfer Module is in Trial Mode, which limits the application to " + 10 + " " +
                "transactions.   <br />&nbsp;Please contact sales or support for assistance.";
        else
            
            lblTechError.Text = "CaldaVel Ad-Hoc Transfer Module is in Trial Mode, which limits the application to " + 10 + " " +
                "transactions.   <br />&nbsp;Please contact sales or support for assistance.";
    }
}
