/*
 * Turns a single LinkButton into a two-state toggle that behaves like a CheckBox. The on/off state
 * is kept in view state under "status", and each state has its own text, tooltip and CSS class,
 * also kept in view state. The Checked setter copies the matching set onto the button, and each
 * per-state setter updates the button only when its state is the one showing. Button1_Click flips
 * the state and then raises Click. Enable, OnClientClick and TabIndex read and write the button
 * directly.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
///まとめ : CheckBox に類似したコントロールです。
/// </summary>
public class wuc_ToggleButton : System.Web.UI.UserControl
{
    /// <summary>
    /// Every setter below writes to this button, so it must already exist when any property is set.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton Button1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected EFTWebmail.Global ApplicationInstance
    {
        get
        {
            return (EFTWebmail.Global)this.Context.ApplicationInstance;
        }
    }

    public bool Checked
    {
        get
        {
            Object o = this.ViewState["status"];
            // A missing "status" entry reads as false, so a new control starts unchecked.
            return (o != null) ? (bool)o : false;
        }
        set
        {
            this.ViewState["status"] = value;

            // True shows the second set and false the first; for example, Checked = true puts
            // Text2, ToolTip2 and CssClass2 on the button.
            if (value)
            {
                Button1.Text = this.Text2;
                Button1.ToolTip = this.ToolTip2;
                Button1.CssClass = this.CssClass2;
            }
            else
            {
                Button1.Text = this.Text1;
                Button1.ToolTip = this.ToolTip1;
                Button1.CssClass = this.CssClass1;
            }
        }
    }

    public string Text1
    {
        get
        {
            Object o = this.ViewState["text1"];
            // When no text is set, the button shows a visible placeholder instead of an empty
            // label.
            return (o != null) ? o.ToString() : "Text1 not set";
        }
        set
        {
            this.ViewState["text1"] = value;

            // The value is always stored, but it reaches the button only while unchecked;
            // otherwise it appears on the next toggle to unchecked.
            if (!Checked) Button1.Text = this.Text1;
        }
    }

    public string Text2
    {
        get
        {
            Object o = this.ViewState["text2"];
            return (o != null) ? o.ToString() : "Text2 not set";
        }
        set
        {
            this.ViewState["text2"] = value;

            if (Checked) Button1.Text = this.Text2;
        }
    }

    public string ToolTip1
    {
        get
        {
            Object o = this.ViewState["tooltip1"];
            return (o != null) ? o.ToString() : String.Empty;
        }
        set
        {
            this.ViewState["tooltip1"] = value;

            if (!Checked) Button1.ToolTip = this.ToolTip1;
        }
    }

    public string ToolTip2
    {
        get
        {
            Object o = this.ViewState["tooltip2"];
            return (o != null) ? o.ToString() : String.Empty;
        }
        set
        {
            this.ViewState["tooltip2"] = value;

            if (Checked) Button1.ToolTip = this.ToolTip2;
        }
    }

    public string CssClass1
    {
        get
        {
            Object o = this.ViewState["CssClass1"];
            return (o != null) ? o.ToString() : String.Empty;
        }
        set
        {
            this.ViewState["CssClass1"] = value;

            if (!Checked) Button1.CssClass = this.CssClass1;
        }
    }

    public string CssClass2
    {
        get
        {
            Object o = this.ViewState["CssClass2"];
            return (o != null) ? o.ToString() : String.Empty;
        }
        set
        {
            this.ViewState["CssClass2"] = value;

            if (Checked) Button1.CssClass = this.CssClass2;
        }
    }

    /// <summary>
    /// These three properties pass through to Button1 and are not written to this control's view
    /// state.
    /// </summary>
    public bool Enable
    {
        get
        {
            return Button1.Enabled;
        }
        set
        {
            Button1.Enabled = value;
        }
    }

    public string OnClientClick
    {
        get
        {
            return Button1.OnClientClick;
        }
        set
        {
            Button1.OnClientClick = value;
        }
    }

    public short TabIndex
    {
        get
        {
            return Button1.TabIndex;
        }
        set
        {
            Button1.TabIndex = value;
        }
    }

    public delegate void OnClick(object sender, EventArgs e);

    public event EventHandler Click;

    protected void OnClicked(EventArgs e)
    {
        // Click is null when nothing has subscribed, so the event is raised only if a handler
        // exists.
        if (Click != null) Click(this, e);
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Going through the Checked setter restyles the button before subscribers run, so they see
        // the new state.
        if (Checked) Checked = false;
        else Checked = true;

        // Subscribers receive this control as sender, not Button1, and always get EventArgs.Empty.
        OnClicked(EventArgs.Empty);
    }
}
