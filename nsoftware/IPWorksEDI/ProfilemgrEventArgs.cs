/*
 * Event argument types the Profilemgr component passes to its handlers: library code fills the
 * internal fields after the internal constructor, and handlers read them through properties. Only
 * Directory has a setter, so a PartnerDirectory handler can replace the directory the event
 * carried.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public class ProfilemgrErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    public int ErrorCode { get { return _ErrorCode; } }
    internal string _Description;
    public string Description { get { return _Description; } }
    internal ProfilemgrErrorEventArgs() { }
  }
  public class ProfilemgrPartnerDirectoryEventArgs : EventArgs {
    internal string _Name;
    public string Name { get { return _Name; } }
    internal string _Directory;
    /// <summary>
    /// Until a handler sets it, Directory returns the value the raising code stored, or null if
    /// none was stored.
    /// </summary>
    public string Directory { get { return _Directory; } set { _Directory = value; } }
    internal ProfilemgrPartnerDirectoryEventArgs() { }
  }
  public class ProfilemgrPartnerEventArgs : EventArgs {
    internal string _partnerIdentifier;
    public string PartnerIdentifier { get { return _partnerIdentifier; } }
    internal string _partnerUrl;
    public string PartnerUrl { get { return _partnerUrl; } }
    internal ProfilemgrPartnerEventArgs() { }
  }
  public class ProfilemgrPropertyEventArgs : EventArgs {
    internal string _propName;
    public string PropName { get { return _propName; } }
    internal string _propValue;
    public string PropValue { get { return _propValue; } }
    internal ProfilemgrPropertyEventArgs() { }
  }
}
