/*
 * Builds S/MIME messages from shared state: the header list adh, the body adp, the recipients adi
 * and the optional streams adq and adr. a(int) clears the digests, then runs a reset, an encrypt
 * (u or ae), a sign (v, then o, q or ad), a sign-then-encrypt (w) or the abstract f6, f7 and f9
 * steps. Each build step saves the inner header text in adk and swaps adh for S/MIME headers.
 * Without an output stream, the result lands in adp. The abstract f-methods do the cryptography,
 * and ipe80g3 maps algorithm names to identifiers.
 */
using System;
using System.IO;
using System.Text;
using nsoftware.core.j2cs;
using System.Security.Cryptography;

namespace nsoftware.core {
  internal abstract class ipe80cp : ipe80e7, ipe80ff {
    /// <summary>
    /// Set only when the owner passed to the constructor implements ipe80ff, and eg forwards events
    /// to it.
    /// </summary>
    private ipe80ff listener = null;

    internal int ada;
    internal bool adb, adc;
    internal ipe80ef adg;
    public String acz = "";

    internal bool ade = true, adf = false;
    /// <summary>
    /// adh holds the message headers, which each build step replaces with S/MIME headers, and adi
    /// holds the recipients whose ax() bytes are handed to the envelope builders.
    /// </summary>
    protected internal ipe80f adh = new ipe80f(), adi = new ipe80f(), adj = new ipe80f();
    internal String adk, adl;
    internal bool adm = false, adn = false, ado = false;
    /// <summary>
    /// Message body; each build step reads it as input and, when it owns the output, overwrites it
    /// with the result.
    /// </summary>
    internal byte[] adp = ipe80ca.c;
    /// <summary>
    /// Optional caller-supplied input and output streams; when null, the build methods create
    /// in-memory ones and release them afterwards.
    /// </summary>
    internal ipe80h adq = null, adr = null;

    /// <summary>
    /// ads requests an MD5 digest into adu and adt a SHA1 digest into adv, matching the "md5" and
    /// "sha1" slots created in u().
    /// </summary>
    public bool ads = false;
    public bool adt = false;
    protected internal byte[] adu = ipe80ca.c;
    protected internal byte[] adv = ipe80ca.c;
    protected internal bool adw = false;
    protected internal string adx = ipe80ca.e, ady = ipe80ca.e;
    protected internal string adz = ipe80ca.e, aea = "", aeb = "";
    /// <summary>
    /// Key length in bits for the chosen encryption algorithm, set by c(String) and passed to the
    /// envelope builder.
    /// </summary>
    internal int aec;

    internal ipe80by aed = null;

    protected internal abstract void f3(byte[] header, ipe80h input, ipe80h output, HashAlgorithm[] hashes);
    protected internal abstract void f1();
    protected internal abstract void f0();
    public abstract void f7();
    protected internal abstract byte[] f4(byte[] content, byte[] digest);

    protected internal abstract byte[] f5(byte[] header, ipe80h input, ipe80h output, byte[][] digests);
    protected internal abstract void f2(byte[] signedHeader, byte[] envelopeHeader, ipe80h input, ipe80h output);

    protected internal abstract void f6(byte[] content, bool flag);
    protected internal abstract void f9();


    public ipe80cp(Object owner, Object context) : base(context) {

      if(owner is ipe80ff) {
        listener = (ipe80ff)owner;
      }
      adg = new ipe80ef(null, context);
    }

    public String af() {
      return adx;
    }

    public String ag() {
      return ady;
    }

    public String ah() {
      return adz;
    }

    public void ai(String value) {
      adx = value;
    }

    public void aa(bool value) {
      adt = value;
    }

    public void z(bool value) {
      ads = value;
    }

    public void a(bool value) {
      adf = value;
    }

    public void o(bool value) {
      adw = value;
    }

    public bool n() {
      return adw;
    }

    /// <summary>
    /// Returns the MD5 digest passed through ipe80ic.f; any exception gives null instead of
    /// propagating.
    /// </summary>
    public byte[] ab() {
      try {
        return ipe80ic.f(adu);
      } catch(Exception) {
        return null;
      }
    }

