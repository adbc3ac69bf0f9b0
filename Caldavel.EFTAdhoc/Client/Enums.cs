/*
 * Declares the enumerations shared by the ad hoc client: email delivery behaviour and templates,
 * notification kinds, log levels, permission names and operators, transfer protocols, SMTP
 * authentication, account types and recipient fields. Every member has an explicit value, so
 * reordering members leaves their numbers unchanged.
 */
namespace Caldavel.EFTAdhoc.Client
{
    /// <summary>
    /// Values start at 1, so default(EmailBehaviorTypes), which is 0, matches no member.
    /// </summary>
    public enum EmailBehaviorTypes
    {
        UsernameAndPasswordInOneEmailToRecipient = 1,
        UsernameAndPasswordInSeperateEmailsToRecipient = 2,
        UsernameAndPasswordInSeperateEmailsToSender = 3,
        UsernameToRecipientAndPasswordToSender = 4,
        SingleClickAuthentication = 5,
    }

    /// <summary>
    /// Numbered from 1 like EmailBehaviorTypes, so an unset field holds 0 and names no template.
    /// </summary>
    public enum EmailNotificationTemplateTypes
    {
        UsernameMessageTemplate = 1,
        PasswordMessageTemplate = 2,
        UsernamePasswordTemplate = 3,
        SingleClickAuthMessageTemplate = 4,
    }

    public enum EmailNotificationTypes
    {
        RecipientReceiveFiles = 1,
        RecipientUploadFiles = 2,
    }

    public enum EmailTemplateTypes
    {
        HTML = 0,
        PlainText = 1,
    }

    /// <summary>
    /// Levels ascend from None (0) to Internal (5), so levels can be compared numerically.
    /// </summary>
    public enum LogLevelTypes
    {
        None = 0,
        Error = 1,
        Events = 2,
        Info = 3,
        Verbose = 4,
        Internal = 5,
    }

    /// <summary>
    /// The default value, 0, is OR.
    /// </summary>
    public enum PermissionOperatorTypes
    {
        OR = 0,
        AND = 1,
        NOR = 2,
        NAND = 3,
        XOR = 4,
    }

    public enum PermissionsTypes
    {
        FileUpload = 0,
        FileDownload = 1,
        FileAppend = 2,
        FileDelete = 3,
        FileRename = 4,

        DirShowInList = 5,
        DirCreate = 6,
        DirDelete = 7,
        DirList = 8,
        DirShowHidden = 9,
        DirShowReadOnly = 10,
    }

    public enum ProtocolTypes
    {
        /// <summary>
        /// FILECOPY sits below the zero-based network protocols, which makes FTP (0) the default.
        /// </summary>
        FILECOPY = -1,

        FTP = 0,
        FTPS_IMPLICIT = 1,
        FTPS_EXPLICIT = 2,
        SFTP2 = 3,
        HTTP = 4,
        HTTPS = 5,
        SOCKS4 = 6,
        SOCKS5 = 7,
        FTPS_AUTH_TLS = 8,
    }   

    /// <summary>
    /// The default value, 0, is Anonymous.
    /// </summary>
    public enum SMTPAuthenticateTypes
    {
        Anonymous = 0,
        BasicDigest = 1,
        NTLMChallenge = 2
    }
}

namespace Caldavel.EFTAdhoc.Client
{
    /// <summary>
    /// Account type handed to the server's CreateUserEx; temporary accounts are the ad hoc users.
    /// </summary>
    public enum ClientUserTypes
    {
        /// <summary>
        /// The only member is 1, so a default value of 0 matches no member.
        /// </summary>
        Temporary = 1,
    }

    /// <summary>
    /// Recipient field of an audited email address.
    /// </summary>
    public enum EmailTypes
    {
        To = 1,
        CC = 2,
        Bcc = 3,
    }
}
