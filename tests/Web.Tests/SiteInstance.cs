/*
 * Runs a private copy of the site for tests and drives it over HTTP like a browser. Each
 * constructor call takes the next block of ports from a static counter, clears any leftover run
 * folder, and runs scripts/start.sh with appSettings overrides before opening a client that keeps
 * cookies. Stop and Start rerun the scripts with the same ports and folder, so they address the
 * same processes, and Dispose stops the site. Get and PostBack both record LastResponse, and
 * PostBack rebuilds the form from the page's HTML. Log and Mails read what the site wrote to disk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Web.Tests
{
    /// <summary>
    /// One site started by scripts/start.sh in its own folder and ports, with appSettings
    /// overrides; requests go through a browser-like client that keeps cookies.
    /// </summary>
    public sealed class SiteInstance : IDisposable
    {
        /// <summary>
        /// The first port depends on the process id so separate test processes usually get
        /// different ranges; for example, process id 12345 gives 18000 + 145 * 10 = 19450.
        /// </summary>
        static int nextPort = 18000 + (Process.GetCurrentProcess().Id % 200) * 10;
        /// <summary>
        /// This is resolved once, when the type is first used.
        /// </summary>
        public static readonly string Top = FindTop();
        public readonly string Dir;
        public readonly int HttpPort;
        readonly int basePort;
        HttpClient client;
        public CookieContainer Cookies { get; private set; }
        public HttpClient Client => client;

        public SiteInstance(string name, params string[] settings)
        {
            // The next instance starts five ports higher, for example 19450 then 19455; basePort
            // through basePort + 3 are handed to the scripts in Run.
            basePort = nextPort; nextPort += 5;
            HttpPort = basePort;
            // The port is part of the folder name, so two instances with the same name never share
            // a folder.
            Dir = Path.Combine(Top, ".run", "test-" + name + "-" + basePort);
            // A folder left by an earlier run is removed, so start.sh always begins from an empty
            // folder.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Run("start.sh", new[] { Dir }.Concat(settings).ToArray());
            // The client is only created once start.sh has returned successfully.
            NewBrowser();
        }

        public string SiteDir => Path.Combine(Dir, "site");
        /// <summary>The stand-in file-transfer server's data folder (StandInServerDataFolder).</summary>
        public string ServerDir => Path.Combine(SiteDir, "App_Data", "server");
        /// <summary>The day's log file under LogPath.</summary>
        public string Log() => File.ReadAllText(Directory.GetFiles(Path.Combine(SiteDir, "App_Data", "logs"), "SAT_*.log").Single());
        public string MailDir => Path.Combine(Dir, "mail");

        /// <summary>
        /// Replaces both the cookie jar and the client, so later requests start a new session with
        /// no cookies.
        /// </summary>
        public void NewBrowser()
        {
            Cookies = new CookieContainer();
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
            client.Timeout = TimeSpan.FromSeconds(120);
        }

        public void Stop() => Run("stop.sh", Dir);
        /// <summary>
        /// Unlike the constructor, this does not delete Dir, so whatever the site saved there is
        /// still present when it starts again.
        /// </summary>
        public void Start(params string[] settings) => Run("start.sh", new[] { Dir }.Concat(settings).ToArray());

        /// <summary>
        /// The folder and settings are wrapped in single quotes so that a value containing spaces
        /// reaches bash as one argument.
        /// </summary>
        void Run(string script, params string[] args)
        {
            var info = new ProcessStartInfo("bash", Path.Combine(Top, "scripts", script) + " " + string.Join(" ", args.Select(a => "'" + a + "'")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Every call, including Stop, passes the same four ports derived from basePort, which
            // is how stop.sh finds the processes that start.sh launched.
            info.EnvironmentVariables["HTTP_PORT"] = basePort.ToString();
            info.EnvironmentVariables["FCGI_PORT"] = (basePort + 1).ToString();
            info.EnvironmentVariables["SMTP_PORT"] = (basePort + 2).ToString();
            info.EnvironmentVariables["LDAP_PORT"] = (basePort + 3).ToString();
            using (var p = Process.Start(info))
            {
                // The whole of standard output is read before standard error, and only then does
                // the method wait; a non-zero exit throws with both outputs in the message.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(script + " failed: " + output);
            }
        }

        public HttpResponseMessage LastResponse { get; private set; }

        public string Get(string path)
        {
            // The path is appended after the slash, so an empty path requests the root page;
            // .Result blocks until the body is read.
            LastResponse = client.GetAsync("http://127.0.0.1:" + HttpPort + "/" + path).Result;
            return LastResponse.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts the page's form back as a browser would: its hidden and text fields (with the
        /// given changes), the event target, and files as multipart parts.
        /// </summary>
        public string PostBack(string path, string page, string eventTarget, IDictionary<string, string> fields, IEnumerable<KeyValuePair<string, byte[]>> files = null)
        {
            var form = new MultipartFormDataContent();
            var values = new Dictionary<string, string>();
            // The method scans each input tag. It skips unnamed inputs and file, image and submit
            // inputs, and treats an input with no type as text. The value is HTML-decoded, and an
            // input with no value sends an empty string.
            foreach (Match m in Regex.Matches(page, "<input[^>]*>"))
            {
                string name = Attr(m.Value, "name"), type = Attr(m.Value, "type") ?? "text";
                if (name == null || type == "file" || type == "image" || type == "submit") continue;
                values[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? "");
            }
            // Textareas are only matched when the name is in double quotes and the content
            // contains no '<'.
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>([^<]*)</textarea>"))
                values[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            values["__EVENTTARGET"] = eventTarget ?? "";
            values["__EVENTARGUMENT"] = "";
            // The caller's fields are applied last, so they override both the scraped values and
            // the two event fields.
            foreach (var f in fields ?? new Dictionary<string, string>()) values[f.Key] = f.Value;
            foreach (var v in values) form.Add(new StringContent(v.Value), v.Key);
            int i = 1;
            // Files become parts named attachment1, attachment2 and so on in enumeration order,
            // and each dictionary key is used as the file name.
            foreach (var f in files ?? new Dictionary<string, byte[]>()) form.Add(new ByteArrayContent(f.Value), "attachment" + i++, f.Key);
            LastResponse = client.PostAsync("http://127.0.0.1:" + HttpPort + "/" + path, form).Result;
            return LastResponse.Content.ReadAsStringAsync().Result;
        }

        static string Attr(string tag, string name)
        {
            // The leading whitespace keeps a longer attribute from matching; for example, looking
            // up "name" in '<input myname="x" name="y">' returns "y". Only double-quoted values
            // are found, and the name is used in the pattern without escaping.
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The messages the SMTP sink has kept, oldest first.</summary>
        public List<string> Mails()
        {
            // The message files sit in the "new" and "cur" subfolders of MailDir. A missing
            // subfolder is skipped, and the messages are ordered by last write time.
            var files = new List<FileInfo>();
            foreach (var sub in new[] { "new", "cur" })
                if (Directory.Exists(Path.Combine(MailDir, sub)))
                    files.AddRange(new DirectoryInfo(Path.Combine(MailDir, sub)).GetFiles());
            return files.OrderBy(f => f.LastWriteTimeUtc).Select(f => File.ReadAllText(f.FullName)).ToList();
        }

        static string FindTop()
        {
            // The loop walks up from the test binaries until it finds a folder that holds
            // scripts/start.sh. If it never finds one, dir becomes null and reading FullName
            // throws.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "scripts", "start.sh"))) dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Disposing only stops the site; the run folder is left on disk.
        /// </summary>
        public void Dispose() => Stop();
    }
}
