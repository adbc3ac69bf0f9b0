/*
 * Declares one Fire method per event an implementer raises. accept in FireSSLServerAuthentication
 * is a bool array, so the implementer can write its answer into the elements for the caller to
 * read afterwards.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.Async {
  internal interface IPWorksEDIEvents {
    void FireConnectionStatus(string connectionEvent, int statusCode, string description);
    void FireError(int errorCode, string description);
    void FireHeader(string field, string value);
    void FirePITrail(int direction, string message);
    void FireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept);
    void FireSSLStatus(string message);
    void FireTransfer(long bytesTransferred);
  }
}