    public byte[] ac() {
      try {
        return ipe80ic.f(adv);
      } catch(Exception) {
        return null;
      }
    }

    public void r() {
      a(1 );
    }

    /// <summary>
    /// Reset used by operations 0 and 1: clears body, headers and recipients, selects 3DES and SHA1
    /// and sets a plain-text adk. Flags such as ade, ado, ads, adt and adw and the streams adq and
    /// adr keep their values.
    /// </summary>
    internal void z() {
      ada = 0;
      adb = true;
      adc = true;
      adp = ipe80ca.c;
      adh.Clear() ;
      adl = ipe80ca.e;
      adi.Clear() ;

      c("3DES");
      q("SHA1");
      adk = "Content-Type: text/plain\r\n";
    }

    public void s() {
      a(3 );
    }

    public void t() {
      a(6 );
    }

    public ipe80f l() {
      return adi;
    }

    public void a(ipe80h input) {
      adq = input;
    }

    public void b(ipe80h output) {
      adr = output;
    }

    public void e(bool value) {
      adb = value;
    }

    public void ad(bool value) {
      ade = value;
    }

    public bool k() {
      return ade;
    }

    public void ae(bool value) {
      adg.c(value);
    }

    public bool i() {
      return false;
    }

    public void b(bool value) {
      adc = value;
    }

    public void g(byte[] content) {
      adp = ipe80ic.h(content);
    }

    public byte[] f() {
      return adp;
    }

    public bool h() {
      return ado;
    }

    public void i(bool value) {
      ado = value;
    }

    public void k(ipe80f headers) {
      adh = headers;
    }

    public ipe80f j() {
      return adh;
    }

    /// <summary>
    /// Example: a name that becomes "AESCBC192" after ipe80ic.f gives aec 192 and then the r
    /// identifier. A name that becomes plain "RC2" matches no size, maps to j, and so falls through
    /// to the 128-bit default below. Unknown names leave aec at 0 and are kept unchanged by
    /// ipe80g3.a.
    /// </summary>
    public void c(String algorithm) {
      algorithm = algorithm.ToUpper() ;
      aea = ipe80ic.f(algorithm);
      if((aea.Equals("RC2CBC40") )) {
        aec = 40;

      }
      else if((aea.Equals("RC2CBC64") )) {
        aec = 64;

      }
      else if((aea.Equals("RC2CBC128") )) {
        aec = 128;

      }
      else if((aea.Equals("AESCBC128") )) {
        aec = 128;

      }
      else if((aea.Equals("AESCBC192") )) {
        aec = 192;

      }
      else if((aea.Equals("AESCBC256") )) {
        aec = 256;

      }
      else {
        aec = 0;

      }
      aea = ipe80g3.a(aea);
      // RC2 and AES-128 identifiers need a key size, so a name that carried none gets 128.
      if((aea.Equals(ipe80g3.j) || aea.Equals(ipe80g3.q)) && aec == 0) {
        aec = 128;

      }

    }

    public String d() {
      return aea;
    }

    public String p() {
      return aeb;
    }

    /// <summary>
    /// Stored as an identifier when the name is in ipe80g3's table, otherwise as the transformed
    /// name itself.
    /// </summary>
    public void q(String algorithm) {
      algorithm = algorithm.ToUpper() ;
      aeb = ipe80g3.a(ipe80ic.f(algorithm));
    }

    /// <summary>
    /// Splits a raw message at the first ipe80ca.n: bytes up to and including it are parsed into
    /// adh, and the rest is returned as the body.
    /// </summary>
    protected internal byte[] f(byte[] content) {
      ipe80ak buffer = new ipe80ak();
      buffer.a(content);


      int headerEnd = buffer.d(ipe80ca.n);
      // A match at index 10 gives headerEnd 14. No match gives 0, so the headers are left alone
      // and the whole input comes back as body. The < 2 test only excludes that no-match case.
      headerEnd = headerEnd == -1 ? 0 : headerEnd + 4;
      if(!(headerEnd < 2 )) {
        ipe80jm.d(adh, ipe80ic.e(ipe80ic.a(buffer.b(0, headerEnd)))) ;
      }
      return buffer.d(headerEnd);
    }

