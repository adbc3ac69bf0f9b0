/*
 * These are xUnit tests of a site started with the default settings, plus sites started with a
 * wrong setting or stopped partway. DefaultSite is a class fixture, so every fact in StartTests
 * shares one site that is started once and stopped when the class finishes.
 * ConfigurationErrorTests and StopTests each start their own instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Web.Tests
{
    public class DefaultSite : IDisposable
    {
        /// <summary>
        /// Because this instance is shared, the facts that use it only read pages and never send,
        /// so the banner count stays at 10.
        /// </summary>
        public readonly SiteInstance Site = new SiteInstance("default");
        public void Dispose() => Site.Dispose();
    }

    /// <summary>The site as the start command serves it.</summary>
    public class StartTests : IClassFixture<DefaultSite>
    {
        readonly SiteInstance site;
        public StartTests(DefaultSite fixture) { site = fixture.Site; }

        [Fact]
        public void SendPageIsServedAtTheRootWithTheTrialBanner()
        {
            string page = site.Get("");
            Assert.Contains("There are 10 transactions remaining", page);
            // Input fields are checked by their name attribute, the key PostBack posts them under;
            // buttons and the file picker are checked by id.
            foreach (var id in new[] { "FromTextBox", "ToTextBox$emailTextBox", "SubjectTextBox", "NotesTextBox" })
                Assert.Contains("name=\"" + id + "\"", page);
            foreach (var id in new[] { "attachFile", "SendButton", "ShowCcandBccToggleButton_Button1", "AllowUploadsToggleButton_Button1", "SendmeCopyToggleButton_Button1" })
                Assert.Contains("id=\"" + id + "\"", page);
        }

        [Fact]
        public void InformationPagesRender()
        {
            Assert.Contains("Help", site.Get("help.aspx"));
            Assert.Contains("Access denied", site.Get("accessdenied.aspx"));
            Assert.Contains("Trial Mode, which limits the application to 10", site.Get("expiredversion.aspx"));
        }
    }

    public class ConfigurationErrorTests
    {
        [Fact]
        public void WrongAdminPasswordSendsEveryPageToTheConfigurationError()
        {
            // The override reaches the site as a start.sh argument.
            using (var site = new SiteInstance("badpassword", "EFTAdminPassword=wrong"))
            {
                // The error appears on each page requested, including help and the error page
                // itself.
                foreach (var page in new[] { "", "help.aspx", "error.aspx" })
                {
                    string html = site.Get(page);
                    Assert.Contains("not configured correctly", html);
                    Assert.Contains("<li>An Internal error has occurred. Error Code 10012</li>", html);
                }
            }
        }
    }

    public class StopTests
    {
        [Fact]
        public void StopEndsEveryProcessAndSavesTheTrialCounter()
        {
            var site = new SiteInstance("stop");
            // Each file in the pids folder holds one process id, read before stopping so the check
            // can follow.
            var pids = Directory.GetFiles(Path.Combine(site.Dir, "pids")).Select(f => int.Parse(File.ReadAllText(f).Trim())).ToList();
            string counter = Path.Combine(site.SiteDir, "temp", "data.dll");
            // The counter file is deleted first, so its reappearance proves that Stop wrote it.
            File.Delete(counter);
            site.Stop();
            Assert.True(File.Exists(counter));
            foreach (var pid in pids)
                Assert.False(Directory.Exists("/proc/" + pid), "process " + pid + " still runs");
        }
    }
}
