/*
 * These tests cover trial counting across sends and restarts, a failure inside the transfer, the
 * LockFromField setting and the log level. Each fact starts its own instance with its own
 * overrides, so no counter or configuration is shared between facts. Sends go through the
 * SendTests.Send and SendTests.File helpers, and results are checked in the returned page, the
 * mail folder and the log.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace Web.Tests
{
    /// <summary>Trial counting, failures inside the transfer, the locked From box and the log level.</summary>
    public class TrialTests
    {
        [Fact]
        public void EachSendUsesATransactionTheCountSurvivesARestartAndTheTenthExpires()
        {
            using (var site = new SiteInstance("trial"))
            {
                for (int i = 1; i <= 3; i++)
                    Assert.Contains("There are " + (10 - i) + " transactions remaining", SendTests.Send(site, "alice@example.com", "bob@example.org", SendTests.File("t.txt", "t")));
                // The restart keeps the run folder, so the count of 7 must survive it.
                site.Stop();
                site.Start();
                Assert.Contains("There are 7 transactions remaining", site.Get(""));
                string last = null;
                // Sends 4 through 10 use up the remaining seven transactions. The tenth send still
                // delivers its mail but already returns the expiry text.
                for (int i = 4; i <= 10; i++)
                    last = SendTests.Send(site, "alice@example.com", "bob@example.org", SendTests.File("t.txt", "t"));
                Assert.Equal(10, site.Mails().Count);
                Assert.Contains("which limits the application to 10", last);
                Assert.Contains("which limits the application to 10", site.Get(""));
            }
        }

        [Fact]
        public void AFailureInsideTheTransferShowsTheErrorPageAndIsLoggedAtTheErrorLevel()
        {
            using (var site = new SiteInstance("failure", "LogLevel=1"))
            {
                string serverXml = Path.Combine(site.ServerDir, "server.xml");
                // The name attribute MainSite in the server's server.xml is replaced, so the next
                // send fails inside the transfer with code 10010.
                File.WriteAllText(serverXml, File.ReadAllText(serverXml).Replace("name=\"MainSite\"", "name=\"OtherSite\""));
                string page = SendTests.Send(site, "alice@example.com", "bob@example.org", SendTests.File("t.txt", "t"));
                Assert.Contains("The request could not be completed.", page);
                Assert.Contains("An Internal error has occurred. Error Code 10010", page);
                string log = site.Log();
                Assert.Contains("ERROR: Failed in SendButton: An Internal error has occurred. Error Code 10010", log);
                // With LogLevel=1 the log keeps the error line but no verbose or info lines.
                Assert.DoesNotContain("VERBOSE:", log);
                Assert.DoesNotContain("INFO:", log);
            }
        }

        [Fact]
        public void LockFromFieldShowsTheLastSenderInADisabledFromBox()
        {
            using (var site = new SiteInstance("lockfrom", "LockFromField=true"))
            {
                site.Cookies.Add(new Cookie("currentUser", "erin@example.com", "/", "127.0.0.1"));
                Assert.Matches("value=\"erin@example.com\" name=\"FromTextBox\" disabled=\"disabled\"", site.Get(""));
            }
        }
    }
}