    /// <summary>
    /// Scans at most the first 5000 bytes. One byte below 43 other than space, CR, LF or tab, or
    /// above 122, sends the whole input through ipe80ic.h. Otherwise it goes through ipe80ic.g.
    /// </summary>
    internal static byte[] a(byte[] content) {
      int limit = 5000;
      if(content.Length >= 5000) {
        limit = 5000;
      }
      else {
        limit = content.Length;
      }
      int index = 0;
      for(; index < limit ; index++) {
        // Example: '+' (43) and 'z' (122) pass, while '"' (34) or '{' (123) select ipe80ic.h.
        // Every base64 character lies in 43..122.
        if((content[index] < 43 && content[index] != 32 && content[index] != 13 && content[index] != 10 && content[index] != 9 ) || content[index] > 122 ) {
          return ipe80ic.h(content);
        }
      }
      return ipe80ic.g(content);
    }

    /// <summary>
    /// One-shot digest of a complete buffer into adu and/or adv; the incremental alternative is aa,
    /// then e or a, then g.
    /// </summary>
    internal void d(byte[] content) {
      if(ads) {
        adu = ipe80by.b(content);
      }
      if(adt) {
        adv = ipe80by.a(content);
      }
    }

    /// <summary>
    /// Must run before e(byte[]) or a(byte[],int,int), because it creates the ipe80by those feed.
    /// Setup failures are rethrown as ipe80e5 code 220.
    /// </summary>
    internal void aa() {
      aed = new ipe80by();
      try {
        if(ads) {
          aed.a();
        }
				
        if(adt) {
          aed.d();
        }
      }
      catch(Exception ex) {
        throw new ipe80e5(220 , "Unknown crypto error: " + ipe80e5.c(ex));
      }
    }


    internal void e(byte[] content) {
      if(ads) {
        aed.d(content);
      }
      if(adt) {
        aed.c(content);
      }
    }

    internal void a(byte[] content, int offset, int length) {
      if(ads) {
        aed.b(content, offset, length);
      }
      if(adt) {
        aed.a(content, offset, length);
      }
    }

    /// <summary>
    /// Finishes the incremental digests started by aa and stores them in adu and adv.
    /// </summary>
    internal void g() {
      if(ads) {
        adu = aed.c();
      }
      if(adt) {
        adv = aed.b();
      }
    }
    private void ClearDigests() {
      adu = adv = ipe80ca.c;
    }


    /// <summary>
    /// Renders adh as "Name: value\r\n" lines in list order. A header with an empty name emits only
    /// its value line, and an empty list gives an empty result.
    /// </summary>
    public String m() {
      String headers = ipe80ca.e;
      int index;
      for(index = 0; index < adh.c() ; index++) {
        ipe80cf header = (ipe80cf)adh.b(index);
        if(header.b().Length > 0) {
          headers = headers + header.b() + ": ";
        }
        headers = headers + header.a() + "\r\n";

      }
      return headers;
    }

    /// <summary>
    /// In-memory encrypt. The plaintext MIME entity, made of headers, ipe80ca.m and body, is
    /// enveloped for every recipient in adi. The digest is computed over that same plaintext before
    /// it is dropped.
    /// </summary>
    public void ae() {
      f1();
      // With no headers, a plain-text Content-Type and 8bit transfer encoding are supplied so the
      // inner entity is still valid MIME.
      if(adh.c() == 0) {
        adh.Add(new ipe80cf("Content-Type", "text/plain; charset=\"iso-8859-1\""));
        adh.Add(new ipe80cf("Content-Transfer-Encoding", "8bit"));
      }
      byte[] content = new ipe80ak().e(ipe80ic.c(m())).e(ipe80ca.m).e(adp).f() ;
      byte[][] recipients = new byte[adi.c()][];
      for(int index = 0; index < adi.c() ; index++) {
        recipients[index] = ((ipe80jr)adi.b(index)).ax();
      }
      byte[] envelope = ipe80j0.a(content, recipients, adi.c(), aea, aec) ;

      d(content );
      content = null;

      // Set up our headers and body appropriately
      adk = m() ;
      adh.Clear() ;

      adh.Add(new ipe80cf("Mime-Version", "1.0"));
      adh.Add(new ipe80cf("Content-Type", "application/pkcs7-mime; smime-type=enveloped-data; name=\"smime.p7m\""));
      if(ade) adh.Add(new ipe80cf("Content-Transfer-Encoding", "base64"));
      adh.Add(new ipe80cf("Content-Disposition", "attachment; filename=\"smime.p7m\""));

      // The ipe80ic.f step matches the base64 Content-Transfer-Encoding header that was added when
      // ade is set.
      if(ade) adp = ipe80ic.f(envelope , 0, envelope.Length );
      else {
        adp = envelope ;
      }

    }

