// Stand-in support: the stored state of the file-transfer server that the two stand-ins below
// share (SFTPCOMINTERFACELib.cs, the server's administration interface, and CLIENTFTPCOMLIBLib.cs,
// the client transfer engine). No outside code is replaced here.
//
// The state lives in a folder named by the appSetting "StandInServerDataFolder" (or, when that
// is not set, the environment variable STANDIN_SERVER_DATA); a relative value is taken from
// AppDomain.CurrentDomain.BaseDirectory. The folder holds:
//   server.xml  the admin account, the sites with their root folders, settings levels and users
//               (password, full name, email, settings level, home folder, expiry, permissions)
//   audit.log   one tab-separated line per audit record (written only while ARM is enabled)
//   sites/...   the site root folders (as server.xml names them) holding the users' home folders
// Every operation takes one lock and re-reads server.xml, so a run can be checked from outside.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace Stubs
{
    internal static class ServerState
    {
        internal const string SettingKey = "StandInServerDataFolder";
        internal const string EnvironmentKey = "STANDIN_SERVER_DATA";
        internal const string StateFileName = "server.xml";
        internal const string AuditFileName = "audit.log";
        internal const string DateFormat = "yyyy-MM-dd";

        internal static readonly string[] PermissionFlags =
        {
            "FileUpload", "FileDownload", "FileRename", "FileDelete", "FileAppend",
            "DirCreate", "DirDelete", "DirList", "DirShowHidden", "DirShowInList", "DirShowReadOnly",
        };

        private static readonly object Sync = new object();
        private static readonly Encoding NoBom = new UTF8Encoding(false);

        internal static COMException Fail(string format, params object[] args)
        {
            return new COMException("Stand-in file-transfer server: " + String.Format(format, args));
        }

        internal static string DataFolder()
        {
            string folder = ConfigurationManager.AppSettings[SettingKey];
            if (String.IsNullOrEmpty(folder))
                folder = Environment.GetEnvironmentVariable(EnvironmentKey);
            if (String.IsNullOrEmpty(folder))
                throw Fail("no server data folder is set (appSetting '{0}' or environment variable '{1}').", SettingKey, EnvironmentKey);
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
        }

        /// <summary>Runs read against the current state, under the lock.</summary>
        internal static T Read<T>(Func<XmlDocument, string, T> read)
        {
            lock (Sync)
            {
                string folder = DataFolder();
                return read(Load(folder), folder);
            }
        }

        /// <summary>Runs change against the current state and saves it, under the lock.</summary>
        internal static void Change(Action<XmlDocument, string> change)
        {
            lock (Sync)
            {
                string folder = DataFolder();
                XmlDocument doc = Load(folder);
                change(doc, folder);
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = NoBom;
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, StateFileName), settings))
                {
                    doc.Save(writer);
                }
            }
        }

        private static XmlDocument Load(string folder)
        {
            string file = Path.Combine(folder, StateFileName);
            if (!File.Exists(file))
                throw Fail("the server cannot be reached: no state file '{0}'.", file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        internal static void AppendAudit(string kind, params object[] fields)
        {
            lock (Sync)
            {
                string folder = DataFolder();
                if (!Flag(Load(folder).DocumentElement, "enableARM"))
                    throw Fail("auditing (ARM) is not enabled on this server.");
                StringBuilder line = new StringBuilder();
                line.Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                line.Append('\t').Append(kind);
                foreach (object field in fields)
                    line.Append('\t').Append(Escape(Convert.ToString(field, CultureInfo.InvariantCulture)));
                File.AppendAllText(Path.Combine(folder, AuditFileName), line.ToString() + "\n", NoBom);
            }
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        internal static bool Flag(XmlElement element, string name)
        {
            return element.GetAttribute(name).Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        internal static void SetFlag(XmlElement element, string name, bool value)
        {
            element.SetAttribute(name, value ? "true" : "false");
        }

        internal static XmlElement FindNamed(XmlNode parent, string tag, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == tag && String.Equals(element.GetAttribute("name"), name, StringComparison.OrdinalIgnoreCase))
                    return element;
            }
            return null;
        }

        internal static XmlNodeList Sites(XmlDocument doc)
        {
            return doc.DocumentElement.SelectNodes("site");
        }

        internal static XmlElement Site(XmlDocument doc, string siteName)
        {
            XmlElement site = FindNamed(doc.DocumentElement, "site", siteName);
            if (site == null)
                throw Fail("no site named '{0}'.", siteName);
            return site;
        }

        internal static XmlElement User(XmlElement site, string userName)
        {
            XmlElement user = FindNamed(site, "user", userName);
            if (user == null)
                throw Fail("no user named '{0}' on site '{1}'.", userName, site.GetAttribute("name"));
            return user;
        }

        internal static XmlElement SettingsLevel(XmlElement site, string levelName)
        {
            XmlElement level = FindNamed(site, "settingsLevel", levelName);
            if (level == null)
                throw Fail("no settings level named '{0}' on site '{1}'.", levelName, site.GetAttribute("name"));
            return level;
        }

        /// <summary>Virtual folders are kept as "/A/B/": forward slashes, one at each end.</summary>
        internal static string NormalizeFolder(string virtualPath)
        {
            string[] parts = (virtualPath ?? "").Replace('\\', '/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 0 ? "/" : "/" + String.Join("/", parts) + "/";
        }

        /// <summary>The disk folder of a virtual folder of the site (its root lies in the data folder).</summary>
        internal static string PhysicalPath(string dataFolder, XmlElement site, string virtualPath)
        {
            string path = Path.Combine(dataFolder, site.GetAttribute("root"));
            foreach (string part in NormalizeFolder(virtualPath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == "." || part == "..")
                    throw Fail("invalid virtual path '{0}'.", virtualPath);
                path = Path.Combine(path, part);
            }
            return Path.GetFullPath(path);
        }

        internal static XmlElement Permission(XmlElement user, string folder)
        {
            foreach (XmlElement permission in user.SelectNodes("permission"))
            {
                if (String.Equals(NormalizeFolder(permission.GetAttribute("folder")), NormalizeFolder(folder), StringComparison.OrdinalIgnoreCase))
                    return permission;
            }
            return null;
        }

        internal static bool IsExpired(XmlElement user)
        {
            string expires = user.GetAttribute("expires");
            return expires.Length > 0 && DateTime.ParseExact(expires, DateFormat, CultureInfo.InvariantCulture) < DateTime.Today;
        }
    }
}
