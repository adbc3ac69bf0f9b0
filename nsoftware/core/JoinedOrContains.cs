using System;

namespace nsoftware.core {
  /// <summary>
  /// Result of ipe80ic.a(string[], string), which its callers read both as the items joined with
  /// the separator (string) and as whether the list holds that string (bool).
  /// </summary>
  internal struct JoinedOrContains {
    private readonly string joined;
    private readonly bool contains;

    internal JoinedOrContains(string[] items, string value) {
      joined = items == null ? "" : string.Join(value, items);
      contains = items != null && Array.IndexOf(items, value) >= 0;
    }

    public static implicit operator string(JoinedOrContains x) { return x.joined; }
    public static implicit operator bool(JoinedOrContains x) { return x.contains; }
  }
}