    /// <summary>
    /// Encrypt entry point: adw selects the in-memory ae(), otherwise the content streams through
    /// f3. adk must be captured before adh is cleared, because the inner headers are only
    /// recoverable from it afterwards.
    /// </summary>
    public void u() {
      f1();
      if(adw) {
        ae();
      }
      else {
        if(adh.c() == 0) {
          adh.Add(new ipe80cf("Content-Type", "text/plain; charset=\"iso-8859-1\""));
          adh.Add(new ipe80cf("Content-Transfer-Encoding", "8bit"));
        }

        ipe80h input = null, output = null, target = null;
        bool ownsInput = false, ownsOutput = false;
        byte[] header = ipe80ca.c;

        try {

          // Now calculate the MIC line for this messages
          adk = m() ;

          // This MAC is calculated from the message after the headers and after the
          // CRLF that follows the end of the headers.  Therefore we also want to add
          // this to the contents of the enveloped file at the end before we calc the SHA1.
          header = new ipe80ak().e(ipe80ic.c(adk)).e(ipe80ca.m).f();

          // Without a caller stream, the body is wrapped in a stream and adp is released. The
          // owned-stream flags decide what is closed and what is copied back at the end.
          if(adq == null) {
            input = new ipe80o(adp);
            adp = null;
            ownsInput = true;
          }
          else {
            input = adq;
          }

          if(adr == null) {
            output = new ipe80b();
            ownsOutput = true;
          }
          else {
            output = adr;
          }

          // Set up our S/MIME header and such
          adh.Clear() ;
          adh.Add(new ipe80cf("Mime-Version", "1.0"));
          adh.Add(new ipe80cf("Content-Type", "application/pkcs7-mime; smime-type=enveloped-data; name=\"smime.p7m\""));
          if(ade) adh.Add(new ipe80cf("Content-Transfer-Encoding", "base64"));
          adh.Add(new ipe80cf("Content-Disposition", "attachment; filename=\"smime.p7m\""));

          // With ado set, the S/MIME headers are written into the output ahead of the content, and
          // the list is emptied so they are not emitted twice.
          if(ado) {
            output.et(ipe80ic.d(m() + "\r\n")) ;
            adh.Clear() ;
          }

          if(ade) {
            target = new ipe80bn(output);
          }
          else {
            target = output;
          }


          // Slot 0 is MD5 and slot 1 is SHA1. A failed creation is swallowed, leaving that slot
          // null for f3.
          HashAlgorithm[] hashes = new HashAlgorithm[2] ;
          try {
            if(ads) {
              hashes[0] = ipe80iu.a("md5" , ipe80ca.r );
            }
            if(adt) {
              hashes[1] = ipe80iu.a("sha1" , ipe80ca.r );
            }
          }
          catch(Exception) {
          }

          f3(header , input , target , hashes);

          if(ads) {
            adu = ipe80iu.a(hashes[0]) ;
          }
          if(adt) {
            adv = ipe80iu.a(hashes[1]) ;
          }

          // The target is finished before the owned output is read back, so the wrapper's last
          // bytes are included in adp.
          target.ev() ;
          if(ownsInput) {
            input.fg() ;
          }
          if(ownsOutput) {
            adp = ((ipe80b)output).a() ;
            output.fg() ;
          }

        }
        catch(IOException ex) {
          throw new ipe80e5(ex);
        }

      }
    }

