using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Web.Tests
{
    /// <summary>The send job through the running site's send page.</summary>
    public class SendTests : IClassFixture<DefaultSite>
    {
        readonly SiteInstance site;
        public SendTests(DefaultSite fixture) { site = fixture.Site; }

        internal static string Send(SiteInstance site, string from, string to, IDictionary<string, byte[]> files, params string[] more)
        {
            string page = site.Get("sendmail.aspx");
            var fields = new Dictionary<string, string> { { "FromTextBox", from }, { "ToTextBox$emailTextBox", to }, { "SubjectTextBox", "Quarterly files" }, { "NotesTextBox", "see attached" } };
            for (int i = 0; i + 1 < more.Length; i += 2) fields[more[i]] = more[i + 1];
            return site.PostBack("sendmail.aspx", page, "SendButton", fields, files);
        }

        [Fact]
        public void SendCreatesTheUserStoresTheFileAndMailsTheRecipient()
        {
            string result = Send(site, "alice@example.com", "bob@example.org", new Dictionary<string, byte[]> { { "report.txt", Encoding.ASCII.GetBytes("hello") } });
            Assert.Contains("modalValidationCode = '0'", result);
            var mail = site.Mails().Last();
            Assert.Contains("To: bob@example.org", mail);
            string user = System.Text.RegularExpressions.Regex.Match(mail, "Username: ([A-Z]+)").Groups[1].Value;
            Assert.Equal("hello", File.ReadAllText(Path.Combine(site.SiteDir, "App_Data", "server", "sites", "MainSite", "Usr", user, "report.txt")));
        }
    }
}
