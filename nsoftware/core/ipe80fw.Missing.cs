/*
 * Maps the short-named members of ipe80fw onto its named methods Open, Write, Close and IsOpen and
 * its two log-directory getters, passing arguments through and returning results unchanged.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal unsafe partial class ipe80fw {
    public string a(string a0) { return GetFinalOutgoingLogDir(a0); }
    public void a(string a0, string a1) { Write(a0, a1); }
    public void a(string a0, byte[] a1) { Write(a0, a1); }
    public void b(ipe80bo a0) { Open(a0); }
    public void c() { Close(); }
    public string d() { return GetCurrentLogDir(); }
    public bool e() { return IsOpen(); }
  }
}
