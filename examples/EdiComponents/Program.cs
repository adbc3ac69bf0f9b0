/*
 * Each component goes through Show, which sets one property, reads it back, then runs one method
 * and prints either success or the CoreException's code and message. After the twelve Show calls,
 * Main checks SetRequest directly on a fresh As1receiver and exits.
 */
using System;
using System.ComponentModel;
using nsoftware.IPWorksEDI;

// Creates each EDI component, sets and reads back a property, and calls one licensed method,
// which this build refuses because it holds no runtime licence.
internal static class Program {
  /// <summary>
  /// Main returns 0 however many methods were refused. Only an exception other than CoreException,
  /// which Show does not catch, ends the program early.
  /// </summary>
  private static int Main() {
    Show("As1receiver", new As1receiver(), c => { c.LogDirectory = "logs/as1"; return c.LogDirectory; }, c => c.Config("LogLevel=1"));
    Show("As1sender", new As1sender(), c => { c.From = "sender@example.org"; return c.From; }, c => c.Send());
    Show("As2receiver", new As2receiver(), c => { c.LogDirectory = "logs/as2"; return c.LogDirectory; }, c => c.ParseRequest());
    Show("As2sender", new As2sender(), c => { c.AS2From = "partner-a"; return c.AS2From; }, c => c.Post());
    Show("As3receiver", new As3receiver(), c => { c.LogDirectory = "logs/as3"; return c.LogDirectory; }, c => c.Config("LogLevel=1"));
    Show("As3sender", new As3sender(), c => { c.AS3From = "partner-b"; return c.AS3From; }, c => c.Config("LogLevel=1"));
    Show("Ftps", new Ftps(), c => { c.Account = "acct"; return c.Account; }, c => c.Config("LogLevel=1"));
    Show("Gisbreceiver", new Gisbreceiver(), c => { c.LogDirectory = "logs/gisb"; return c.LogDirectory; }, c => c.Config("LogLevel=1"));
    Show("Gisbsender", new Gisbsender(), c => { c.DataFrom = "123456789"; return c.DataFrom; }, c => c.Post());
    Show("Oftpclient", new Oftpclient(), c => { c.ClientSSIDCode = "O0013000000CLIENT"; return c.ClientSSIDCode; }, c => c.Logon());
    Show("Profilemgr", new Profilemgr(), c => { c.Organization = "Example Org"; return c.Organization; }, c => c.Config("LogLevel=1"));
    Show("Rnifreceiver", new Rnifreceiver(), c => { c.ActionCode = "Purchase Order Request Action"; return c.ActionCode; }, c => c.ReadRequest());

    // SetRequest has no licence guard: the bytes are kept and read back.
    using (As1receiver r = new As1receiver()) {
      // The string is plain ASCII, so each character gives one byte. The line printed below shows
      // which part of these nine bytes SetRequest kept.
      byte[] data = System.Text.Encoding.ASCII.GetBytes("xxHELLOxx");
      r.SetRequest(data, 2, 5);
      Console.WriteLine("As1receiver.SetRequest kept: " + r.Request);
    }
    return 0;
  }

  /// <summary>
  /// T must derive from Component so the using block can dispose it. roundTrip runs before method,
  /// so the property line prints even when the method is then refused.
  /// </summary>
  private static void Show<T>(string name, T component, Func<T, string> roundTrip, Action<T> method) where T : Component {
    using (component) {
      Console.WriteLine(name + ": property read back \"" + roundTrip(component) + "\"");
      try {
        method(component);
        Console.WriteLine(name + ": method ran");
      } catch (CoreException ex) {
        Console.WriteLine(name + ": refused (" + ex.Code + "): " + ex.Message);
      }
    }
  }
}
