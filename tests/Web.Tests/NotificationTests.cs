/*
 * Checks the notification mails the site sends after a transfer, for each EmailBehavior value, in
 * both the HTML and the plain text template format. CheckBehaviours starts one site and, for each
 * behaviour after the first, restarts it with new settings. It then sends a file, waits for the
 * new mails, and compares each one against a table: sender, recipient, content type, and which of
 * the user name, password and link it contains. The sink is read as one growing list, so a running
 * count of mails already seen picks out the new ones. Decode turns each mail's quoted-printable
 * text back into UTF-8 so that plain text can be matched.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Web.Tests
{
    /// <summary>The notification mails of each EmailBehavior, in both template formats.</summary>
    public class NotificationTests
    {
        /// <summary>Header and quoted-printable body of a kept mail.</summary>
        internal static string Decode(string mail)
        {
            // Soft line breaks, an = at the end of a line with or without \r, are removed first so
            // that wrapped lines join back together.
            string body = Regex.Replace(mail, "=\r?\n", "");
            var bytes = new List<byte>();
            for (int i = 0; i < body.Length; i++)
            {
                // Each =XX with two hex digits becomes one byte; for example =C3=A9 gives 0xC3
                // 0xA9, which UTF-8 reads as é. Everything else becomes one byte per char. An = in
                // either of the last two places stays as it is.
                if (body[i] == '=' && i + 2 < body.Length && Uri.IsHexDigit(body[i + 1]) && Uri.IsHexDigit(body[i + 2]))
                { bytes.Add(Convert.ToByte(body.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.Add((byte)body[i]);
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        static List<string> WaitForMails(SiteInstance site, int count)
        {
            // Polls every 100 ms, up to 200 times (about 20 seconds), until the sink holds count
            // mails. On timeout it returns whatever has arrived, and the caller's count check
            // fails.
            for (int i = 0; i < 200 && site.Mails().Count < count; i++) Thread.Sleep(100);
            return site.Mails().Select(Decode).ToList();
        }

        static void CheckBehaviours(string name, string format, string contentType)
        {
            using (var site = new SiteInstance(name, "EmailTemplateFormat=" + format, "EmailBehavior=1"))
            {
                const string system = "adhoc@example.com", from = "alice@example.com", to = "bob@example.org";
                // per behaviour: the mails in order, as sender, recipient and what each one holds
                var expected = new Dictionary<int, string[][]>
                {
                    { 1, new[] { new[] { from, to, "user", "password", "url" } } },
                    { 2, new[] { new[] { from, to, "user", "url" }, new[] { from, to, "password", "url" } } },
                    { 3, new[] { new[] { system, from, "user", "url" }, new[] { system, from, "password", "url" } } },
                    { 4, new[] { new[] { from, to, "user", "url" }, new[] { system, from, "password", "url" } } },
                    { 5, new[] { new[] { from, to, "user", "password", "single" } } },
                };
                // This is the number of mails counted in earlier behaviours, which each pass
                // skips.
                int seen = 0;
                foreach (var behaviour in expected)
                {
                    // The HTML pass delays the password mail by 3 seconds. The plain text pass
                    // sends it without delay.
                    if (behaviour.Key > 1) { site.Stop(); site.Start("EmailTemplateFormat=" + format, "EmailBehavior=" + behaviour.Key, "PasswordEmailOffset=" + (format == "0" ? 3 : 0)); }
                    SendTests.Send(site, from, to, SendTests.File("a.txt", "a"));
                    // This runs before any waiting, so in the HTML pass only the first mail of
                    // behaviour 2 may be in the sink yet.
                    if (format == "0" && behaviour.Key == 2) Assert.Equal(seen + 1, site.Mails().Count); // the password mail comes 3 s later
                    var mails = WaitForMails(site, seen + behaviour.Value.Length).Skip(seen).ToList();
                    Assert.Equal(behaviour.Value.Length, mails.Count);
                    seen += mails.Count;
                    string user = Regex.Match(mails[0], "Username: ([A-Z]+)").Groups[1].Value;
                    // The user name comes from the first mail and the password from the server's
                    // record for that user, so every mail is checked against what the server
                    // holds.
                    string password = (string)SendTests.ServerUser(site, user).Attribute("password");
                    for (int i = 0; i < mails.Count; i++)
                    {
                        string[] e = behaviour.Value[i];
                        string mail = mails[i];
                        Assert.Contains("From: " + e[0], mail);
                        Assert.Contains("To: " + e[1], mail);
                        Assert.Contains("Content-Type: " + contentType, mail);
                        Assert.Contains("see attached", mail);
                        // Expiry is expected seven days from today, in the default DateTime text
                        // form.
                        Assert.Contains("expire in " + DateTime.Today.AddDays(7), mail);
                        Assert.Matches("ServerTime: " + Regex.Escape(DateTime.Today.ToShortDateString()), mail);
                        // Each flag in the table decides whether the user name or the password
                        // must appear in the mail or must be absent from it.
                        Assert.Equal(e.Contains("user"), mail.Contains("Username: " + user));
                        Assert.Equal(e.Contains("password"), mail.Contains("Password: " + password));
                        // Behaviour 5's single flag expects a wtcQID link holding the Base64 of
                        // user:password in place of the files URL.
                        Assert.Contains(e.Contains("single") ? "?wtcQID=" + Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password)) : "https://127.0.0.1/files", mail);
                    }
                }
            }
        }

        [Fact]
        public void EachBehaviourSendsItsHtmlMailsWithTheValuesFilledIn() => CheckBehaviours("html", "0", "text/html");

        [Fact]
        public void EachBehaviourSendsItsPlainTextMailsWithTheValuesFilledIn() => CheckBehaviours("plain", "1", "text/plain");

        [Fact]
        public void SiteKeepsServingWhenTheLaterPasswordMailCannotBeSent()
        {
            using (var site = new SiteInstance("mailserverdown", "EmailBehavior=2", "PasswordEmailOffset=3"))
            {
                SendTests.Send(site, "alice@example.com", "bob@example.org", SendTests.File("a.txt", "a"));
                // The SMTP sink process is killed using the pid kept in the site's pids folder, so
                // the password mail due 3 seconds later cannot be delivered. Six seconds later the
                // home page must still answer 200.
                Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(site.Dir, "pids", "smtp")))).Kill();
                Thread.Sleep(6000);
                site.Get("");
                Assert.Equal(System.Net.HttpStatusCode.OK, site.LastResponse.StatusCode);
            }
        }
    }
}
