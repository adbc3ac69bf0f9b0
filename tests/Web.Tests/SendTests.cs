/*
 * Sends transfers through the running site's send page and checks what they leave behind: the
 * temporary user and its file on the server, the audit log, the cookies, the log file, the
 * validation codes and the file copy mode. Send, File, ServerUser and UserOf are helpers that the
 * directory, email box and notification tests also call. SendTests uses the shared default site,
 * while ValidationTests and FileCopyTests each get their own site through a fixture that is
 * started once per class. The temporary user name is read from the notification mail and then
 * looked up in the server's server.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Web.Tests
{
    /// <summary>The send job through the running site's send page, read back from the stand-in
    /// server's files and the SMTP sink.</summary>
    public class SendTests : IClassFixture<DefaultSite>
    {
        readonly SiteInstance site;
        public SendTests(DefaultSite fixture) { site = fixture.Site; }

        /// <summary>
        /// Builds a single-file upload with ASCII content; File("report.txt", "hello") gives one
        /// entry of five bytes.
        /// </summary>
        internal static Dictionary<string, byte[]> File(string name, string text) => new Dictionary<string, byte[]> { { name, Encoding.ASCII.GetBytes(text) } };

        /// <summary>Fills the send page and presses Send; Cc/Bcc are shown first when given.</summary>
        internal static string Send(SiteInstance site, string from, string to, IDictionary<string, byte[]> files, params string[] more)
        {
            string page = site.Get("sendmail.aspx");
            var fields = new Dictionary<string, string> { { "FromTextBox", from }, { "ToTextBox$emailTextBox", to }, { "SubjectTextBox", "Quarterly files" }, { "NotesTextBox", "see attached" } };
            // Extra fields come as name, value pairs and override the defaults; an odd last
            // argument is dropped.
            for (int i = 0; i + 1 < more.Length; i += 2) fields[more[i]] = more[i + 1];
            // A Cc or Bcc field first posts the toggle so that those boxes exist, and Send then
            // posts from the toggled page. The page returned after Send holds modalValidationCode.
            if (fields.Keys.Any(k => k.StartsWith("CcTextBox") || k.StartsWith("BccTextBox")))
                page = site.PostBack("sendmail.aspx", page, "ShowCcandBccToggleButton$Button1", null);
            return site.PostBack("sendmail.aspx", page, "SendButton", fields, files);
        }

        /// <summary>
        /// Loads server.xml afresh on each call. Single throws unless exactly one user has that
        /// name.
        /// </summary>
        internal static XElement ServerUser(SiteInstance site, string name) =>
            XDocument.Load(Path.Combine(site.ServerDir, "server.xml")).Descendants("user").Single(u => (string)u.Attribute("name") == name);

        /// <summary>
        /// The user name is a run of capital letters after "Username: "; if there is no match, the
        /// result is an empty string.
        /// </summary>
        internal static string UserOf(string mail) => Regex.Match(mail, "Username: ([A-Z]+)").Groups[1].Value;

        [Fact]
        public void SendCreatesTheTemporaryUserUploadsTheFileAndMailsTheRecipient()
        {
            string result = Send(site, "alice@example.com", "bob@example.org", File("report.txt", "hello"));
            Assert.Contains("modalValidationCode = '0'", result);
            string mail = site.Mails().Last();
            Assert.Contains("To: bob@example.org", mail);
            string user = UserOf(mail);
            var account = ServerUser(site, user);
            // The temporary account has settingsLevel AdhocUsers, the recipient's address, an
            // expiry seven days out written as yyyy-MM-dd, and /Usr/<user>/ as its home folder.
            Assert.Equal("AdhocUsers", (string)account.Attribute("settingsLevel"));
            Assert.Equal("bob@example.org", (string)account.Attribute("email"));
            Assert.Equal(DateTime.Today.AddDays(7).ToString("yyyy-MM-dd"), (string)account.Attribute("expires"));
            Assert.Equal("/Usr/" + user + "/", (string)account.Attribute("homeFolder"));
            // DefaultPermissionMask -x------x-- : download and list only
            var permission = account.Element("permission");
            // Only attributes set to true count, in document order, so the expected array also
            // fixes their order.
            Assert.Equal(new[] { "FileDownload", "DirList" }, permission.Attributes().Where(a => a.Value == "true").Select(a => a.Name.LocalName).ToArray());
            // The uploaded file sits unchanged under sites/MainSite/Usr/<user> in the server
            // folder.
            Assert.Equal("hello", System.IO.File.ReadAllText(Path.Combine(site.ServerDir, "sites", "MainSite", "Usr", user, "report.txt")));
        }

        [Fact]
        public void AuditRecordsTheTransactionEachFileAndEachAddress()
        {
            Send(site, "alice@example.com", "bob@example.org", File("a.txt", "abc"), "CcTextBox$emailTextBox", "carol@example.org", "BccTextBox$emailTextBox", "dave@example.org");
            string user = UserOf(site.Mails().Last());
            // Audit lines are tab-separated. The code reads field 1 as the record kind, field 2 as
            // the key that ties rows to a transaction, and field 6 of the TRANSACTION row as the
            // user.
            var audit = System.IO.File.ReadAllLines(Path.Combine(site.ServerDir, "audit.log")).Select(l => l.Split('\t')).ToList();
            var transaction = audit.Single(r => r[1] == "TRANSACTION" && r[6] == user);
            // Every row sharing that key is joined after fields 0 and 2 are dropped, giving for
            // example "FILE a.txt 3", where 3 is the size of "abc". The EMAIL rows end in 1, 2 and
            // 3 for the To, Cc and Bcc addresses here.
            var records = audit.Where(r => r[2] == transaction[2]).Select(r => string.Join(" ", r.Skip(1).Where((v, i) => i != 1))).ToList();
            Assert.Contains("FILE a.txt 3", records);
            Assert.Contains("EMAIL bob@example.org 1", records);
            Assert.Contains("EMAIL carol@example.org 2", records);
            Assert.Contains("EMAIL dave@example.org 3", records);
        }

        [Fact]
        public void SendSetsTheAddressBookCookiesAndTheNextVisitFillsFrom()
        {
            Send(site, "erin@example.com", "frank@example.org", File("b.txt", "b"));
            // The cookies set by the send are read from the site client's container for the root
            // URL. toList holds the recipient and currentUser the sender, and the next page load
            // fills From from currentUser.
            var cookies = site.Cookies.GetCookies(new Uri("http://127.0.0.1:" + site.HttpPort + "/"));
            Assert.Equal("frank@example.org", cookies["toList"].Value);
            Assert.Equal("erin@example.com", cookies["currentUser"].Value);
            Assert.Contains("value=\"erin@example.com\" name=\"FromTextBox\"", site.Get("sendmail.aspx"));
        }

        [Fact]
        public void LogFileHoldsEntriesUpToTheConfiguredLevel()
        {
            // At the configured level, the log holds VERBOSE entries but no INTERNAL ones.
            string log = site.Log();
            Assert.Contains("VERBOSE:", log);
            Assert.DoesNotContain("INTERNAL:", log);
        }
    }

    public class FilteringSite : IDisposable
    {
        /// <summary>
        /// Filtering is on, with example.org and example.com on the white list and * on the black
        /// list.
        /// </summary>
        public readonly SiteInstance Site = new SiteInstance("filtering", "EnableEmailFiltering=true", "WhiteListDestinationDomain=example.org,example.com", "BlackListDestinationDomain=*");
        public void Dispose() => Site.Dispose();
    }

    /// <summary>Each status of EFTAdhoc.validate reaches the page and opens the error popup.</summary>
    public class ValidationTests : IClassFixture<FilteringSite>
    {
        readonly SiteInstance site;
        public ValidationTests(FilteringSite fixture) { site = fixture.Site; }

        [Fact]
        public void EachValidationStatusOpensThePopupWithItsMessage()
        {
            var file = SendTests.File("a.txt", "a");
            // Each case pairs an expected code with a send that breaks one rule. The codes are:
            // empty From 1, empty To 2, no file 3, From without a domain 5, bad To 6, bad Cc 7,
            // bad Bcc 8, and a From, To, Cc or Bcc outside the white list 9 to 12.
            var cases = new List<Tuple<int, Func<string>>>
            {
                Tuple.Create<int, Func<string>>(1, () => SendTests.Send(site, "", "bob@example.org", file)),
                Tuple.Create<int, Func<string>>(2, () => SendTests.Send(site, "alice@example.com", "", file)),
                Tuple.Create<int, Func<string>>(3, () => SendTests.Send(site, "alice@example.com", "bob@example.org", null)),
                Tuple.Create<int, Func<string>>(5, () => SendTests.Send(site, "alice", "bob@example.org", file)),
                Tuple.Create<int, Func<string>>(6, () => SendTests.Send(site, "alice@example.com", "bob@", file)),
                Tuple.Create<int, Func<string>>(7, () => SendTests.Send(site, "alice@example.com", "bob@example.org", file, "CcTextBox$emailTextBox", "carol")),
                Tuple.Create<int, Func<string>>(8, () => SendTests.Send(site, "alice@example.com", "bob@example.org", file, "BccTextBox$emailTextBox", "dave")),
                Tuple.Create<int, Func<string>>(9, () => SendTests.Send(site, "alice@elsewhere.net", "bob@example.org", file)),
                Tuple.Create<int, Func<string>>(10, () => SendTests.Send(site, "alice@example.com", "bob@example.org,eve@elsewhere.net", file)),
                Tuple.Create<int, Func<string>>(11, () => SendTests.Send(site, "alice@example.com", "bob@example.org", file, "CcTextBox$emailTextBox", "carol@elsewhere.net")),
                Tuple.Create<int, Func<string>>(12, () => SendTests.Send(site, "alice@example.com", "bob@example.org", file, "BccTextBox$emailTextBox", "dave@elsewhere.net")),
            };
            foreach (var c in cases)
                Assert.Contains("modalValidationCode = '" + c.Item1 + "'", c.Item2());
            // None of the cases reaches a mail.
            Assert.Empty(site.Mails());

            // The popup page turns errorType into a message. An unknown number such as 42 is
            // echoed in the internal error text, and the non-number abc shows code 10009.
            var popups = new Dictionary<string, string>
            {
                { "1", "The <b>From...</b> email address cannot be empty." },
                { "3", "You must attach a file or select the <b>Allow Upload</b> button" },
                { "10", "invalid <b>To...</b> email address due to security restrictions" },
                { "42", "An Internal error has occurred. Error Code 42" },
                { "abc", "An Internal error has occurred. Error Code 10009" },
            };
            foreach (var p in popups)
                Assert.Contains(p.Value, site.Get("errorpopup.aspx?errorType=" + p.Key));
        }
    }

    public class FileCopySite : IDisposable
    {
        /// <summary>
        /// UploadProtocol=-1 copies files straight into the home folder. PermissionOperator=XOR
        /// combines the upload mask with the default mask.
        /// </summary>
        public readonly SiteInstance Site = new SiteInstance("filecopy", "UploadProtocol=-1", "PermissionOperator=XOR");
        public void Dispose() => Site.Dispose();
    }

    /// <summary>UploadProtocol -1: the files are copied straight into the user's home folder.</summary>
    public class FileCopyTests : IClassFixture<FileCopySite>
    {
        readonly SiteInstance site;
        public FileCopyTests(FileCopySite fixture) { site = fixture.Site; }

        [Fact]
        public void FilesAreCopiedWithNumberedNamesAndUploadsCombineTheMasks()
        {
            string page = site.Get("sendmail.aspx");
            // Uploads are switched on first so that the upload mask comes into play.
            page = site.PostBack("sendmail.aspx", page, "AllowUploadsToggleButton$Button1", null);
            var fields = new Dictionary<string, string> { { "FromTextBox", "alice@example.com" }, { "ToTextBox$emailTextBox", "bob@example.org" } };
            // Two files share one name and hold the bytes 49 and 50, the characters 1 and 2. A
            // KeyValuePair array allows the repeated name, which a dictionary would not.
            var files = new[] { new KeyValuePair<string, byte[]>("r.txt", new byte[] { 49 }), new KeyValuePair<string, byte[]>("r.txt", new byte[] { 50 }) };
            Assert.Contains("modalValidationCode = '0'", site.PostBack("sendmail.aspx", page, "SendButton", fields, files));
            string user = SendTests.UserOf(site.Mails().Last());
            string home = Path.Combine(site.ServerDir, "sites", "MainSite", "Usr", user);
            Assert.Equal("1", System.IO.File.ReadAllText(Path.Combine(home, "r.txt")));
            // The second copy gets [1] inserted before the extension.
            Assert.Equal("2", System.IO.File.ReadAllText(Path.Combine(home, "r[1].txt")));
            // -x------x-- XOR xxx-----x-- : upload and append
            var permission = SendTests.ServerUser(site, user).Element("permission");
            // XOR keeps only the positions set in exactly one of the two masks, which leaves
            // FileUpload and FileAppend.
            Assert.Equal(new[] { "FileUpload", "FileAppend" }, permission.Attributes().Where(a => a.Value == "true").Select(a => a.Name.LocalName).ToArray());
        }
    }
}