    /// <summary>
    /// Every operation first clears both digests, so adu and adv only reflect the last run. Codes 0
    /// and 1 both reset, and unknown codes do nothing beyond that.
    /// </summary>
    internal void a(int operation) {

      ClearDigests();

      switch(operation) {
        case 0 :
        case 1 : 
          z();
          break;

        case 2 : 
          u();
          break;

        case 3 : 
          v();
          break;

        case 4 : 
          w();
          break;

        case 5 : 
          x();
          break;

        case 6 : 
          f7();

          break;

        case 7 : 
          y();
          break;
      }
    }

    /// <summary>
    /// Sign entry point. It prepares part 0 of adg from the current headers, or from a text/plain
    /// default when there are none, and records that part's header text in adk. adc selects o().
    /// Otherwise the lack of an input stream selects in-memory q(), and a present stream selects
    /// streaming ad().
    /// </summary>
    public void v() {
      f0();
      adg.g( 5);

      adg.a("");
      adg.a().Add( new ipe80in() );
      adg.a().Add( new ipe80in() );

      if(adh.c() == 0) {
        adg.f( 0).a( 0);
        adg.f( 0).h( "text/plain" );
        adg.f( 0).f( "charset=\"iso-8859-1\"" );
      }
      else {
        adg.f( 0).a( 3);
        adg.f( 0).n( m());
      }
      adk = adg.f( 0).w();

      if(adc) {
        o();
      }
      else if(adq == null) {
        q();
      }
      else {
        ad();
      }

    }

    /// <summary>
    /// Passes a null header and null digest array to f5. It temporarily fills the adq and adr
    /// fields themselves with owned streams and resets them to null afterwards, so later calls do
    /// not reuse them.
    /// </summary>
    public void o() {
      bool ownsInput = false;
      bool ownsOutput = false;

      if(adq == null) {
        adq = new ipe80o(adp );
        adp = null;
        ownsInput = true;
      }
      if(adr == null) {
        adr = new ipe80b();
        ownsOutput = true;
      }
      f5(null , adq , adr , null );


      try {
        if(ownsInput) {
          adq.fg() ;
          adq = null;
        }
        if(ownsOutput) {
          adp = ((ipe80b)adr).a() ;
          adr.fg() ;
          adr = null;
        }
      }
      catch(IOException ex) {
        throw new ipe80e5(ex);
      }
    }

    /// <summary>
    /// In-memory sign over part 0's header text, ipe80ca.m and the body. The digest from d(content)
    /// is handed to f4 when it matches aeb, and null is passed otherwise.
    /// </summary>
    public void q() {
      byte[] content = new ipe80ak().e(ipe80ic.c(adg.f( 0).w())).e(ipe80ca.m).e(adp).f() ;

      d(content) ;

      byte[] digest = null ;

      if(adt && aeb.Equals(ipe80el.o)) {
        digest = adv ;
      }
      else if(ads && aeb.Equals(ipe80el.p)) {
        digest = adu;
      }

      byte[] signedData = f4(content , digest);

      // Now we have the signed file and we can set up the headers and body appropriately.
      adh.Clear() ;

      adh.Add(new ipe80cf("Mime-Version", "1.0"));
      adh.Add(new ipe80cf("Content-Type", "application/pkcs7-mime; smime-type=signed-data; name=\"smime.p7m\""));
      if(ade) {
        adh.Add(new ipe80cf("Content-Transfer-Encoding", "base64"));
      }
      adh.Add(new ipe80cf("Content-Disposition", "attachment; filename=\"smime.p7m\""));
      if(ade) {
        adp = ipe80ic.f(signedData , 0, signedData.Length );
      }
      else {
        adp = signedData ;
      }

      // With ado, the S/MIME headers move into the body text ahead of the signed data, and adh
      // ends up empty.
      if(ado) {
        ipe80ak buffer = new ipe80ak();
        buffer.b(m() + "\r\n");

        buffer.e(adp) ;
        adp= buffer.f();
        adh.Clear() ;
      }

    }

