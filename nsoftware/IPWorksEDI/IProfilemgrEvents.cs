/*
 * Callbacks the profile manager raises: an error code with its description, a partner identifier
 * with its URL, a named directory given as a string array, and a property name with its value.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  internal interface IProfilemgrEvents {
    void FireError(int errorCode, string description);
    void FirePartner(string partnerIdentifier, string partnerUrl);
    void FirePartnerDirectory(string name, string[] directory);
    void FireProperty(string propName, string propValue);
  }
}
