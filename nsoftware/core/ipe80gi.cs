/*
 * Derives from ipe80cq. Its eight-argument constructor keeps none of its ipe80db arguments and
 * runs only the base's parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80gi : ipe80cq {
    public ipe80gi(ipe80db a0, ipe80db a1, ipe80db a2, ipe80db a3, ipe80db a4, ipe80db a5, ipe80db a6, ipe80db a7) { }
    protected internal ipe80gi() { }
  }
}