    /// <summary>
    /// Streaming sign. The aa(true) or z(true) calls turn on the digest that matches aeb, and those
    /// flags stay set after this call.
    /// </summary>
    public void ad() {

      // set up the MIC to be included
      // STANDARD S/MIME is over the BODY and the Content-Type.  
      if((aeb.Equals("SHA1")) || aeb.Equals(ipe80el.o) ) {
        aa(true );
      }
      else if((aeb.Equals("MD5")) || aeb.Equals(ipe80el.p) ) {
        z(true );
      }//nonstandard

      bool ownsOutput = false;

      if(adr == null) {
        adr = new ipe80b();
        ownsOutput = true;
      }
      ipe80h output = adr ;

      // Set up our S/MIME header and such
      adh.Clear() ;

      adh.Add(new ipe80cf("Mime-Version", "1.0"));
      adh.Add(new ipe80cf("Content-Type", "application/pkcs7-mime; smime-type=signed-data; name=\"smime.p7m\""));
      if(ade ) {
        adh.Add(new ipe80cf("Content-Transfer-Encoding", "base64"));
      }

      adh.Add(new ipe80cf("Content-Disposition", "attachment; filename=\"smime.p7m\""));

      // Calculate the MIC for the message itself
      byte[] header = ipe80ic.c(adg.f( 0).w() + ipe80ca.h ) ;

      // before we send this down we need to include the header.  Now
      // that we have included in our the signedAttrSet the array size is 1
      byte[][] digests = new byte[1][];

      try {
        if(ado) {
          output.et(ipe80ic.d(m() + "\r\n")) ;
          adh.Clear() ;
        }
        if(ade) {
          output = new ipe80bn(adr);
        }
        f5(header , adq , output , digests );

        output.ev() ;

        // f5 fills the single slot, and that value is copied into whichever digest field is
        // enabled.
        if(adt) {
          adv = digests[0];
        }
        if(ads) {
          adu = digests[0];
        }
      }
      catch(IOException ex) {
        throw new ipe80e5(ex);
      }
      // Only an output stream created here is read back into adp and released; a caller's adr is
      // left open.
      if(ownsOutput) {
        try {
          adp = ((ipe80b)adr).a() ;
          adr.fg() ;
          adr = null;
        }
        catch(IOException ex) {
          throw new ipe80e5(ex);
        }
      }
    }



    /// <summary>
    /// Parses header text into a new list. A line without a colon, or one starting with space or
    /// tab, is a folded continuation. It is joined onto the previous header as value + CRLF + line.
    /// Example: "Subject: hi", " there" yields one header whose value becomes "hi\r\n there".
    /// </summary>
    protected internal ipe80f d(String text) {
      ipe80f headers = new ipe80f() ;

      String[] lines = ipe80ic.a(ipe80ic.e(text), "\r\n");

      for(int index = 0; index < lines.Length ; index++) {
        int colon = lines[index].IndexOf(":");
        if(colon == -1 || lines[index][0] == ' ' || lines[index][0] == '\t') {
          ipe80cf header = (ipe80cf)headers.a() ;
          header.b(header.a() + "\r\n" + lines[index]) ;
        }
        else {
          String name = lines[index].Substring(0, colon - (0));
          String value = lines[index].Substring(colon + 1, lines[index].Length - (colon + 1));
          headers.Add(new ipe80cf(name, value.Trim()));
        }
      }
      return headers ;
    }

