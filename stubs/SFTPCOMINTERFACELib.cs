// Stand-in for SFTPCOMINTERFACELib, the COM administration interface of the file-transfer server
// (a whole server program that cannot be had here). Only the members that part 011 calls exist,
// written from those calls. They work on the stored server state kept by Stubs.ServerState
// (server.xml and audit.log in the folder named by the "StandInServerDataFolder" setting), and
// they refuse what a server would refuse: wrong admin credentials, an unknown site, settings
// level or user, and a site index past the end.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using Stubs;

namespace SFTPCOMINTERFACELib
{
    public enum SFTPAdvBool
    {
        No = 0,
        Yes = 1,
    }

    public interface CIServer
    {
        void Connect(string server, int port, string user, string password);
        CISites Sites();
        CIAudit Auditor();
        bool EnableARM { get; }
        void Close();
    }

    public interface CISites
    {
        int Count();
        ICISite Item(int index);
    }

    public interface ICISite
    {
        string Name { get; }
        string CreateComplexPassword(string user);
        void CreateUserEx(string user, string password, int type, string description, string fullName, bool option1, bool option2, string settingsLevel);
        ICIClientSettings GetUserSettings(string user);
        ICIClientSettings GetSettingsLevelSettings(string settingsLevel);
        Permission GetBlankPermission(string folder, string user);
        void SetPermission(Permission permission, bool option);
        string GetPhysicalPath(string virtualPath);
        object GetSettingsLevels();
        object GetSettingsLevelUsers(string settingsLevel);
    }

    public interface ICIClientSettings
    {
        string GetHomeDirString();
        void SetHomeDirIsRoot(SFTPAdvBool value);
        void SetExpirationDate(ref object date, bool enabled);
        string Email { get; set; }
        string FullName { get; }
    }

    public interface Permission
    {
        bool FileUpload { get; set; }
        bool FileDownload { get; set; }
        bool FileRename { get; set; }
        bool FileDelete { get; set; }
        bool FileAppend { get; set; }
        bool DirCreate { get; set; }
        bool DirDelete { get; set; }
        bool DirList { get; set; }
        bool DirShowHidden { get; set; }
        bool DirShowInList { get; set; }
        bool DirShowReadOnly { get; set; }
    }

    public interface CIAudit
    {
        void AuditSATTransaction(string from, string subject, string body, string user, string password, string site, int expiryDays, string guid, string remoteAddress, string other);
        void AuditSATFile(string fileName, long size, string guid);
        void AuditSATEmail(string email, int emailType, string guid);
    }

    /// <summary>A permission set for one user on one folder; GetBlankPermission fills in both.</summary>
    public class PermissionClass : Permission
    {
        internal string Folder = "";
        internal string User = "";

        public bool FileUpload { get; set; }
        public bool FileDownload { get; set; }
        public bool FileRename { get; set; }
        public bool FileDelete { get; set; }
        public bool FileAppend { get; set; }
        public bool DirCreate { get; set; }
        public bool DirDelete { get; set; }
        public bool DirList { get; set; }
        public bool DirShowHidden { get; set; }
        public bool DirShowInList { get; set; }
        public bool DirShowReadOnly { get; set; }

        internal bool[] Flags()
        {
            return new bool[] { FileUpload, FileDownload, FileRename, FileDelete, FileAppend, DirCreate, DirDelete, DirList, DirShowHidden, DirShowInList, DirShowReadOnly };
        }
    }

    public class CIServerClass : CIServer
    {
        private bool connected;

        /// <summary>
        /// This stub makes no connection, unlike the real interface, which logs in to the server at
        /// the given address. Here server and port appear only in the error text, and the user name
        /// (compared ignoring case) and the password are checked against the admin element of
        /// server.xml in the data folder.
        /// </summary>
        public void Connect(string server, int port, string user, string password)
        {
            bool accepted = ServerState.Read((doc, folder) =>
            {
                XmlElement admin = (XmlElement)doc.DocumentElement.SelectSingleNode("admin");
                return admin != null
                    && String.Equals(admin.GetAttribute("user"), user, StringComparison.OrdinalIgnoreCase)
                    && admin.GetAttribute("password") == password;
            });
            if (!accepted)
                throw ServerState.Fail("administrator login refused for '{0}' on {1}:{2} (wrong user name or password).", user, server, port);
            connected = true;
        }

        public CISites Sites()
        {
            CheckConnected();
            return new SiteList();
        }

        public CIAudit Auditor()
        {
            CheckConnected();
            return new Audit();
        }

