/*
 * Adds a private setter t that keeps its string in _t_string, which starts empty.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal unsafe partial class ipe80gj {
    internal string _t_string = "";
    private void t(string a0) { _t_string = a0; }
  }
}