    /// <summary>
    /// Sign then encrypt. adc and ado are forced off so the signing step leaves its result in adp
    /// with headers still in adh. Both flags are restored afterwards, and ado is applied once to
    /// the final output.
    /// </summary>
    public void w() {
			
      bool savedAdc = adc;
      adc = false;

      bool savedAdo = ado;
      ado = false;


      // Without an input stream, v() takes the in-memory q() path, and u() then encrypts the
      // signed result held in adp and adh.
      if(adq == null) {
        v();

        adc = savedAdc;

        // The v() method will set adk to contain the newly built header, however we want the adk to
        // use the new MIME-compliant information.
        adk = "Content-Type: application/pkcs7-mime; smime-type=signed-data; name=\"smime.p7m\"\r\n";
        if(k()) adk += "Content-Transfer-Encoding: base64\r\n";
        adk += "Content-Disposition: attachment; filename=\"smime.p7m\"\r\n";
        u();

        if(savedAdo) {
          ipe80ak buffer = new ipe80ak();
          buffer.b(m() + "\r\n");
          buffer.e(adp) ;
          adp= buffer.f();
          adh.Clear() ;
        }
      }
      else {
        // Streaming variant: both header blocks are prepared up front, and f2 signs and envelopes
        // adq into the output in one pass.
        try {
          f0();
          adg.g( 5);

          adg.a("");
          adg.a().Add( new ipe80in() );
          adg.a().Add( new ipe80in() );

          if(adh.c() == 0) {
            adg.f( 0).a( 0);
            adg.f( 0).h( "text/plain" );
            adg.f( 0).f( "charset=\"iso-8859-1\"" );
          }
          else {
            adg.f( 0).a( 3);
            adg.f( 0).n( m());
          }
          adk = adg.f( 0).w();


          if(aeb.Equals("SHA1") || aeb.Equals(ipe80el.o) ) {
            aa(true );
          }
          else if(aeb.Equals("MD5") || aeb.Equals(ipe80el.p) ) {
            z(true );
          }//nonstandard

          bool ownsOutput = false;
          if(adr == null) {
            adr = new ipe80b();
            ownsOutput = true;
          }
          ipe80h output = adr ;

          byte[] signedHeader = ipe80ic.c(adg.f( 0).w() + ipe80ca.h ) ;

          // Set up our S/MIME header and such
          f1();
          // adk is set to the inner headers before they are cleared, and envelopeHeader is built
          // from the enveloped-data headers that follow.
          adk = m();

          adh.Clear() ;

          adh.Add(new ipe80cf("Mime-Version", "1.0"));
          adh.Add(new ipe80cf("Content-Type", "application/pkcs7-mime; smime-type=enveloped-data; name=\"smime.p7m\""));
          if(ade) adh.Add(new ipe80cf("Content-Transfer-Encoding", "base64"));
          adh.Add(new ipe80cf("Content-Disposition", "attachment; filename=\"smime.p7m\""));

          byte[] envelopeHeader = ipe80ca.c;
          envelopeHeader = new ipe80ak().e(ipe80ic.c(m())).e(ipe80ca.m).f() ;

          adk = "Content-Type: application/pkcs7-mime; smime-type=signed-data; name=\"smime.p7m\"\r\n";
          if(k()) adk += "Content-Transfer-Encoding: base64\r\n";
          adk += "Content-Disposition: attachment; filename=\"smime.p7m\"\r\n";

          byte[][] recipients = new byte[adi.c()][];
          for(int index = 0; index < adi.c() ; index++) {
            recipients[index] = ((ipe80jr)adi.b(index)).ax();
          }

          // before we send this down we need to include the header
          try {

            if(savedAdo) {
              output.et(ipe80ic.d(m() + "\r\n")) ;
              adh.Clear() ;
            }
            f2(signedHeader , envelopeHeader , adq , output);

            if(ownsOutput) {
              try {
                adp = ((ipe80b)adr).a();
                adr.fg();
                adr = null;
              }
              catch(IOException innerEx) {
                throw new ipe80e5(innerEx);
              }
            }

            adc = savedAdc;

            // The input stream is released here even when the caller supplied it.
            adq.fg() ;

          }

          catch(IOException ex) {
            throw new ipe80e5(ex);
          }

        }
        finally {
        }
      }
      ado = savedAdo;
    }

    public void x() {
      f0();
      f6(adp, true );
    }

    /// <summary>
    /// Without an input stream this runs x() on adp and then f7(); with a stream only f9() runs.
    /// </summary>
    public void y() {
      if(adq == null) {
        x();
        f7();
      }
      else {
        f9();
      }

    }

    /// <summary>
    /// Handles two named settings and defers every other one to the base class. setting.a() true
    /// means a read, which returns the value as text, for example "True" from bool formatting.
    /// False means a write through setting.d(), which returns "".
    /// </summary>
    protected internal override string fi(ipe80gz setting) {
      if(setting.a("ApplyB64Encoding")) {
        if(!setting.a()) {
          ad(setting.d());
          return "" ;
        }
        else {
          return "" + (k()) ;
        }
      }
      else if(setting.a("DontFoldHeaders")) {
        if(!setting.a()) {
          ae(setting.d());
          return "" ;
        }
        else {
          return "" + (i()) ;
        }
      }
      else {
        return base.fi(setting);
      }
    }

