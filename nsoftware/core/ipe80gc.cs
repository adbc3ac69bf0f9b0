/*
 * Declares ipe80gc, a delegate from one object to another, so any single-argument method of that
 * shape can be passed in. Callers cast the returned object back to its real type.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal delegate object ipe80gc(object value);
}
