/*
 * Callbacks the As2receiver side raises; the bool[] lets a handler write its accept answer into an
 * element the caller reads after the call returns.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  internal interface IAs2receiverEvents {
    void FireError(int errorCode, string description);
    void FireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept);
    void FireSSLStatus(string message);
  }
}
