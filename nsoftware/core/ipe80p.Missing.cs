/*
 * Adds to the partial interface ipe80p a parameterless member returning bytes.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal unsafe partial interface ipe80p {
    byte[] eb();
  }
}