        public bool EnableARM
        {
            get
            {
                CheckConnected();
                return ServerState.Read((doc, folder) => ServerState.Flag(doc.DocumentElement, "enableARM"));
            }
        }

        /// <summary>
        /// In this stub Close only clears the connected flag, since no connection is held open; the
        /// real interface ends its session with the server.
        /// </summary>
        public void Close()
        {
            connected = false;
        }

        private void CheckConnected()
        {
            if (!connected)
                throw ServerState.Fail("not connected to the server.");
        }
    }

    internal class SiteList : CISites
    {
        public int Count()
        {
            return ServerState.Read((doc, folder) => ServerState.Sites(doc).Count);
        }

        public ICISite Item(int index)
        {
            string name = ServerState.Read((doc, folder) =>
            {
                XmlNodeList sites = ServerState.Sites(doc);
                if (index < 0 || index >= sites.Count)
                    throw ServerState.Fail("site index {0} is out of range (the server has {1} sites).", index, sites.Count);
                return ((XmlElement)sites[index]).GetAttribute("name");
            });
            return new Site(name);
        }
    }

    internal class Site : ICISite
    {
        private const string PasswordLetters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789-_!";
        private const int PasswordLength = 12;
        private readonly string name;

        internal Site(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public string CreateComplexPassword(string user)
        {
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                while (true)
                {
                    byte[] bytes = new byte[PasswordLength];
                    random.GetBytes(bytes);
                    char[] chars = new char[PasswordLength];
                    for (int i = 0; i < PasswordLength; i++)
                        chars[i] = PasswordLetters[bytes[i] % PasswordLetters.Length];
                    string password = new string(chars);
                    // Upper case, lower case, a digit and a sign, and not the user name.
                    if (password.IndexOfAny("ABCDEFGHJKLMNPQRSTUVWXYZ".ToCharArray()) >= 0
                        && password.IndexOfAny("abcdefghijkmnopqrstuvwxyz".ToCharArray()) >= 0
                        && password.IndexOfAny("23456789".ToCharArray()) >= 0
                        && password.IndexOfAny("-_!".ToCharArray()) >= 0
                        && (String.IsNullOrEmpty(user) || password.IndexOf(user, StringComparison.OrdinalIgnoreCase) < 0))
                        return password;
                }
            }
        }

        // option1 and option2: their meaning is not known from the callers; they are accepted
        // and not kept.
        public void CreateUserEx(string user, string password, int type, string description, string fullName, bool option1, bool option2, string settingsLevel)
        {
            ServerState.Change((doc, folder) =>
            {
                XmlElement site = ServerState.Site(doc, name);
                if (String.IsNullOrEmpty(user) || user.IndexOfAny(new char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }) >= 0 || user == "." || user == "..")
                    throw ServerState.Fail("invalid user name '{0}'.", user);
                if (ServerState.FindNamed(site, "user", user) != null)
                    throw ServerState.Fail("a user named '{0}' already exists on site '{1}'.", user, name);
                XmlElement level = ServerState.SettingsLevel(site, settingsLevel);
                string home = ServerState.NormalizeFolder(level.GetAttribute("homeFolder") + "/" + user);

                XmlElement element = doc.CreateElement("user");
                element.SetAttribute("name", user);
                element.SetAttribute("password", password ?? "");
                element.SetAttribute("type", type.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("description", description ?? "");
                element.SetAttribute("fullName", fullName ?? "");
                element.SetAttribute("email", "");
                element.SetAttribute("settingsLevel", level.GetAttribute("name"));
                element.SetAttribute("homeFolder", home);
                element.SetAttribute("homeIsRoot", "false");
                element.SetAttribute("expires", "");
                site.AppendChild(element);
                Directory.CreateDirectory(ServerState.PhysicalPath(folder, site, home));
            });
        }

        public ICIClientSettings GetUserSettings(string user)
        {
            string found = ServerState.Read((doc, folder) => ServerState.User(ServerState.Site(doc, name), user).GetAttribute("name"));
            return new ClientSettings(name, "user", found);
        }

        public ICIClientSettings GetSettingsLevelSettings(string settingsLevel)
        {
            string found = ServerState.Read((doc, folder) => ServerState.SettingsLevel(ServerState.Site(doc, name), settingsLevel).GetAttribute("name"));
            return new ClientSettings(name, "settingsLevel", found);
        }

        public Permission GetBlankPermission(string folder, string user)
        {
            string found = ServerState.Read((doc, dataFolder) => ServerState.User(ServerState.Site(doc, name), user).GetAttribute("name"));
            PermissionClass permission = new PermissionClass();
            permission.Folder = ServerState.NormalizeFolder(folder);
            permission.User = found;
            return permission;
        }

