/*
 * Runs the send site in directory mode and checks who may reach the send page and how the
 * directory fills the sender. SignIn gives a SiteInstance a fresh browser and then sets a Basic
 * header for a named user with a fixed password, so the requests that follow on that client carry
 * that identity. DirectoryGroupTests share one site, allowed to the Senders group only, through
 * the SendersOnlySite fixture. DirectoryStartTests start their own site in each test with other
 * directory settings and dispose it at the end.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The directory mode (start.sh AD=1): the directory stand-in (slapd, stubs/ldap) with jsmith
    /// in the groups Senders and Staff and mjones only in Staff; the sign-in stand-in takes the
    /// user from a Basic header.
    /// </summary>
    public static class DirectoryUsers
    {
        /// <summary>
        /// NewBrowser runs before the header is set, so the header goes onto site.Client as it
        /// stands after that call. For "jsmith" the value is the Base64 of "jsmith:secret".
        /// </summary>
        internal static void SignIn(SiteInstance site, string user)
        {
            site.NewBrowser();
            site.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":secret")));
        }
    }

    public class SendersOnlySite : IDisposable
    {
        /// <summary>
        /// One site serves the whole class. It is started with AD=1 and with only the Senders group
        /// listed, so jsmith, who is in Senders, gets in, and mjones, who is only in Staff, does
        /// not.
        /// </summary>
        public readonly SiteInstance Site = new SiteInstance("ad-senders", "AD=1", "AD-AuthorizedGroupListName=Senders");
        public void Dispose() => Site.Dispose();
    }

    public class DirectoryGroupTests : IClassFixture<SendersOnlySite>
    {
        readonly SiteInstance site;
        /// <summary>
        /// xUnit hands every test the same fixture and so the same site, which is why each test
        /// signs in again before its first request.
        /// </summary>
        public DirectoryGroupTests(SendersOnlySite fixture) { site = fixture.Site; }

        [Fact]
        public void UserOutsideTheListedGroupsGoesToAccessDenied()
        {
            DirectoryUsers.SignIn(site, "mjones");
            site.Get("sendmail.aspx");
            // The check reads the final URL of the last response, that is, where the request ended
            // up after the redirect.
            Assert.Equal("/AccessDenied.aspx", site.LastResponse.RequestMessage.RequestUri.AbsolutePath);
            // the client drops the Authorization header on the redirect; a browser sends it again
            Assert.Contains("not a member of a group", site.Get("AccessDenied.aspx"));
        }

        [Fact]
        public void MemberMaySend()
        {
            DirectoryUsers.SignIn(site, "jsmith");
            // The send must come back with validation code 0, and the newest mail in the sink must
            // be addressed to bob.
            Assert.Contains("modalValidationCode = '0'", SendTests.Send(site, "john.smith@example.com", "bob@example.org", SendTests.File("report.txt", "hello")));
            Assert.Contains("To: bob@example.org", site.Mails().Last());
        }

        [Fact]
        public void DirectoryAddressFillsFromAndSendsTheTransfer()
        {
            DirectoryUsers.SignIn(site, "jsmith");
            // The From box is already filled with jsmith's directory address when the page loads.
            Assert.Contains("value=\"john.smith@example.com\" name=\"FromTextBox\"", site.Get("sendmail.aspx"));
            SendTests.Send(site, "someone@example.net", "carol@example.org", SendTests.File("report.txt", "hello"));
            var mail = site.Mails().Last();
            Assert.Contains("To: carol@example.org", mail);
            Assert.Contains("From: john.smith@example.com", mail);
        }
    }

    public class DirectoryStartTests
    {
        [Fact]
        public void StarLetsEveryoneIn()
        {
            using (var site = new SiteInstance("ad-everyone", "AD=1"))
            {
                // No AuthorizedGroupListName is given here, so mjones, who is outside Senders,
                // still reaches the page, and From is filled from his directory entry.
                DirectoryUsers.SignIn(site, "mjones");
                Assert.Contains("value=\"mary.jones@example.com\" name=\"FromTextBox\"", site.Get("sendmail.aspx"));
            }
        }

        [Fact]
        public void GroupListWithATrailingCommaLetsNoOtherGroupIn()
        {
            using (var site = new SiteInstance("ad-trailingcomma", "AD=1", "AD-AuthorizedGroupListName=Senders,"))
            {
                // With the list "Senders," the empty entry after the comma admits no further
                // group, and mjones still lands on the access denied page.
                DirectoryUsers.SignIn(site, "mjones");
                site.Get("sendmail.aspx");
                Assert.Equal("/AccessDenied.aspx", site.LastResponse.RequestMessage.RequestUri.AbsolutePath);
            }
        }

        [Fact]
        public void UnreachableDirectoryIsAConfigurationError()
        {
            // Port 1 on the loopback address gives a directory path that nothing answers, so the
            // page shows the connection message instead of the form.
            using (var site = new SiteInstance("ad-unreachable", "AD=1", "Path=LDAP://127.0.0.1:1/dc=example,dc=com"))
                Assert.Contains("Connection to ActiveDirectory has fail.", site.Get("sendmail.aspx"));
        }

        [Fact]
        public void EmptyDirectorySettingsAreAConfigurationError()
        {
            // All four directory settings are blanked, and the page shows the message that names
            // SenderEmailDisplayAttribute.
            using (var site = new SiteInstance("ad-empty", "AD=1", "Path=", "SearchFilter=", "Attributes=", "SenderEmailDisplayAttribute="))
                Assert.Contains("SenderEmailDisplayAttribute of the ActiveConfiguration section is missing", site.Get("sendmail.aspx"));
        }
    }
}
