/*
 * Four SSL start modes numbered 0 to 3; an unset field of this type reads as sslAutomatic.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public enum As1receiverSSLStartModes { sslAutomatic = 0, sslImplicit = 1, sslExplicit = 2, sslNone = 3 }
}
