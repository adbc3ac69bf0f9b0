/*
 * Wraps an ActiveDirectoryMembershipProvider and forwards every MembershipProvider member to it,
 * so all behaviour, settings and errors come from that inner provider. Initialize must run before
 * anything else, because it builds the inner instance. It also reads two extra config keys into
 * fields exposed as properties. The forwarding members do not read those fields. The provider is
 * found by the name given to Initialize, as adConfiguration.FindOne does when it scans
 * Membership.Providers.
 */
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using Caldavel.EFTAdhoc.Client;

namespace Caldavel.EFTAdhoc.ActiveDirectory
{
    /// <summary>
    /// Membership provider that passes every member on to an inner
    /// ActiveDirectoryMembershipProvider. It also keeps two extra settings, read from the
    /// provider's config section.
    /// </summary>
    class ActiveDirectorySATMembershipProvider : MembershipProvider
    {
        /// <summary>
        /// Inner provider that receives every call; it is null until Initialize assigns it.
        /// </summary>
        private ActiveDirectoryMembershipProvider admp;
        /// <summary>
        /// Stays null when the key is absent or empty. The public setter can replace it at any time
        /// after Initialize.
        /// </summary>
        private string _connectionConfiguredDomainAccount;
        private string _domainKey;

        public string connectionConfiguredDomainAccount
        {
            get { return _connectionConfiguredDomainAccount; }
            set { _connectionConfiguredDomainAccount = value; }
        }

        public string domainKey
        {
            get { return _domainKey; }
            set { _domainKey = value; }
        }

        /// <summary>
        /// The two extra keys are read before base.Initialize, and empty values leave the fields
        /// null. The inner provider is constructed here and initialized with a copy of config that
        /// leaves out the two extra keys.
        /// </summary>
        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            // The NameValueCollection indexer gives null for a missing key, so IsNullOrEmpty
            // covers both a missing key and an empty value.
            if (!string.IsNullOrEmpty(config["connectionConfiguredDomainAccount"]))
            {
                _connectionConfiguredDomainAccount = config["connectionConfiguredDomainAccount"];
            }

            if (!string.IsNullOrEmpty(config["domainKey"]))
            {
                _domainKey = config["domainKey"];
            }
            // Each Initialize call builds a new inner instance, replacing any earlier one along
            // with its settings.
            admp = new ActiveDirectoryMembershipProvider();
            // The copy keeps the removals away from the collection passed to base.Initialize. The
            // two extra keys are removed because the inner provider rejects attributes it does not
            // recognize.
            NameValueCollection admpConfig = new NameValueCollection(config);
            admpConfig.Remove("connectionConfiguredDomainAccount");
            admpConfig.Remove("domainKey");
            // The inner provider gets the same name, so its own error messages and settings refer
            // to this provider's configured name.
            admp.Initialize(name, admpConfig);
            // Runs after the inner provider, so a config the inner provider rejects throws before
            // the base records the name. The base receives the original config, with the extra
            // keys still in it.
            base.Initialize(name, config);
        }

        /// <summary>
        /// Throws NullReferenceException when GetUser returns null for an unknown user.
        /// </summary>
        public string GetUserEmail(string strLoggedInUser)
        {
            // Passes userIsOnline as true through to the inner provider's GetUser.
            return (GetUser(strLoggedInUser, true).Email);
        }

        #region MembershipProvider Members

        /// <summary>
        /// Everything below passes straight to admp, so calls made before Initialize throw because
        /// admp is null.
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                return admp.ApplicationName;
            }
            set
            {
                // The setter writes straight into the inner provider; no value is kept in this
                // class.
                admp.ApplicationName = value;
            }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            return admp.ChangePassword(username, oldPassword, newPassword);
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            return admp.ChangePasswordQuestionAndAnswer(username, password, newPasswordQuestion, newPasswordAnswer);
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // The out status is set by the inner provider and handed back unchanged.
            return admp.CreateUser(username, password, email, passwordQuestion, passwordAnswer, isApproved, providerUserKey, out status);
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            return admp.DeleteUser(username, deleteAllRelatedData);
        }

        public override bool EnablePasswordReset
        {
            get { return admp.EnablePasswordReset; }
        }

        public override bool EnablePasswordRetrieval
        {
            get { return admp.EnablePasswordRetrieval; }
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            // Paging arguments and the out totalRecords pass through unchanged, so the inner
            // provider sets the page size and index rules.
            return admp.FindUsersByEmail(emailToMatch, pageIndex, pageSize, out totalRecords);
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            return admp.FindUsersByName(usernameToMatch, pageIndex, pageSize, out totalRecords);
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            return admp.GetAllUsers(pageIndex, pageSize, out totalRecords);
        }

        public override int GetNumberOfUsersOnline()
        {
            return admp.GetNumberOfUsersOnline();
        }

        public override string GetPassword(string username, string answer)
        {
            return admp.GetPassword(username, answer);
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // Returns whatever the inner provider returns, including null for a user it cannot
            // find.
            return admp.GetUser(username, userIsOnline);
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return admp.GetUser(providerUserKey, userIsOnline);
        }

        public override string GetUserNameByEmail(string email)
        {
            return admp.GetUserNameByEmail(email);
        }

        public override int MaxInvalidPasswordAttempts
        {
            get { return admp.MaxInvalidPasswordAttempts; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return admp.MinRequiredNonAlphanumericCharacters; }
        }

        public override int MinRequiredPasswordLength
        {
            get { return admp.MinRequiredPasswordLength; }
        }

        public override int PasswordAttemptWindow
        {
            get { return admp.PasswordAttemptWindow; }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { return admp.PasswordFormat; }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { return admp.PasswordStrengthRegularExpression; }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { return admp.RequiresQuestionAndAnswer; }
        }

        public override bool RequiresUniqueEmail
        {
            get { return admp.RequiresUniqueEmail; }
        }

        public override string ResetPassword(string username, string answer)
        {
            // Whether reset is allowed, and the answer check, are decided by the inner provider's
            // own settings, as EnablePasswordReset reports.
            return admp.ResetPassword(username, answer);
        }

        public override bool UnlockUser(string userName)
        {
            return admp.UnlockUser(userName);
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Changes to the MembershipUser are saved only by the inner provider; nothing here
            // checks or copies the object.
            admp.UpdateUser(user);
        }

        public override bool ValidateUser(string username, string password)
        {
            // adConfiguration.FindOne calls this with the configured admin account and ignores the
            // result, so the result matters only to other callers.
            return admp.ValidateUser(username, password);
        }
        #endregion
    }
}
