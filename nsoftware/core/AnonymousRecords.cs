// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class X_CompressedData_Algorithm {
    public X_X_CompressedData_Algorithm_Oid Oid;
    protected internal X_CompressedData_Algorithm() { }
  }
  internal class X_CompressedData_EncapsulatedContent {
    public X_X_CompressedData_EncapsulatedContent_Content Content;
    protected internal X_CompressedData_EncapsulatedContent() { }
  }
  internal class X_ContentInfo_Content {
    public object Inner;
    protected internal X_ContentInfo_Content() { }
  }
  internal class X_X_CompressedData_Algorithm_Oid {
    public object Value;
    protected internal X_X_CompressedData_Algorithm_Oid() { }
  }
  internal class X_X_CompressedData_EncapsulatedContent_Content {
    public object Inner;
    protected internal X_X_CompressedData_EncapsulatedContent_Content() { }
  }
  internal class X_X_X_ipe80aj_c_b_a {
    public string a;
    protected internal X_X_X_ipe80aj_c_b_a() { }
  }
  internal class X_X_ipe80a0_a_b {
    public byte[] a;
    protected internal X_X_ipe80a0_a_b() { }
  }
  internal class X_X_ipe80a0_a_g {
    public object c;
    protected internal X_X_ipe80a0_a_g() { }
  }
  internal class X_X_ipe80aj_c_a {
    public string a;
    protected internal X_X_ipe80aj_c_a() { }
  }
  internal class X_X_ipe80aj_c_b {
    public X_X_X_ipe80aj_c_b_a a;
    public ipe80y b;
    protected internal X_X_ipe80aj_c_b() { }
  }
  internal class X_X_ipe80aj_c_c {
    public byte[] a;
    protected internal X_X_ipe80aj_c_c() { }
  }
  internal class X_X_ipe80ce_b_aeu {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_X_ipe80ce_b_aeu() { }
  }
  internal class X_X_ipe80ce_c_a {
    public string a;
    protected internal X_X_ipe80ce_c_a() { }
  }
  internal class X_X_ipe80ce_c_b {
    public object aes;
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_X_ipe80ce_c_b() { }
  }
  internal class X_X_ipe80e6_b_b {
    public byte[] a;
    protected internal X_X_ipe80e6_b_b() { }
  }
  internal class X_X_ipe80e6_d_aep {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_X_ipe80e6_d_aep() { }
  }
  internal class X_X_ipe80e6_e_a {
    public string a;
    protected internal X_X_ipe80e6_e_a() { }
  }
  internal class X_X_ipe80gl_b_a {
    public ipe80a0 b;
    protected internal X_X_ipe80gl_b_a() { }
  }
  internal class X_X_ipe80ke_c_a {
    public string a;
    protected internal X_X_ipe80ke_c_a() { }
  }
  internal class X_ipe80a0_a {
    public X_X_ipe80a0_a_b b;
    public ipe80y d;
    public X_X_ipe80a0_a_g g;
    protected internal X_ipe80a0_a() { }
  }
  internal class X_ipe80aj_a {
    public int a;
    protected internal X_ipe80aj_a() { }
  }
  internal class X_ipe80aj_b {
    public void a(ipe80ke a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80aj_b() { }
  }
  internal class X_ipe80aj_c {
    public X_X_ipe80aj_c_a a;
    public X_X_ipe80aj_c_b b;
    public X_X_ipe80aj_c_c c;
    protected internal X_ipe80aj_c() { }
  }
  internal class X_ipe80ak_c_ret {
    public void e(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80ak_c_ret() { }
  }
  internal class X_ipe80ce_a {
    public int a;
    protected internal X_ipe80ce_a() { }
  }
  internal class X_ipe80ce_b {
    public X_X_ipe80ce_b_aeu aeu;
    public void a(ipe80f1 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80ce_b() { }
  }
  internal class X_ipe80ce_c {
    public X_X_ipe80ce_c_a a;
    public X_X_ipe80ce_c_b b;
    protected internal X_ipe80ce_c() { }
  }
  internal class X_ipe80ce_f {
    public int a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object a(ipe80e6 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80e6 a(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80ce_f() { }
  }
  internal class X_ipe80cf_b_ret {
    public int Length;
    protected internal X_ipe80cf_b_ret() { }
  }
  internal class X_ipe80d8_ns {
    public void c(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80d8_ns() { }
  }
  internal class X_ipe80d8_nt {
    private string host = "";
    private int port;
    internal int _b_int = 0;
    internal string _b_string = "";
    internal string _c_string = "";
    internal int _e = 0;
    /// <summary>Sets the host.</summary>
    public void a(string a0) { host = a0 ?? ""; }
    /// <summary>Sets the port.</summary>
    public void a(int a0) { port = a0; }
    /// <summary>The host.</summary>
    public string b() { return host; }
    public void b(int a0) { _b_int = a0; }
    public void b(string a0) { _b_string = a0; }
    /// <summary>The port.</summary>
    public int c() { return port; }
    public void c(string a0) { _c_string = a0; }
    public int e() { return _e; }
    protected internal X_ipe80d8_nt() { }
  }
  internal class X_ipe80d8_o_elem {
    public long ro;
    public int a(long a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80d8_o_elem() { }
  }
  internal class X_ipe80d8_s {
    public byte[] b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80d8_s() { }
  }
  internal class X_ipe80d_a {
    public byte[] a;
    protected internal X_ipe80d_a() { }
  }
  internal class X_ipe80d_b {
    public byte[] a;
    protected internal X_ipe80d_b() { }
  }
  internal class X_ipe80e0_a {
    public string a;
    protected internal X_ipe80e0_a() { }
  }
  internal class X_ipe80e0_b {
    public object aes;
    protected internal X_ipe80e0_b() { }
  }
  internal class X_ipe80e6_a {
    public int a;
    protected internal X_ipe80e6_a() { }
  }
  internal class X_ipe80e6_b {
    public ipe80y a;
    public X_X_ipe80a0_a_b b;
    protected internal X_ipe80e6_b() { }
  }
  internal class X_ipe80e6_d {
    public X_X_ipe80e6_d_aep aep;
    public bool e;
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80ju a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] c() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80e6_d() { }
  }
  internal class X_ipe80e6_e {
    public X_X_ipe80e6_e_a a;
    protected internal X_ipe80e6_e() { }
  }
  internal class X_ipe80e6_f {
    public byte[] a;
    protected internal X_ipe80e6_f() { }
  }
  internal class X_ipe80e_a_ret {
    private readonly nsoftware.core.j2cs.ipe80e buffer;
    internal X_ipe80e_a_ret(nsoftware.core.j2cs.ipe80e buffer) { this.buffer = buffer; }
    /// <summary>Appends more text to the same buffer.</summary>
    public void a(string a0) { buffer.Append(a0); }
  }
  internal class X_ipe80f1_a {
    public string a;
    protected internal X_ipe80f1_a() { }
  }
  internal class X_ipe80fd_t {
    internal int _b = 0;
    public int b() { return _b; }
    protected internal X_ipe80fd_t() { }
  }
  internal class X_ipe80fo_a {
    public X_ipe80f1_a a;
    protected internal X_ipe80fo_a() { }
  }
  internal class X_ipe80fo_b {
    public byte[] a;
    protected internal X_ipe80fo_b() { }
  }
  internal class X_ipe80gl_b {
    public X_X_ipe80gl_b_a a;
    protected internal X_ipe80gl_b() { }
  }
  internal class X_ipe80gu_mBodyFormatter {
    public void AddBodyPart(ipe80gu a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ClearBodyParts() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool IsOverriden() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string Save(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void Save(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80gu_mBodyFormatter() { }
  }
  internal class X_ipe80hn_e_ret {
    public byte[] l() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80hn_e_ret() { }
  }
  internal class X_ipe80id_ax {
    internal byte[] _b;
    internal string _c = "";
    public byte[] b() { return _b; }
    public string c() { return _c; }
    protected internal X_ipe80id_ax() { }
  }
  internal class X_ipe80jz_abz {
    public void Invoke(System.IntPtr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80jz_abz() { }
  }
  internal class X_ipe80jz_acc {
    public bool Invoke(System.IntPtr a0, int a1, ref System.IntPtr a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80jz_acc() { }
  }
  internal class X_ipe80jz_acd {
    public bool Invoke(System.IntPtr a0, System.IntPtr a1, int a2, int a3, byte[] a4, ref int a5) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80jz_acd() { }
  }
  internal class X_ipe80kb_aet {
    public int c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal X_ipe80kb_aet() { }
  }
  internal class X_ipe80ke_a {
    public int a;
    protected internal X_ipe80ke_a() { }
  }
  internal class X_ipe80ke_b {
    public ipe80y a;
    public X_X_ipe80a0_a_b b;
    protected internal X_ipe80ke_b() { }
  }
  internal class X_ipe80ke_c {
    public X_X_ipe80ke_c_a a;
    public ipe80hg b;
    protected internal X_ipe80ke_c() { }
  }
  internal class X_ipe80ke_d {
    public byte[] a;
    protected internal X_ipe80ke_d() { }
  }
  internal class X_ipe80n_ab {
    public string a;
    public object c;
    public string e;
    protected internal X_ipe80n_ab() { }
  }
  internal class X_ipe80n_y {
    public string a;
    public System.Collections.ArrayList b;
    public object c;
    protected internal X_ipe80n_y() { }
  }
  internal class X_ipe80ge_b {
    public byte[] a;
  }
}
