/*
 * Extends ipe80ca with three static ints shared across all instances and two per-instance fields;
 * the constructor passes its owner on to ipe80ca.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80e7 : ipe80ca {
    public ipe80e7(object a0) : base(a0) { }
    public static int a;
    public static int b;
    public static int c;
    public long d;
    public int mThreadCount;
    protected internal ipe80e7() { }
  }
}
