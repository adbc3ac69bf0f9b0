/*
 * Keeps one shared static object, which is set through _a and returned by a(). It passes
 * five-argument array copy calls straight to ArrayHelper.Copy in the same argument order.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal unsafe partial class ipe80j {
    internal static object _a;
    public static object a() { return _a; }
    public static void a(byte[] a0, int a1, byte[] a2, int a3, int a4) { ArrayHelper.Copy(a0, a1, a2, a3, a4); }
    protected internal ipe80j() { }
  }
}
