/*
 * Checks the recipient boxes of the send page: the smart box that turns addresses into known
 * users' names on postback, the address book popup that lists the addresses from the toList
 * cookie, and the toggles for Cc/Bcc, uploads and a copy to the sender. Most tests share the
 * DefaultSite fixture and drive it through Get and PostBack. Each PostBack is given the page
 * returned by the step before it, so that state carries forward. The address book requests go out
 * on a separate HttpClient of their own. PlainEmailBoxTests starts its own site with the smart
 * boxes turned off.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
    /// <summary>The recipient boxes, the address book popup and the toggles of the send page.</summary>
    public class EmailBoxTests : IClassFixture<DefaultSite>
    {
        readonly SiteInstance site;

        public EmailBoxTests(DefaultSite fixture) { site = fixture.Site; }

        /// <summary>
        /// Builds the posted form. From, Subject and Notes always start with defaults, and each
        /// name, value pair in the arguments adds a field or overrides one. The i + 1 bound drops
        /// an odd last argument. For example, Fields("ToTextBox$emailTextBox", "x") gives four
        /// fields.
        /// </summary>
        static Dictionary<string, string> Fields(params string[] pairs)
        {
            var fields = new Dictionary<string, string> { { "FromTextBox", "alice@example.com" }, { "SubjectTextBox", "s" }, { "NotesTextBox", "n" } };
            for (int i = 0; i + 1 < pairs.Length; i += 2) fields[pairs[i]] = pairs[i + 1];
            return fields;
        }

        /// <summary>The popup as a browser asks for it: with a user agent (the browser capabilities,
        /// cookies among them, come from it) and the cookie header as given (the test client's cookie
        /// store splits a value at its commas).</summary>
        string AddressBook(string query, string cookie)
        {
            // A new client is made on each call, with cookie handling off, so no cookies carry
            // over between calls and the header added below is the only cookie sent.
            var client = new HttpClient(new HttpClientHandler { UseCookies = false });
            client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64)");
            if (cookie != null) client.DefaultRequestHeaders.Add("Cookie", cookie);
            // .Result blocks until the body has been read. A non-success status makes
            // GetStringAsync throw, and that fails the test.
            return client.GetStringAsync("http://127.0.0.1:" + site.HttpPort + "/addressbookusers.aspx" + query).Result;
        }

        /// <summary>
        /// Returns the decoded value of the input whose value attribute comes before its name
        /// attribute; the pattern depends on that order. A missing box gives an empty string,
        /// because Groups[1] of a failed match is empty. The name is escaped because names such as
        /// ToTextBox$emailTextBox contain a $.
        /// </summary>
        static string BoxValue(string page, string box) => WebUtility.HtmlDecode(Regex.Match(page, "<input[^>]*value=\"([^\"]*)\"[^>]*name=\"" + Regex.Escape(box) + "\"").Groups[1].Value);

        [Fact]
        public void SmartBoxShowsKnownUsersByFullNameAndMailsTheirAddresses()
        {
            string page = site.Get("sendmail.aspx");
            // The page's script is HTML-encoded, so the apostrophe appears as &#39; after a
            // backslash. Finding this call shows that the To box posts back when it changes.
            Assert.Contains("__doPostBack(\\&#39;ToTextBox$emailTextBox", page);
            page = site.PostBack("sendmail.aspx", page, "ToTextBox$emailTextBox", Fields("ToTextBox$emailTextBox", "john.smith@example.com; mary"));
            // Both the full address of John Smith and the partial entry "mary" come back as names
            // in parentheses, separated by a comma.
            Assert.Equal("(John Smith),(Mary Jones)", BoxValue(page, "ToTextBox$emailTextBox"));
            // Fields() posts no To box value, yet the X-RcptTo header checked next carries both
            // resolved users' full addresses.
            Assert.Contains("modalValidationCode = '0'", site.PostBack("sendmail.aspx", page, "SendButton", Fields(), SendTests.File("a.txt", "abc")));
            Assert.Contains("X-RcptTo: john.smith@example.com, mary.jones@example.com", site.Mails().Last());
        }

        [Fact]
        public void AddressBookListsTheCookiesAddressesSortedAsLinksIntoTheBox()
        {
            // The cookie holds three addresses out of order, with an empty entry between two
            // commas.
            string page = AddressBook("?insertInto=CcTextBox_emailTextBox", "toList=zed@example.org,amy@example.org,,bob@example.org");
            // Only anchors whose markup contains emailAddress are kept, so just the address links
            // remain; group 2 is the link text.
            var links = Regex.Matches(page, "<a [^>]*onclick=\"([^\"]*)\"[^>]*>([^<]*)</a>").Cast<Match>().Where(m => m.Value.Contains("emailAddress")).ToList();
            // The links come out sorted, and the empty entry gives no link.
            Assert.Equal(new[] { "amy@example.org", "bob@example.org", "zed@example.org" }, links.Select(m => m.Groups[2].Value).ToArray());
            // The onclick is HTML-decoded before the comparison. It closes the popup and calls
            // addAddressBookUser with the address and the insertInto box id.
            Assert.Equal("self.parent.tb_remove('addAddressBookUser(\"amy@example.org\",\"CcTextBox_emailTextBox\");');", WebUtility.HtmlDecode(links[0].Groups[1].Value));
        }

        [Fact]
        public void AddressBookWithoutAddressesShowsTheNoUsersMessage()
        {
            // Having no cookie at all and having an empty toList both lead to the same message.
            foreach (var cookie in new[] { null, "toList=" })
                Assert.Contains("There are no users in your address book.", AddressBook("?insertInto=ToTextBox_emailTextBox", cookie));
        }

        [Fact]
        public void AddressBookWithoutTargetBoxShowsTheError()
        {
            // Without insertInto the popup has no target box, so it shows the error text.
            Assert.Contains("An error occured retrieving your address book.", AddressBook("", null));
        }

        [Fact]
        public void CcBccToggleShowsAndHidesTheBoxesAndTheirAddressBookButtons()
        {
            string page = site.Get("sendmail.aspx");
            Assert.DoesNotContain("CcTextBox$emailTextBox", page);
            // The first toggle post shows Cc and Bcc, each with an address book link aimed at its
            // own box id.
            page = site.PostBack("sendmail.aspx", page, "ShowCcandBccToggleButton$Button1", null);
            foreach (var box in new[] { "CcTextBox", "BccTextBox" })
            {
                Assert.Contains("name=\"" + box + "$emailTextBox\" id=\"" + box + "_emailTextBox\"", page);
                Assert.Contains("addressbookusers.aspx?insertInto=" + box + "_emailTextBox", page);
            }
            Assert.Contains(">Hide Cc/Bcc</a>", page);
            // Posting the same toggle again from the new page hides both boxes and their buttons.
            page = site.PostBack("sendmail.aspx", page, "ShowCcandBccToggleButton$Button1", null);
            Assert.DoesNotContain("CcTextBox", page);
            Assert.DoesNotContain("BccButton", page);
        }

        [Fact]
        public void AllowUploadsAndSendMeCopyKeepTheirStateAndReachTheSend()
        {
            string page = site.Get("sendmail.aspx");
            // With uploads off and no file, Send returns code 3. The page variable still holds the
            // first page, so the toggles below start from it.
            Assert.Contains("modalValidationCode = '3'", site.PostBack("sendmail.aspx", page, "SendButton", Fields("ToTextBox$emailTextBox", "bob@example.org")));
            page = site.PostBack("sendmail.aspx", page, "AllowUploadsToggleButton$Button1", null);
            // Each toggle posts back from the page the previous one returned, so both end up on.
            page = site.PostBack("sendmail.aspx", page, "SendmeCopyToggleButton$Button1", null);
            Assert.Contains(">Allow Uploads: on</a>", page);
            Assert.Contains(">Send me copy: on</a>", page);
            Assert.Contains("modalValidationCode = '0'", site.PostBack("sendmail.aspx", page, "SendButton", Fields("ToTextBox$emailTextBox", "bob@example.org")));
            // Send me copy adds the sender, alice, to the recipients after bob.
            Assert.Contains("X-RcptTo: bob@example.org, alice@example.com", site.Mails().Last());
        }
    }

    public class PlainEmailBoxTests
    {
        [Fact]
        public void WithoutSmartBoxesTheTextStaysAsTyped()
        {
            // This site is started with UseSmartEmailTextBoxes=false and disposed at the end. The
            // To box has no postback script and keeps the typed text, comma and partial name
            // included.
            using (var site = new SiteInstance("plainboxes", "UseSmartEmailTextBoxes=false"))
            {
                string page = site.Get("sendmail.aspx");
                Assert.DoesNotContain("__doPostBack(\\&#39;ToTextBox$emailTextBox", page);
                page = site.PostBack("sendmail.aspx", page, "ToTextBox$emailTextBox", new Dictionary<string, string> { { "ToTextBox$emailTextBox", "john.smith@example.com, mary" } });
                Assert.Contains("value=\"john.smith@example.com, mary\" name=\"ToTextBox$emailTextBox\"", page);
            }
        }
    }
}
