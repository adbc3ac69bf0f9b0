/*
 * Shows the addresses stored in the "tolist" cookie as a clickable list, so that a click sends one
 * address back to the parent frame. When the insertInto query value is present and the browser
 * accepts cookies, the cookie text is split into addresses, sorted, and loaded into a one-column
 * DataSet that the DataList binds to. Each bound link then gets an onclick handler that calls
 * tb_remove in the parent frame with script naming addAddressBookUser, the address and insertInto.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;

public partial class AddressBookUsers
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["insertInto"] != null)
        {
            string insertInto = Request.QueryString["insertInto"];
            // When the browser reports no cookie support, the page skips both binding and the
            // no-users label.
            if (Request.Browser.Cookies)
            {
                HttpCookie toListCookie = Request.Cookies["tolist"];
                if (toListCookie != null)
                {
                    string toList = Request.Cookies["tolist"].Value;
                    if (toList.Trim() != "")
                    {
                        // Turning semicolons into commas lets either separator split the same way,
                        // so "b@x;a@x" becomes "b@x,a@x" and then sorts to a@x, b@x.
                        toList = toList.Replace(";", ",");
                        // One pass collapses pairs only, so ",,," leaves an empty entry; the loop below
                        // drops such entries.
                        toList = toList.Replace(",,", ",");

                        string[] addresses = toList.Split(new char[] { ',' });
                        // Under the default comparer, empty entries sort first and are dropped by
                        // the loop below.
                        Array.Sort<string>(addresses);

                        DataSet dataSet = new DataSet();
                        dataSet.Tables.Add("toList");
                        dataSet.Tables[0].Columns.Add("Email");
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                DataRow row = dataSet.Tables[0].NewRow();
                                row["Email"] = address;
                                dataSet.Tables[0].Rows.Add(row);
                            }
                        }

                        AddressBookDataList.DataSource = dataSet;
                        AddressBookDataList.DataBind();

                        // The links exist only after DataBind, so handlers are attached here.
                        foreach (DataListItem item in AddressBookDataList.Items)
                        {
                            HyperLink emailLink = (HyperLink)item.FindControl("emailAddress");
                            if (emailLink != null)
                            {
                                string email = emailLink.Text;
                                // Each value is escaped twice because it sits in a string literal
                                // nested inside another string that tb_remove runs as script.
                                emailLink.Attributes.Add("onclick",
                                    "self.parent.tb_remove('addAddressBookUser(\"" +
                                    HttpUtility.JavaScriptStringEncode(HttpUtility.JavaScriptStringEncode(email)) + "\",\"" +
                                    HttpUtility.JavaScriptStringEncode(HttpUtility.JavaScriptStringEncode(insertInto)) + "\");');");
                            }
                        }
                    }
                    else
                    {
                        noUsersMsg.Visible = true;
                        return;
                    }
                }
                else
                {
                    noUsersMsg.Visible = true;
                    return;
                }
            }
        }
        else
        {
            // A missing insertInto is reported as a retrieval error, styled maroon and bold.
            noUsersMsg.Visible = true;
            noUsersMsg.Text = "An error occured retrieving your address book.";
            noUsersMsg.ForeColor = Color.Maroon;
            noUsersMsg.Font.Bold = true;
        }
    }
}
