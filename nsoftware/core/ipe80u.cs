/*
 * Holds three strings, a string array and a flag in public fields; the constructor ignores its
 * five arguments, so every field starts at its default.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80u {
    public ipe80u(string a0, string a1, bool a2, long a3, string a4) { }
    public string mq;
    public string mr;
    public string ms;
    public string[] mt;
    public bool mu;
    protected internal ipe80u() { }
  }
}
