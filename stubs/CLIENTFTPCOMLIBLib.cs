// Stand-in for CLIENTFTPCOMLIBLib, the COM client transfer engine that uploads a file to the
// file-transfer server. Only the members that part 011 calls exist, written from those calls.
// Upload logs in as the given user on the stand-in server state of Stubs.ServerState (the same
// "StandInServerDataFolder" setting as SFTPCOMINTERFACELib.cs), refuses an unknown user, a wrong
// password, an expired account or one without upload permission on its home folder, and stores
// the file under the remote name in the user's home folder. No network traffic takes place: the
// protocol, host and port are accepted as given.
using System;
using System.IO;
using System.Xml;
using Stubs;

namespace CLIENTFTPCOMLIBLib
{
    public enum ProtocolEnum
    {
        proto_FTP = 0,
        proto_FTPS_Implicit = 1,
        proto_FTPS_Explicit = 2,
        proto_FTPS_AuthTLS = 3,
        proto_SFTP = 4,
        proto_HTTP = 5,
        proto_HTTPS = 6,
        proto_SOCKS4 = 7,
        proto_SOCKS5 = 8,
    }

    public class ClientFTPEngineClass
    {
        public void Upload(string localFile, ProtocolEnum protocol, string user, string password, string host, int port, string remoteName)
        {
            if (!File.Exists(localFile))
                throw ServerState.Fail("local file '{0}' not found.", localFile);
            if (String.IsNullOrEmpty(remoteName) || remoteName.IndexOfAny(new char[] { '/', '\\' }) >= 0 || remoteName == "." || remoteName == "..")
                throw ServerState.Fail("invalid remote file name '{0}'.", remoteName);

            ServerState.Read((doc, folder) =>
            {
                foreach (XmlElement site in ServerState.Sites(doc))
                {
                    XmlElement account = ServerState.FindNamed(site, "user", user);
                    if (account == null || account.GetAttribute("password") != password)
                        continue;
                    if (ServerState.IsExpired(account))
                        throw ServerState.Fail("login refused for '{0}' on {1}:{2}: the account has expired.", user, host, port);
                    string home = account.GetAttribute("homeFolder");
                    XmlElement permission = ServerState.Permission(account, home);
                    if (permission == null || !ServerState.Flag(permission, "FileUpload"))
                        throw ServerState.Fail("upload refused: '{0}' has no upload permission on '{1}'.", user, ServerState.NormalizeFolder(home));
                    string homePath = ServerState.PhysicalPath(folder, site, home);
                    Directory.CreateDirectory(homePath);
                    string path = Path.Combine(homePath, remoteName);
                    File.Copy(localFile, path, true);
                    return path;
                }
                throw ServerState.Fail("login refused for '{0}' on {1}:{2} (unknown user or wrong password).", user, host, port);
            });
        }
    }
}
