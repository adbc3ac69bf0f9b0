/*
 * The same two values as the receiver's enum, explicitly numbered: cfNone 0, cfZlib 1.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  public enum As1senderCompressionFormats { cfNone = 0, cfZlib = 1 }
}
