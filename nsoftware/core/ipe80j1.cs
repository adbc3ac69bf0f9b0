/*
 * A hash algorithm whose result is whatever _HashFinal holds, no matter which bytes were hashed.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80j1 : System.Security.Cryptography.HashAlgorithm {
    internal byte[] _HashFinal;
    protected override void HashCore(byte[] a0, int a1, int a2) { }
    protected override byte[] HashFinal() { return _HashFinal; }
    /// <summary>
    /// Nothing to reset, so _HashFinal persists between computations.
    /// </summary>
    public override void Initialize() { }
    protected internal ipe80j1() { }
  }
}
