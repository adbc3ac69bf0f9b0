/*
 * A user control that turns a typed list of recipients into two parallel forms: display text,
 * where known users appear as their full name in parentheses, shown in the text box; and a
 * comma-joined address list kept in view state. When the application flag UseSmartEmailTextBoxes
 * is on, Page_Load wires TextChanged and turns on auto-postback, so each edit posts back, is
 * resolved entry by entry against a user list, and raises TextChange to the host page. Every
 * lookup helper first calls LoadEFTUsers, which keeps the user list in the ASP.NET cache and
 * copies the reference into myusers. When the flag is off, EmailValues returns the raw text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Caching;

using Caldavel.EFTAdhoc.Client;

public class wuc_EFTEmailTextBox : System.Web.UI.UserControl
{
    protected TextBox emailTextBox;
    protected UpdatePanel UpdatePanel1;

    /// <summary>
    /// Filled by LoadEFTUsers; null until a lookup helper has run during the current request.
    /// </summary>
    private List<EFTAdhoc.EFTUSERINFO> myusers;

    public delegate void OnTextChange(object sender, EventArgs e);

    protected new DefaultProfile Profile
    {
        get{return (DefaultProfile)Context.Profile;}
    }

    protected EFTWebmail.Global ApplicationInstance
    {
        get{return (EFTWebmail.Global)this.Context.ApplicationInstance;}
    }

    public string EmailValues
    {
        get
        {
            // The application value is cast straight to bool, so it must be set before the control
            // is used; a missing entry throws.
            if ((bool)Application["UseSmartEmailTextBoxes"])
            {
                object o = ViewState["EmailValues"];
                // Before any entry has been resolved, for example on first render, this returns an
                // empty string.
                return (o != null ? (string)o : string.Empty);
            }
            else
                return this.emailTextBox.Text;
        }
        set
        {
            // Unlike the TextChanged handler, this setter does not replace ';' first, so only ','
            // separates addresses.
            var emails = value.Split(new[] { ',' });
            var addressList = "";
            var displayText = "";
            foreach (var email in emails)
            {
                // For an entry that is not an address, both the stored address and the display
                // text become the result of convertNametoEmail, so a matched name is shown as its
                // address.
                if (Caldavel.EFTAdhoc.Common.GlobalFunction.IsEmail(email))
                {
                    addressList += email + ",";
                    displayText += this.convertEmailtoName(email) + ",";
                }
                else
                {
                    addressList += this.convertNametoEmail(email) + ",";
                    displayText += this.convertNametoEmail(email) + ",";
                }
            }
            // Every entry added a trailing comma, so one is removed: "a@x,b@y," becomes "a@x,b@y".
            if (addressList.EndsWith(","))
            {
                addressList = addressList.Substring(0, addressList.Length - 1);
            }
            if (displayText.EndsWith(","))
            {
                displayText = displayText.Substring(0, displayText.Length - 1);
            }
            ViewState["EmailValues"] = addressList;
            this.emailTextBox.Text = displayText;
        }
    }
    
    public String DisplayName
    {
        get
        {
            return emailTextBox.Text;
        }
        set
        {
            emailTextBox.Text = value;
        }
       }

   public Int16 TabIndex
    {
        get{return emailTextBox.TabIndex;}
        set{emailTextBox.TabIndex = value;}
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are not kept between postbacks, so the handler is attached again on every load.
        if ((bool)Application["UseSmartEmailTextBoxes"])
        {
            this.emailTextBox.TextChanged += new EventHandler(this.emailTextBox_TextChanged);
        }
        emailTextBox.AutoPostBack=(bool)Application["UseSmartEmailTextBoxes"];

    }

    public Unit Width
    {
        get
        {
            return emailTextBox.Width;
        }
        set
        {
            emailTextBox.Width = value;
        }
    }

    public override void Focus()
    {
        emailTextBox.Focus();
    }

    protected void emailTextBox_TextChanged(object sender, EventArgs e)
    {
        // Semicolons are normalised so both separators split entries: "a@x;Bob" becomes two
        // entries.
        this.emailTextBox.Text = this.emailTextBox.Text.Replace(";", ",");

        var emails = this.emailTextBox.Text.Split(new[] { ',' });
  
        var addressList = "";
        var displayText = "";
        foreach (var email in emails)
        {
            if (Caldavel.EFTAdhoc.Common.GlobalFunction.IsEmail(email))
            {
                addressList += email + ",";
                displayText += this.convertEmailtoName(email) + ",";
            }
            else
            {
                // checkName turns a partial name into "(Full Name)" for display, and
                // convertNametoEmail then finds that full name inside it to get the address;
                // unmatched text passes through to both lists unchanged.
                displayText += this.checkName(email) + ",";
                addressList += this.convertNametoEmail(this.checkName(email)) + ",";
            }
        }
        if (addressList.EndsWith(","))
        {
            addressList = addressList.Substring(0, addressList.Length - 1);
        }
        if (displayText.EndsWith(","))
        {
            displayText = displayText.Substring(0, displayText.Length - 1);
        }
        
        ViewState["EmailValues"] = addressList;
        emailTextBox.Text = displayText;
        // Raised after view state and text are updated, so subscribers read the resolved
        // EmailValues.
        OnTextChanged(EventArgs.Empty);
    }

    private string checkName(string name)
    {
        this.LoadEFTUsers();
        var nameOrig = string.Empty;
        name = name.Trim();
        if (!string.IsNullOrEmpty(name))
        {
            // Strips the parentheses added by an earlier resolution, so a displayed "(Jane Doe)"
            // matches again on the next postback.
            if (name.StartsWith("("))
            {
                name = name.Replace("(", "");
            }
            if (name.EndsWith(")"))
            {
                name = name.Replace(")", "");
            }
        }

        if (!string.IsNullOrEmpty(name))
        {
            foreach (var user in this.myusers)
            {

                // A case-insensitive substring test: the first user in list order whose full name
                // contains the entry wins, so "jo" takes whichever matching user comes first.
                if (user.FullName.ToUpper().Contains(name.ToUpper().Trim()))
                {
                    nameOrig = "(" + user.FullName + ")";
                    break;
                }
                
            }
            if (!string.IsNullOrEmpty(nameOrig))
            {
                name = name.Replace(name, nameOrig);
            }
        }
        
        return name;
    }

    private string convertEmailtoName(string email)
    {
        this.LoadEFTUsers();
        var name = string.Empty;
        
        foreach (var user in this.myusers)
        {
            
            // A trimmed, case-insensitive exact match on the address; an unknown address is
            // returned unchanged.
            if (user.Email.Equals(email.Trim(), StringComparison.InvariantCultureIgnoreCase))
            {
                name = "(" + user.FullName + ")";
                break;
            }
        }
        if (!string.IsNullOrEmpty(name))
        {
            email = email.Replace(email, name);
        }
        return email;
    }

    private string convertNametoEmail(string name)
    {
        // With the flag off the text is returned untouched, so the setter stores raw text.
        if ((bool)Application["UseSmartEmailTextBoxes"])
        {
            this.LoadEFTUsers();
            var email = string.Empty;
            foreach (var user in this.myusers)
            {

                // A case-sensitive test: the entry must contain the user's trimmed full name, as
                // produced by checkName or convertEmailtoName.
                if (name.Trim().Contains(user.FullName.Trim()))
                {
                    email = user.Email;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(email))
            {
                name = email;
            }
        }   
        return name;
    }

    public event EventHandler TextChange;

    protected void OnTextChanged(EventArgs e)
    {
        if (TextChange != null)
        {
            TextChange(this, e);
        }
    }
    protected void LoadEFTUsers()
    {
        // The user list is fetched only when the entry is absent or has expired. Expiry is
        // absolute, CacheExpirationEFTUsersContainer minutes from insertion, so "30" keeps the
        // list for thirty minutes; TimeSpan.Zero means no sliding renewal.
        if (Cache["EFTUsers"] == null)
        {
            var eftAdhoc = new EFTAdhoc();
            Cache.Insert("EFTUsers", eftAdhoc.GetUsers(), null, DateTime.Now.AddMinutes(double.Parse(Application["CacheExpirationEFTUsersContainer"].ToString())), TimeSpan.Zero);
        }

        this.myusers = (List<EFTAdhoc.EFTUSERINFO>)Cache["EFTUsers"];
    }

}