        // option: its meaning is not known from the callers; it is accepted and not kept.
        public void SetPermission(Permission permission, bool option)
        {
            PermissionClass given = permission as PermissionClass;
            if (given == null || given.User.Length == 0)
                throw ServerState.Fail("the permission names no folder and user (get it from GetBlankPermission).");
            ServerState.Change((doc, folder) =>
            {
                XmlElement user = ServerState.User(ServerState.Site(doc, name), given.User);
                XmlElement element = ServerState.Permission(user, given.Folder);
                if (element == null)
                {
                    element = doc.CreateElement("permission");
                    user.AppendChild(element);
                }
                element.SetAttribute("folder", given.Folder);
                bool[] flags = given.Flags();
                for (int i = 0; i < flags.Length; i++)
                    ServerState.SetFlag(element, ServerState.PermissionFlags[i], flags[i]);
            });
        }

        public string GetPhysicalPath(string virtualPath)
        {
            return ServerState.Read((doc, folder) => ServerState.PhysicalPath(folder, ServerState.Site(doc, name), virtualPath));
        }

        public object GetSettingsLevels()
        {
            return ServerState.Read((doc, folder) =>
            {
                List<string> names = new List<string>();
                foreach (XmlElement level in ServerState.Site(doc, name).SelectNodes("settingsLevel"))
                    names.Add(level.GetAttribute("name"));
                return names.ToArray();
            });
        }

        public object GetSettingsLevelUsers(string settingsLevel)
        {
            return ServerState.Read((doc, folder) =>
            {
                XmlElement site = ServerState.Site(doc, name);
                string level = ServerState.SettingsLevel(site, settingsLevel).GetAttribute("name");
                List<string> names = new List<string>();
                foreach (XmlElement user in site.SelectNodes("user"))
                {
                    if (String.Equals(user.GetAttribute("settingsLevel"), level, StringComparison.OrdinalIgnoreCase))
                        names.Add(user.GetAttribute("name"));
                }
                return names.ToArray();
            });
        }
    }

    /// <summary>The settings of one user or one settings level (tag "user" or "settingsLevel").</summary>
    internal class ClientSettings : ICIClientSettings
    {
        private readonly string siteName;
        private readonly string tag;
        private readonly string name;

        internal ClientSettings(string siteName, string tag, string name)
        {
            this.siteName = siteName;
            this.tag = tag;
            this.name = name;
        }

        private XmlElement Find(XmlDocument doc)
        {
            XmlElement site = ServerState.Site(doc, siteName);
            return tag == "user" ? ServerState.User(site, name) : ServerState.SettingsLevel(site, name);
        }

        public string GetHomeDirString()
        {
            return ServerState.Read((doc, folder) => ServerState.NormalizeFolder(Find(doc).GetAttribute("homeFolder")));
        }

        public void SetHomeDirIsRoot(SFTPAdvBool value)
        {
            ServerState.Change((doc, folder) => ServerState.SetFlag(Find(doc), "homeIsRoot", value != SFTPAdvBool.No));
        }

        public void SetExpirationDate(ref object date, bool enabled)
        {
            string expires = enabled ? Convert.ToDateTime(date, CultureInfo.InvariantCulture).ToString(ServerState.DateFormat, CultureInfo.InvariantCulture) : "";
            ServerState.Change((doc, folder) => Find(doc).SetAttribute("expires", expires));
        }

        public string Email
        {
            get { return ServerState.Read((doc, folder) => Find(doc).GetAttribute("email")); }
            set { ServerState.Change((doc, folder) => Find(doc).SetAttribute("email", value ?? "")); }
        }

        public string FullName
        {
            get { return ServerState.Read((doc, folder) => Find(doc).GetAttribute("fullName")); }
        }
    }

    internal class Audit : CIAudit
    {
        public void AuditSATTransaction(string from, string subject, string body, string user, string password, string site, int expiryDays, string guid, string remoteAddress, string other)
        {
            ServerState.AppendAudit("TRANSACTION", guid, from, subject, body, user, password, site, expiryDays, remoteAddress, other);
        }

        public void AuditSATFile(string fileName, long size, string guid)
        {
            ServerState.AppendAudit("FILE", guid, fileName, size);
        }

        public void AuditSATEmail(string email, int emailType, string guid)
        {
            ServerState.AppendAudit("EMAIL", guid, email, emailType);
        }
    }
}
