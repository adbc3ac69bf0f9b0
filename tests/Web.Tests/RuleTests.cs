/*
 * Calls the static rules of Configuration, EFTAdhoc, GlobalFunction, MailHelper and Registration
 * directly and checks their results on small inputs. Several facts change static settings such as
 * Configuration.Adhoc, Configuration.MailContent and Registration.DataFile. Facts that depend on a
 * setting therefore set it themselves.
 */
using System;
using System.Collections;
using System.IO;
using Caldavel.EFTAdhoc.Client;
using Caldavel.EFTAdhoc.Common;
using Xunit;

namespace Web.Tests
{
    /// <summary>The rules of part 011 that the send job rests on, called directly.</summary>
    public class RuleTests
    {
        [Fact]
        public void PermissionMasksParseAndCombineByEachOperator()
        {
            // Each of the eleven characters stands for one permission: x in either case turns it
            // on and '-' turns it off, so "xX-x-------" gives 11010000000.
            Assert.True(Configuration.TryParsePermissionMask("xX-x-------", out string mask));
            Assert.Equal("11010000000", mask);
            // A ten-character mask fails and leaves the out value as eleven zeros; a '1' in place
            // of x or '-' also fails.
            Assert.False(Configuration.TryParsePermissionMask("xx-x------", out mask));
            Assert.Equal("00000000000", mask);
            Assert.False(Configuration.TryParsePermissionMask("xx-x------1", out mask));

            // By the expected results, FileUpload is on in both masks, FileDownload only in b and
            // FileAppend only in a. For example, NAND for download gives not(0 and 1) = 1, and NOR
            // for upload gives not(1 or 1) = 0.
            string a = "10100000000", b = "11000000000";
            var cases = new[] {
                Tuple.Create(PermissionOperatorTypes.OR, "111"), Tuple.Create(PermissionOperatorTypes.AND, "100"),
                Tuple.Create(PermissionOperatorTypes.XOR, "011"), Tuple.Create(PermissionOperatorTypes.NOR, "000"),
                Tuple.Create(PermissionOperatorTypes.NAND, "011") };
            foreach (var c in cases)
            {
                string got = "";
                foreach (var p in new[] { PermissionsTypes.FileUpload, PermissionsTypes.FileDownload, PermissionsTypes.FileAppend })
                    got += Configuration.isOn(ref a, ref b, c.Item1, p) ? "1" : "0";
                Assert.Equal(c.Item2, got);
            }
            // The overload with a single mask reads a alone: append is on and download is off.
            Assert.True(Configuration.isOn(ref a, PermissionsTypes.FileAppend));
            Assert.False(Configuration.isOn(ref a, PermissionsTypes.FileDownload));
        }

        [Fact]
        public void DestinationDomainsFollowTheWhiteAndBlackLists()
        {
            var adhoc = new EFTAdhoc();
            // With filtering off, even a black-listed domain passes.
            Configuration.Adhoc.EnableEmailFiltering = false;
            Configuration.Adhoc.WhiteListDestinationDomain = "";
            Configuration.Adhoc.BlackListDestinationDomain = "bad.example";
            Assert.True(adhoc.isValidEmailDomain("x@bad.example"));

            Configuration.Adhoc.EnableEmailFiltering = true;
            // One black-listed address makes the whole ';'-separated list fail, while an empty
            // black list lets the same domain through.
            Assert.False(adhoc.isValidEmailDomain("a@good.example; x@bad.example"));
            Assert.True(adhoc.isValidEmailDomain("a@good.example"));
            Configuration.Adhoc.BlackListDestinationDomain = "";
            Assert.True(adhoc.isValidEmailDomain("x@bad.example"));

            Configuration.Adhoc.WhiteListDestinationDomain = "good.example, fine.example";
            // A black list of "*" makes the white list the only allowed domains, so other.example
            // fails the whole ','-separated list.
            Configuration.Adhoc.BlackListDestinationDomain = "*";
            Assert.True(adhoc.isValidEmailDomain("a@fine.example,b@good.example"));
            Assert.False(adhoc.isValidEmailDomain("a@fine.example,b@other.example"));
            // a white list with a black list other than "*" lets everything through
            Configuration.Adhoc.BlackListDestinationDomain = "bad.example";
            Assert.True(adhoc.isValidEmailDomain("x@bad.example"));
            // Configuration.Adhoc is shared static state, so filtering is switched off again for
            // later facts.
            Configuration.Adhoc.EnableEmailFiltering = false;
        }

