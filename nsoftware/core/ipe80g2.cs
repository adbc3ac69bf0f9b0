/*
 * Joins ipe80fq and ipe80gv into ipe80g2 and adds b2, which returns an ipe80db; ipe80dm builds on
 * it.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80g2 : ipe80fq, ipe80gv
  {
    ipe80db b2();
  }
}
