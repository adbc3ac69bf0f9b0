/*
 * Splits a string into tokens at any of a set of delimiter characters (by default space, tab,
 * newline, carriage return and form feed) and hands them out in order. A null string gives no
 * tokens, and adjacent delimiters give no empty tokens. c() tells whether any remain, and b()
 * returns the next one, throwing InvalidOperationException once all are taken.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core.j2cs {
  internal class ipe80g {
    private readonly string[] tokens;
    private int next;
    public ipe80g(string a0) : this(a0, " \t\n\r\f") { }
    public ipe80g(string a0, string a1) { tokens = (a0 ?? "").Split(a1.ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
    /// <summary>The next token.</summary>
    public string b() { if (next >= tokens.Length) throw new InvalidOperationException("No more tokens."); return tokens[next++]; }
    /// <summary>True while tokens remain.</summary>
    public bool c() { return next < tokens.Length; }
    protected internal ipe80g() { }
  }
}
