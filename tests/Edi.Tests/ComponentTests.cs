/*
 * Checks each EDI component through its public surface. Every fact builds one component inside a
 * using block, so it is disposed, round-trips one string property, and passes a licensed call to
 * Refused, which holds the shared expectation. One extra fact covers how the OFTP client's
 * download directory is normalised.
 */
using System;
using nsoftware.IPWorksEDI;
using Xunit;

// One test per component: it is created, a property keeps what is set, and a licensed method is
// refused because this build accepts no runtime licence.
public class ComponentTests {
  /// <summary>
  /// Passes only when the call throws exactly CoreException, since Assert.Throws rejects a derived
  /// type, and the message names the missing runtime license. The wrapped call runs inside the
  /// assertion, so it is not executed beforehand.
  /// </summary>
  private static void Refused(Action method) {
    CoreException ex = Assert.Throws<CoreException>(method);
    Assert.Contains("No runtime license", ex.Message);
  }

  /// <summary>
  /// For components whose own send or receive method is not exercised, Config with a harmless
  /// setting serves as the licensed call. The property check runs first, which shows that setting
  /// and reading a property works without a licence.
  /// </summary>
  [Fact] public void As1receiver() { using (var c = new As1receiver()) { c.LogDirectory = "logs"; Assert.Equal("logs", c.LogDirectory); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void As1sender() { using (var c = new As1sender()) { c.From = "a@example.org"; Assert.Equal("a@example.org", c.From); Refused(() => c.Send()); } }
  [Fact] public void As2receiver() { using (var c = new As2receiver()) { c.LogDirectory = "logs"; Assert.Equal("logs", c.LogDirectory); Refused(() => c.ParseRequest()); } }
  [Fact] public void As2sender() { using (var c = new As2sender()) { c.AS2From = "a"; Assert.Equal("a", c.AS2From); Refused(() => c.Post()); } }
  [Fact] public void As3receiver() { using (var c = new As3receiver()) { c.LogDirectory = "logs"; Assert.Equal("logs", c.LogDirectory); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void As3sender() { using (var c = new As3sender()) { c.AS3From = "a"; Assert.Equal("a", c.AS3From); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void Ftps() { using (var c = new Ftps()) { c.Account = "acct"; Assert.Equal("acct", c.Account); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void Gisbreceiver() { using (var c = new Gisbreceiver()) { c.LogDirectory = "logs"; Assert.Equal("logs", c.LogDirectory); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void Gisbsender() { using (var c = new Gisbsender()) { c.DataFrom = "123"; Assert.Equal("123", c.DataFrom); Refused(() => c.Post()); } }
  [Fact] public void Oftpclient() { using (var c = new Oftpclient()) { c.ClientSSIDCode = "SSID"; Assert.Equal("SSID", c.ClientSSIDCode); Refused(() => c.Logon()); } }
  /// <summary>
  /// Setting "in" reads back as "in" plus Path.DirectorySeparatorChar, so the expected value
  /// differs between Windows and other platforms; no licensed call follows.
  /// </summary>
  [Fact] public void OftpclientDownloadDirectoryEndsWithThePlatformSeparator() { using (var c = new Oftpclient()) { c.DownloadDirectory = "in"; Assert.Equal("in" + System.IO.Path.DirectorySeparatorChar, c.DownloadDirectory); } }
  [Fact] public void Profilemgr() { using (var c = new Profilemgr()) { c.Organization = "Org"; Assert.Equal("Org", c.Organization); Refused(() => c.Config("LogLevel=1")); } }
  [Fact] public void Rnifreceiver() { using (var c = new Rnifreceiver()) { c.ActionCode = "PO"; Assert.Equal("PO", c.ActionCode); Refused(() => c.ReadRequest()); } }
}
