/*
 * Reads Active Directory search settings from the application's appSettings and runs single-result
 * directory searches with them to read user attributes. adConfiguration holds the settings in
 * fields that the constructor defaults, LoadConfiguration overwrites and the properties expose,
 * and FindOne builds a fresh DirectoryEntry and DirectorySearcher from those fields on every call.
 * adUser builds on it: GetUserProperties puts an escaped login name in place of the %USER.LOGIN%
 * placeholder in the filter, searches, and collects every value of one attribute, and the
 * single-value, email and group helpers all go through it. LoadConfiguration should run before any
 * search, because the constructor leaves the path, account and password unset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices;
using System.Security.Principal;
using Caldavel.EFTAdhoc.Client;
using Caldavel.EFTAdhoc.Common;
using System.Web.Security;
using System.Configuration;
using System.Web;

namespace Caldavel.EFTAdhoc.ActiveDirectory
{
    public class adConfiguration
    {
        private string m_sAttributes;
        private string m_sPath;
        private string m_sSearchFilter;
        private SearchScope m_sScope;
        /// <summary>
        /// Holds the AuthenticationTypes flags given to the search root; it is exposed through the
        /// AuthenticationType property.
        /// </summary>
        private AuthenticationTypes m_sUseConfiguredDomainAccount;
        private string m_sDomainAdminUser;
        private string m_sDomainAdminPass;
        private string m_sSenderEmailDisplayAttribute;
        private string m_DomainName;

        /// <summary>
        /// These defaults last only until LoadConfiguration runs: it assigns Path, SearchFilter and
        /// Attributes whatever the config holds, so a missing key replaces the default with null,
        /// while Scope and the authentication type keep their defaults when their keys are missing
        /// or empty.
        /// </summary>
        public adConfiguration()
        {
            this.m_sAttributes = "cn, sAMAccountName, userPrincipalName, mail";
            this.m_sUseConfiguredDomainAccount = AuthenticationTypes.None;
            this.m_sScope = SearchScope.Subtree;
            this.m_sSearchFilter = "(objectClass=person)";
            this.m_DomainName = "";
        }

        public string Path
        {
            get { return this.m_sPath; }
            set { this.m_sPath = value; }
        }

        public string DomainName
        {
            get { return this.m_DomainName; }
            set { this.m_DomainName = value; }
        }

        public string SearchFilter
        {
            get { return this.m_sSearchFilter; }
            set { this.m_sSearchFilter = value; }
        }

        public string Attributes
        {
            get { return this.m_sAttributes; }
            set { this.m_sAttributes = value; }
        }

        public AuthenticationTypes AuthenticationType
        {
            get { return this.m_sUseConfiguredDomainAccount; }
            set { this.m_sUseConfiguredDomainAccount = value; }
        }

        public string DomainAdminUser
        {
            get { return this.m_sDomainAdminUser; }
            set { this.m_sDomainAdminUser = value; }
        }

        public string DomainAdminPass
        {
            get { return this.m_sDomainAdminPass; }
            set { this.m_sDomainAdminPass = value; }
        }

        public string SenderEmailDisplayAttribute
        {
            get { return this.m_sSenderEmailDisplayAttribute; }
            set { this.m_sSenderEmailDisplayAttribute = value; }
        }

        public SearchScope Scope
        {
            get { return this.m_sScope; }
            set { this.m_sScope = value; }
        }

        /// <summary>
        /// Returns false only when Path, SearchFilter, Attributes and SenderEmailDisplayAttribute
        /// are all null or empty, so a single one of them being set is enough to return true.
        /// </summary>
        public bool LoadConfiguration()
        {
            GlobalFunction.Log("START -> LoadConfiguration for AD", LogLevelTypes.Events);

            // Values are HTML-decoded so that filter characters written as entities in the config
            // file, such as &amp; or &lt;, become the real characters.
            this.m_sPath = HttpUtility.HtmlDecode(ConfigurationManager.AppSettings["Path"]);
            GlobalFunction.Log("    m_sPath = [" + this.m_sPath + "]", LogLevelTypes.Info);

            this.m_sSearchFilter = HttpUtility.HtmlDecode(ConfigurationManager.AppSettings["SearchFilter"]);
            GlobalFunction.Log("    m_sSearchFilter = [" + this.m_sSearchFilter + "]", LogLevelTypes.Info);

            this.m_sAttributes = HttpUtility.HtmlDecode(ConfigurationManager.AppSettings["Attributes"]);
            GlobalFunction.Log("    m_sAttributes = [" + this.m_sAttributes + "]", LogLevelTypes.Info);

            if (null != ConfigurationManager.AppSettings["Scope"] && ConfigurationManager.AppSettings["Scope"] != "")
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // is not a SearchScope member, such as "subtree" instead of "Subtree".
                this.m_sScope = (SearchScope)(Enum.Parse(typeof(SearchScope), ConfigurationManager.AppSettings["Scope"]));
                GlobalFunction.Log("    m_sScope = [" + this.m_sScope + "]", LogLevelTypes.Info);
            }

            if (null != ConfigurationManager.AppSettings["UseConfiguredDomainAccount"] && ConfigurationManager.AppSettings["UseConfiguredDomainAccount"] != "")
            {
                // AuthenticationTypes is a flags enum, so a comma-separated value such as "Secure,
                // Sealing" parses into the combined flags.
                this.m_sUseConfiguredDomainAccount = (AuthenticationTypes)(Enum.Parse(typeof(AuthenticationTypes), ConfigurationManager.AppSettings["UseConfiguredDomainAccount"]));
                GlobalFunction.Log("    m_sUseConfiguredDomainAccount = [" + this.m_sUseConfiguredDomainAccount + "]", LogLevelTypes.Info);
            }

            this.m_sDomainAdminUser = ConfigurationManager.AppSettings["DomainAdminUser"];
            GlobalFunction.Log("    m_sDomainAdminUser = [" + this.m_sDomainAdminUser + "]", LogLevelTypes.Verbose);

            // The setting holds the password as Base64 of its ASCII bytes. When decoding fails,
            // the error is logged and the field keeps its earlier value, which is null on a new
            // instance.
            if (null != ConfigurationManager.AppSettings["DomainAdminPass"])
            {
                String base64EncodedData = ConfigurationManager.AppSettings["DomainAdminPass"];

                try
                {
                    Byte[] pass = Convert.FromBase64String(base64EncodedData);
                    // ASCII decoding turns any byte above 127 into '?', so only ASCII passwords
                    // come through unchanged.
                    this.m_sDomainAdminPass = System.Text.Encoding.ASCII.GetString(pass);
                }
                catch (FormatException)
                {
                    GlobalFunction.Log(String.Format("   Base64 decoding of password from '******' failed!.\n",
                                                    base64EncodedData), LogLevelTypes.Error);
                }
            }
            GlobalFunction.Log("    m_sDomainAdminPass = [********]", LogLevelTypes.Verbose);

            this.m_sSenderEmailDisplayAttribute = ConfigurationManager.AppSettings["SenderEmailDisplayAttribute"];
            GlobalFunction.Log("    m_sSenderEmailDisplayAttribute = [" + this.m_sSenderEmailDisplayAttribute + "]", LogLevelTypes.Verbose);

            if (string.IsNullOrEmpty(this.m_sPath) && string.IsNullOrEmpty(this.m_sSearchFilter) && string.IsNullOrEmpty(this.m_sAttributes) && string.IsNullOrEmpty(this.m_sSenderEmailDisplayAttribute))
            {
                GlobalFunction.Log("END -> LoadConfiguration for AD", LogLevelTypes.Events);
                return false;
            }
            else
            {
                GlobalFunction.Log("END -> LoadConfiguration for AD", LogLevelTypes.Events);
                return true;
            }
        }

        public SearchResult FindOne()
        {
            // Calls ValidateUser with the configured account on each membership provider whose
            // name equals DomainName; with the default empty DomainName, only a provider with an
            // empty name would match.
            foreach (MembershipProvider provider in Membership.Providers)
            {
                if (m_DomainName == provider.Name)
                {
                    provider.ValidateUser(this.m_sDomainAdminUser, this.m_sDomainAdminPass);
                }
            }

            // The search root is bound with the configured account, and the authentication type is
            // set before the searcher is built from it.
            DirectoryEntry searchrootEntry = new DirectoryEntry(this.m_sPath, this.m_sDomainAdminUser, this.m_sDomainAdminPass);
            searchrootEntry.AuthenticationType = this.m_sUseConfiguredDomainAccount;
            DirectorySearcher searcher = new DirectorySearcher(searchrootEntry);
            searcher.SearchScope = this.m_sScope;
            searcher.Filter = this.m_sSearchFilter; 

            // Returns the first entry that matches the filter within the chosen scope, or null
            // when nothing matches.
            return searcher.FindOne();
        }

        /// <summary>
        /// The given filter replaces SearchFilter for good, so later calls to the parameterless
        /// FindOne and to GetUserProperties use it instead of any earlier filter.
        /// </summary>
        public SearchResult FindOne(String Filter)
        {
            this.m_sSearchFilter = Filter;
            return this.FindOne();
        }

    }

    public class adUser : adConfiguration
    {
        /// <summary>
        /// An empty identity name returns an empty list without searching. For "CORP\jdoe" and the
        /// filter "(&amp;(objectClass=person)(sAMAccountName=%USER.LOGIN%))", the search runs with
        /// sAMAccountName=jdoe.
        /// </summary>
        public List<string> GetUserProperties(IIdentity UserIdentity, String Property)
        {
            List<string> properties = new List<string>();

            if (UserIdentity.Name != "")
            {
                string UserName = RemoveDomainFromUsername(UserIdentity.Name);
                // The substituted filter is used for this search only; SearchFilter is restored
                // afterwards so the placeholder stays available for later calls.
                string OriginalSearchFilter = this.SearchFilter;
                string LatestSearchFilter = this.SearchFilter.Replace("%USER.LOGIN%", EscapeLdapFilterValue(UserName));
                this.SearchFilter = LatestSearchFilter;
                SearchResult Result;
                try { Result = this.FindOne(); }
                finally { this.SearchFilter = OriginalSearchFilter; }
                if (null != Result)
                {
                    // Each stored value becomes one list entry through ToString, so for memberOf
                    // the list gets one distinguished name per group.
                    for (int index = 0; index < Result.Properties[Property].Count; index++)
                    {
                        properties.Add(Result.Properties[Property][index].ToString());
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Replaces each of the five characters that have a special meaning in an LDAP filter with
        /// a backslash and its two-digit hex code, so "a*b(c)" becomes "a\2ab\28c\29" and a login
        /// name cannot widen or change the filter.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(c); break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Wraps the login name in a GenericIdentity so that string callers share the identity
        /// overload's empty-name check and domain stripping.
        /// </summary>
        public List<string> GetUserProperties(string loginName, String Property)
        {
            return GetUserProperties(new GenericIdentity(loginName), Property);
        }

        /// <summary>
        /// Returns only the first value of a multi-valued attribute, and an empty string both for
        /// an empty name and for a user or attribute that was not found.
        /// </summary>
        public String GetUserProperty(IIdentity UserIdentity, String Property)
        {
            if (UserIdentity.Name != "")
            {
                List<string> arrayStrings = GetUserProperties(UserIdentity, Property);
                if (arrayStrings.Count > 0)
                    return arrayStrings[0];
                else
                    return "";
            }
            else
                return "";
        }

        public String GetUserProperty(string loginName, String Property)
        {
            return GetUserProperty(new GenericIdentity(loginName), Property);
        }

        /// <summary>
        /// Same result as GetUserProperty with the "mail" attribute.
        /// </summary>
        [Obsolete("This is an obsolete function use GetUserProperty(string strLoggedInUser, string Property) insted.")]
        public String GetUserEmail(string strLoggedInUser)
        {
            return (GetUserProperty(strLoggedInUser, "mail"));
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the full distinguished name in memberOf,
        /// its first RDN, or that RDN with "CN=" stripped. "Sales" therefore matches
        /// "CN=Sales,..." but not "CN=PreSales,...".
        /// </summary>
        public bool IsUserMemberOfGroup(string strLoggedInUser, string groupName)
        {
            groupName = groupName.Trim();
            strLoggedInUser = strLoggedInUser.Trim();
            strLoggedInUser = RemoveDomainFromUsername(strLoggedInUser);
            List<string> memberOf;

            GlobalFunction.Log("START -> IsUserMemberOfGroup from AD", LogLevelTypes.Events);
            GlobalFunction.Log("    [" + strLoggedInUser + "] User logged in ", LogLevelTypes.Info);
            GlobalFunction.Log("    [" + groupName + "] groupName ", LogLevelTypes.Info);

            memberOf = GetUserProperties(strLoggedInUser, "memberOf");

            if (memberOf.Count > 0)
            {
                foreach (string group in memberOf)
                {
                    // The first RDN is the text before the first comma, so
                    // "CN=Sales,OU=Groups,DC=example,DC=com" gives "CN=Sales", and "Sales" after
                    // the prefix is removed.
                    string firstRdn = group.Split(',')[0];
                    if (group == groupName || firstRdn == groupName || firstRdn.Replace("CN=", "") == groupName)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Entries containing "CN=" are cut to their first RDN without the prefix, so
        /// "CN=Sales,OU=Groups,..." gives "Sales"; any other entry is added unchanged. The login
        /// name is not trimmed here, unlike in IsUserMemberOfGroup.
        /// </summary>
        public List<string> GetUserMemberOfGroup(string strLoggedInUser)
        {
            List<string> returnValue = new List<string>();
            List<string> memberOf;

            memberOf = GetUserProperties(strLoggedInUser, "memberOf");
            foreach (string group in memberOf)
            {
                if (group.Contains("CN="))
                {
                    returnValue.Add(group.Split(',')[0].Replace("CN=", ""));
                }
                else
                {
                    returnValue.Add(group);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Drops everything up to and including the first backslash, so "CORP\jdoe" gives "jdoe".
        /// Because Pos must be above zero, a name without a backslash, a name in "jdoe@corp" form,
        /// or one starting with a backslash is returned unchanged.
        /// </summary>
        public string RemoveDomainFromUsername(string usernameWithDomain)
        {
            int Pos = usernameWithDomain.IndexOf("\\");
            if (Pos > 0)
            {
                usernameWithDomain = usernameWithDomain.Remove(0, Pos + 1);
            }
            return (usernameWithDomain);
        }

        /// <summary>
        /// Keeps only the text before the first backslash, so "CORP\jdoe" gives "CORP"; without a
        /// backslash after the first character, the whole input is returned.
        /// </summary>
        public string RemoveUsernameFromDomain(string usernameWithDomain)
        {
            int Pos = usernameWithDomain.IndexOf("\\");
            if (Pos > 0)
            {
                usernameWithDomain = usernameWithDomain.Remove(Pos);
            }
            return (usernameWithDomain);
        }

        /// <summary>
        /// A new adUser with freshly loaded settings is created on each call, and
        /// IsUserMemberOfGroup is called on it once per group.
        /// </summary>
        public bool IsUserMemberOf(String UserName, String[] GroupNames)
        {
            // The search runs on this new instance, so settings changed on the calling instance
            // are not used. Each group name causes its own directory search, the first match
            // returns true, and an empty array returns false.
            adUser ad = new adUser();
            ad.LoadConfiguration();
            for (int i = 0; i < GroupNames.Length; i++)  
            {
                if (ad.IsUserMemberOfGroup(UserName, GroupNames[i].Trim())) 
                    return true;
            }
            return false;
        }
    }
}