        [Fact]
        public void EmailListsAreCheckedAddressByAddress()
        {
            var adhoc = new EFTAdhoc();
            // Both ';' and ',' separate addresses, a trailing separator is accepted, and an empty
            // string counts as valid.
            Assert.True(adhoc.isValidEmailAddress("a@b.org; c.d@e-f.com,"));
            Assert.True(adhoc.isValidEmailAddress(""));
            Assert.False(adhoc.isValidEmailAddress("a@b.org, c"));
            Assert.False(adhoc.isValidEmailAddress("a@b.example"));
            // IsEmail accepts a bracketed IP literal as the domain but rejects the bare domain
            // "b".
            Assert.True(GlobalFunction.IsEmail("first.last@[10.0.0.1]"));
            Assert.False(GlobalFunction.IsEmail("a@b"));
        }

        [Fact]
        public void TemplatesAreFilledInCaseInsensitively()
        {
            Configuration.MailContent.RemoveImageLogoAttachment = true;
            // The keys are regex-escaped placeholders (\% for %), and every spelling of %username%
            // in the template is replaced, so the match ignores case.
            var values = new Hashtable { { @"\%USERNAME\%", "JOHNDOE" }, { @"\%PASSWORD\%", "pw" }, { @"\%NOTES\%", "n" } };
            Assert.Equal("u=JOHNDOE p=pw JOHNDOE", GlobalFunction.FillData("u=%username% p=%PASSWORD% %UserName%", values));

            // The plain-text username template ends its line with \n and leaves the password out;
            // the HTML password template breaks lines with <BR> and leaves the user name out.
            Configuration.MailContent.EmailTemplateFormat = EmailTemplateTypes.PlainText;
            string plain = GlobalFunction.FillData(new MailHelper().GetDefaultMailContent(EmailNotificationTemplateTypes.UsernameMessageTemplate), values);
            Assert.Contains("Username: JOHNDOE\n", plain);
            Assert.DoesNotContain("pw", plain);
            Configuration.MailContent.EmailTemplateFormat = EmailTemplateTypes.HTML;
            string html = GlobalFunction.FillData(new MailHelper().GetDefaultMailContent(EmailNotificationTemplateTypes.PasswordMessageTemplate), values);
            Assert.Contains("Password: pw<BR>", html);
            Assert.DoesNotContain("JOHNDOE", html);
        }

        [Fact]
        public void TrialCountsTransactionsPersistsThemAndClampsTheStoredCount()
        {
            // A new temp folder per run keeps counts stored by earlier runs out of the result.
            string dir = Path.Combine(Path.GetTempPath(), "trial-" + Guid.NewGuid());
            Registration.DataFile = Path.Combine(dir, "data.dll");
            Registration.CurrentTransactions = 5;
            Registration.Initiate();
            Assert.Equal(10, Registration.RemainingTransactions);
            // Only the call with true is counted and written to the data file, so reading it again
            // gives 9 rather than 8.
            Registration.DecreaseTotalTransaction(true);
            Registration.DecreaseTotalTransaction(false);
            Registration.Initiate();
            Assert.Equal(9, Registration.RemainingTransactions);

            // A stored count above what is left leaves 0 remaining and marks the version expired
            // instead of going negative.
            File.WriteAllText(Registration.DataFile, GlobalFunction.Encode64("25"));
            Registration.Initiate();
            Assert.Equal(0, Registration.RemainingTransactions);
            Assert.True(Registration.IsVersionExpired());
            // A stored value that is not a number reads as no use at all: 10 remaining and not
            // expired.
            File.WriteAllText(Registration.DataFile, GlobalFunction.Encode64("many"));
            Registration.Initiate();
            Assert.Equal(10, Registration.RemainingTransactions);
            Assert.False(Registration.IsVersionExpired());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ObsoletePasswordGeneratorMixesLettersAndNumbers()
        {
#pragma warning disable 612
            // Warning 612, use of an obsolete member, is silenced only around this call.
            string password = GlobalFunction.rndPasswd(200, false);
#pragma warning restore 612
            Assert.Equal(200, password.Length);
            // The first character is skipped when looking for a capital letter, so one is required
            // somewhere in the other 199; a digit may appear anywhere.
            Assert.Contains(password.Substring(1), ch => ch >= 'A' && ch <= 'Z');
            Assert.Contains(password, ch => ch >= '0' && ch <= '9');
        }
    }
}
