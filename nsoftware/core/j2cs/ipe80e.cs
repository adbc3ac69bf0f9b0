/*
 * Builds text in a StringBuilder; Value and b both return the current contents, and SetLength
 * truncates or pads.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal unsafe partial class ipe80e {
    private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();
    /// <summary>
    /// A null string appends nothing, leaving the text empty.
    /// </summary>
    public ipe80e(string a0) { text.Append(a0); }
    public void Append(string a0) { text.Append(a0); }
    public void Append(char a0) { text.Append(a0); }
    public int Length() { return text.Length; }
    /// <summary>
    /// Example: "abc" with 1 gives "a", and with 5 adds two null characters; a negative length
    /// throws.
    /// </summary>
    public void SetLength(int a0) { text.Length = a0; }
    public string Value() { return text.ToString(); }
    /// <summary>Appends text; the result allows chained appends.</summary>
    public TextAppendChain a(string a0) { text.Append(a0); return new TextAppendChain(this); }
    public string b() { return text.ToString(); }
    protected internal ipe80e() { }
  }
}