    public override void eg(int code, String message) {
      if(listener != null) listener.eg(code, message);
    }

  }

  /// <summary>
  /// Pairs an algorithm name with its object identifier string. The static a() searches
  /// AlgorithmTable in order and returns the first match's identifier, or the name unchanged when
  /// nothing matches, so an identifier passed in stays as it is.
  /// </summary>
  internal class ipe80g3 {
    public string t = "", u = "";

    public ipe80g3(string name, string oid) {
      t = name;
      u = oid;
    }

    internal static string a(string name) {
      for(int index = 0; index < AlgorithmTable.Length ; index++) {
        if(name.Equals(AlgorithmTable[index].t)) {
          return AlgorithmTable[index].u;
        }
      }
      return name;
    }

    private static string RsaEncryption = "1.2.840.113549.1.1.1";
    private static string Md2WithRsa = "1.2.840.113549.1.1.2";
    private static string Md4WithRsa = "1.2.840.113549.1.1.3";
    private static string Md5WithRsa = "1.2.840.113549.1.1.4";
    private static string Sha1WithRsa = "1.2.840.113549.1.1.5";
    private static string RsaOaepSet = "1.2.840.113549.1.1.6";
    private static string Md2 = "1.2.840.113549.2.2";
    private static string Md4 = "1.2.840.113549.2.4";
    private static string Md5 = "1.2.840.113549.2.5";
    /// <summary>
    /// j and q are public because c(String) compares against them when applying the 128-bit default
    /// key size.
    /// </summary>
    internal static string j = "1.2.840.113549.3.2";
    private static string Rc4 = "1.2.840.113549.3.4";
    private static string DesEde3Cbc = "1.2.840.113549.3.7";
    private static string Rc5Cbc = "1.2.840.113549.3.9";
    private static string Sha1 = "1.3.14.3.2.26";
    private static string DesCbc = "1.3.14.3.2.7";

    public static string p = "2.16.840.1.101.3.4.1";
    public static string q = "2.16.840.1.101.3.4.1.2";
    public static string r = "2.16.840.1.101.3.4.1.22";
    public static string s = "2.16.840.1.101.3.4.1.42";
    /*
    2.16.840.1.101.3.4.1
    aes PUBLIC-KEY ::= IS { joint-iso-ccitt(2) country(16) us(840) organization(1) gov(101) csor(3)
    nistAlgorithm(4) 1 }
    aes128-cbc OBJECT IDENTIFIER ::= { aes 2 }
    aes192-cbc OBJECT IDENTIFIER ::= { aes 22 }
    aes256-cbc OBJECT IDENTIFIER ::= { aes 42 }
    */
    private static ipe80g3[] AlgorithmTable = new ipe80g3[]{new ipe80g3("RC2", j), new ipe80g3("RC2CBC40", j), new ipe80g3("RC2CBC64", j), new ipe80g3("RC2CBC128", j), new ipe80g3("SHA1", Sha1), new ipe80g3("MD2", Md2), new ipe80g3("MD5", Md5), new ipe80g3("MD2RSA", Md2WithRsa), new ipe80g3("MD4RSA", Md4WithRsa), new ipe80g3("MD5RSA", Md5WithRsa), new ipe80g3("SHA1RSA", Sha1WithRsa), new ipe80g3("RC2CBC", j), new ipe80g3("RC4", Rc4), new ipe80g3("DES", DesCbc), new ipe80g3("3DES", DesEde3Cbc), new ipe80g3("DESCBC", DesCbc), new ipe80g3("3DESCBC", DesEde3Cbc), new ipe80g3("DES_EDE3_CBC", DesEde3Cbc), new ipe80g3("AES", q), new ipe80g3("AESCBC128", q), new ipe80g3("AESCBC192", r), new ipe80g3("AESCBC256", s)};

  }

}
