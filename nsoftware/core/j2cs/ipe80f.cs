/*
 * Keeps objects in insertion order: Add and the one-argument a overloads append, except a(int),
 * which removes by index; the two-argument a overloads replace, and readers fetch by index, the
 * last item or the count.
 */
using System;
using System.Collections.Generic;

namespace nsoftware.core.j2cs {
  /// <summary>A growable list of objects (the engines' vector).</summary>
  internal class ipe80f {
    /// <summary>
    /// Accepts nulls and duplicates.
    /// </summary>
    private readonly List<object> items = new List<object>();

    public ipe80f() { }

    /// <summary>Appends an item.</summary>
    public void a(object item) { items.Add(item); }
    /// <summary>
    /// The typed overloads all append like a(object); an int passed to a binds to a(int) and
    /// removes an item, so use Add to store one.
    /// </summary>
    public void a(ipe80jr item) { items.Add(item); }
    public void a(ipe80in item) { items.Add(item); }
    public void a(ipe80cf item) { items.Add(item); }
    public void a(ipe80eo item) { items.Add(item); }
    public void a(ipe80u item) { items.Add(item); }
    public void Add(object item) { items.Add(item); }
    public void Add(string item) { items.Add(item); }
    public void Add(ipe80ad item) { items.Add(item); }
    public void Add(ipe80y item) { items.Add(item); }
    public void Add(ipe80jw item) { items.Add(item); }
    public void Add(ipe80js item) { items.Add(item); }
    public void Add(ipe80ju item) { items.Add(item); }
    public void Add(ipe80cf item) { items.Add(item); }
    public void Add(ipe80jr item) { items.Add(item); }
    public void Add(ipe80in item) { items.Add(item); }

    /// <summary>Replaces the item at an index.</summary>
    public void a(string item, int index) { items[index] = item; }
    /// <summary>
    /// The index must be below c(); with three items, index 3 throws instead of appending.
    /// </summary>
    public void a(ipe80eo item, int index) { items[index] = item; }

    /// <summary>Removes the item at an index.</summary>
    public void a(int index) { items.RemoveAt(index); }

    /// <summary>The last item.</summary>
    public object a() {
      // Checked here so an empty list raises InvalidOperationException; with four items, items[3]
      // is returned.
      if (items.Count == 0) throw new InvalidOperationException("The list is empty.");
      return items[items.Count - 1];
    }

    /// <summary>The item at an index.</summary>
    public object b(int index) { return items[index]; }
    public object d(int index) { return items[index]; }

    /// <summary>The number of items.</summary>
    public int c() { return items.Count; }

    /// <summary>
    /// Returns -1 when the item is absent, and the first match among duplicates.
    /// </summary>
    public int IndexOf(object item) { return items.IndexOf(item); }
    public void Clear() { items.Clear(); }
  }
}
