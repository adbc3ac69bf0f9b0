/*
 * Builds outgoing AS2 messages, sends them, and checks the receipts (MDNs) that come back. A send
 * runs av() or PostToFile, and both call a7() first: a7 collects the EDI data and any attachments,
 * picks the signature and MIC algorithms, puts the AS2 header block in aoc and the signed,
 * encrypted or compressed body in aob. av posts these, loads the reply into n and verifies it.
 * aw() verifies a receipt that arrived separately, after a() or bn() loaded it. MICs worked out
 * while sending are compared with the receipt's Received-Content-MIC; for asynchronous receipts
 * they are written to a file and read back later. Partner profiles, fi() settings and an optional
 * InSitu test (aor/aos) change the same fields, and the InSitu hooks write status and upload files
 * as a send goes on.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace nsoftware.core {
  /// <summary>
  /// Holds all the state for one message at a time, so a send and the check of its receipt must run
  /// in order on the same instance. a9() clears the message and receipt state between sends.
  /// </summary>
  internal class ipe80g8 : ipe80cc, ipe80bo {
    /// <summary>
    /// Set only when the constructor gets an ipe80m; every event override below forwards through it
    /// and does nothing while it is null.
    /// </summary>
    private ipe80m owner;
    /// <summary>
    /// Set by ChooseMicAlgorithms just before each send and passed to smime, so only the MICs the
    /// requested receipt needs are computed.
    /// </summary>
    private bool computeSha1Mic;
    private bool computeMd5Mic;
    /// <summary>
    /// These hold the MICs of the last sent payload, or the MICs reloaded by r(). CheckDisposition
    /// compares the receipt's Received-Content-MIC against them, and a5() turns them back into
    /// text.
    /// </summary>
    private byte[] md5Mic = null;
    private byte[] sha1Mic = null;
    /// <summary>
    /// Describes the EDI payload. a7 reads it as a stream (e()), as bytes (d()) or as a file name
    /// (c()), and also takes the file name (a()) and content type (b()) from it.
    /// </summary>
    public ipe80cj amy = new ipe80cj();
    private string selfProfile = "";
    private string partnerProfile = "";
    /// <summary>
    /// When false, ProcessSMime calls smime.g(false) on signed sends.
    /// </summary>
    protected internal bool anb = true;
    /// <summary>
    /// The AS2-From value; bq quotes it through d() when it goes into the header.
    /// </summary>
    public string anc = "";
    /// <summary>
    /// The AS2-To value. It is also the recipient that au() uses to look up an InSitu test.
    /// </summary>
    public string h = "";
    /// <summary>
    /// The AS2-Version header value; the constructor and a9 then set version "1.1".
    /// </summary>
    public string ane = "1.2";
    /// <summary>
    /// The Disposition-Notification-To value. When empty, no receipt is requested, and MIC
    /// computation and MDN checks are skipped.
    /// </summary>
    public string j = "";
    /// <summary>
    /// The Disposition-Notification-Options. Whether they contain "signed-receipt-protocol" and
    /// "signed-receipt-micalg" decides whether a signed receipt and a MIC check are expected.
    /// </summary>
    public string anf = "signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5";
    /// <summary>
    /// The Receipt-delivery-option URL. When it is non-empty the receipt is asynchronous, so av
    /// does not expect an MDN in the HTTP reply.
    /// </summary>
    public string l = "";
    /// <summary>
    /// When attachments are sent, BuildMultipart stores the multipart/related content type here.
    /// ProcessSMime and the unsigned path use it in place of the payload's own type.
    /// </summary>
    public string m = "";
    /// <summary>
    /// The receipt being checked. av fills it from the HTTP reply; a() and bn() fill it for
    /// asynchronous checks.
    /// </summary>
    protected internal ipe80kj n = null;
    private string logOptions = LogAll;
    /// <summary>
    /// The signature and MIC algorithm, "sha1", "md5" or empty. An empty value lets
    /// ChooseSignatureAlgorithm choose from the MDN options.
    /// </summary>
    public string ann = "";
    /// <summary>
    /// The per-message log writer. The "-sent" passed here is handed to the ipe80fw constructor.
    /// </summary>
    protected internal ipe80fw ano = new ipe80fw("-sent");
    public string anp = "";
    public string anq = "";
    /// <summary>
    /// The AsyncMDNInfoDir. w() always leaves it empty or ending in a path separator, which the
    /// path test in aw() relies on.
    /// </summary>
    public string anr = "";
    /// <summary>
    /// The compression format: 0 means none and 1 means compress. b(int) rejects any other value.
    /// </summary>
    public int ans = 0;
    private nsoftware.core.j2cs.ipe80f attachments = new nsoftware.core.j2cs.ipe80f();
    /// <summary>
    /// The certificate used to check the receipt's signature. After a successful check it is
    /// replaced by the signer smime reports.
    /// </summary>
    public ipe80jr anu = null;
    /// <summary>
    /// An extra recipient certificate, added to smime's recipient list only on encrypted sends.
    /// </summary>
    protected internal ipe80jr anv = null;
    /// <summary>
    /// The message id of the previous send. a7 compares it with anx so that two posts never reuse
    /// one id.
    /// </summary>
    private string lastMessageId = "";
    public string anx = "";
    /// <summary>
    /// True only while anx holds an id set in full by q(); a generated or refreshed id clears it.
    /// </summary>
    protected internal bool ag = false;
    private bool binarySignature = false;
    private nsoftware.core.j2cs.ipe80f headerNames = new nsoftware.core.j2cs.ipe80f();
    private nsoftware.core.j2cs.ipe80f headerValues = new nsoftware.core.j2cs.ipe80f();
    public string ak = "";
    /// <summary>
    /// The debug trace that the "DebugInfo" setting returns. It only grows, and lines are appended
    /// as the send and check go on.
    /// </summary>
    protected internal string al = "";
    /// <summary>
    /// These header names also fill the reserved list in cv(). bq writes the AS2 header block only
    /// when an is non-empty, and a7 demands AS2From and AS2To only when their names are non-empty.
    /// </summary>
    protected internal string am = "AS2-From";
    protected internal string an = "AS2-To";
    protected internal string ao = "AS2-Version";
    protected internal string any = "EDIINT-Features";
    /// <summary>
    /// Passed to smime.c and used to pick part.a(2) over part.a(4) for MIME parts. On the unsigned
    /// path it also makes the payload go out wrapped in a MIME part.
    /// </summary>
    protected internal bool anz = false;
    /// <summary>
    /// Sized for exactly the 16 names cv() stores, so adding a name there means enlarging this
    /// array.
    /// </summary>
    private string[] reservedHeaders = new string[16];
    /// <summary>
    /// The request body built by a7. av and PostToFile write it out and then set it to null.
    /// </summary>
    protected internal byte[] aob = null;
    /// <summary>
    /// The request header block built by a7: bq's headers plus whatever the payload path adds.
    /// </summary>
    protected internal string aoc = "";
    private ipe80ef mimeBuilder = null;
    private ipe80ia smime = null;
    /// <summary>
    /// Records the bytes sent (through el) for an InSitu upload file; it is created only when an
    /// InSitu test is active.
    /// </summary>
    protected ipe80ak aoi = null;
    /// <summary>
    /// Records the reply lines (through fa) for the InSitu receipt file; av creates it on every
    /// send.
    /// </summary>
    protected ipe80ak aoj = null;
    /// <summary>
    /// The InSitu directories and id, set through fi() and copied into each new ipe80ht: aok
    /// InSitu-MyId, aol Data-Dir, aom Request-Dir, aon Log-Dir, aoo Status-Dir, aop Archive-Dir and
    /// aoq Payload-Dir.
    /// </summary>
    protected string aok = "";
    protected string aol = "";
    protected string aom = "";
    protected string aon = "";
    protected string aoo = "";
    protected string aop = "";
    protected string aoq = "";
    /// <summary>
    /// The InSitu test matched by au() for the current From/To pair, or null. It decides whether
    /// every InSitu file write happens.
    /// </summary>
    protected ipe80n aor = null;
    protected ipe80ht aos = null;
    /// <summary>
    /// True only while VerifyReceipt checks an asynchronous receipt. It tells the InSitu writer to
    /// build the receipt file from the MDN headers and body rather than from the wire copy.
    /// </summary>
    private bool verifyingAsync = false;
    /// <summary>
    /// Two ipe80ef and ipe80ia objects are created here and kept for the life of the instance. The
    /// context is passed to both; the component is kept only when it is an ipe80m.
    /// </summary>
    public ipe80g8(Object component, Object context) : base(component, context) {
      if (component is ipe80m) {
        owner = (ipe80m)component;
      }
      
      // The builder is created once and reused, so each BuildMultipart clears its part list before
      // adding parts.
      mimeBuilder = new ipe80ef(null, context);
      smime = new ipe80ia(null, context);
      // NewMessageId must run before anything reads anx, because RefreshMessageId and q() expect
      // an id that already has an '@'.
      NewMessageId();
      // cv() runs after the field initializers, so it sees the final header names in am, an, ao
      // and any.
      cv();
      ((ipe80f2)this).au = true;
      av("1.1");
      smime.d(true);
      aw("IP*Works! EDI Component - www.edi-component.example");
    }
    
    /// <summary>
    /// Lists the headers that bq() or ApplyStandardHeaders set themselves, so custom headers with
    /// the same names are kept out of the custom-header loop in bq. It is virtual so a subclass can
    /// change the list.
    /// </summary>
    protected internal virtual void cv() {
      int index = 0;
      reservedHeaders[index++] = "Accept";
      reservedHeaders[index++] = "From";
      reservedHeaders[index++] = "Referer";
      reservedHeaders[index++] = "Pragma";
      reservedHeaders[index++] = "Date";
      reservedHeaders[index++] = an;
      reservedHeaders[index++] = am;
      reservedHeaders[index++] = ao;
      reservedHeaders[index++] = any;
      reservedHeaders[index++] = "Subject";
      reservedHeaders[index++] = "Message-Id";
      reservedHeaders[index++] = "Disposition-Notification-To";
      reservedHeaders[index++] = "Disposition-Notification-Options";
      reservedHeaders[index++] = "Receipt-Delivery-Option";
      reservedHeaders[index++] = "Host";
      reservedHeaders[index++] = "Content-Length";
    }
    
    /// <summary>
    /// Resets the message to defaults between sends. Custom headers and both profiles are dropped,
    /// the message id becomes empty until the next q() or send, and mimeBuilder is cleared.
    /// </summary>
    public void a9() {
      b3();
      aor = null;
      md5Mic = sha1Mic = null;
      amy = new ipe80cj();
      anc = "";
      h = "";
      ane = "1.1";
      j = "";
      anf = "signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5";
      l = "";
      ans = 0;
      n = null;
      lastMessageId = "";
      ann = "";
      anx = "";
      ag = false;
      ak = "";
      // Called with null, as in a7, before new content is set.
      au((string)null);
      selfProfile = "";
      partnerProfile = "";
      headerNames = new nsoftware.core.j2cs.ipe80f();
      headerValues = new nsoftware.core.j2cs.ipe80f();
      mimeBuilder.e();
    }
    
    /// <summary>
    /// This and the following pairs are plain getters and setters for the fields described above.
    /// </summary>
    public String a3() {
      return anc;
    }
    
    public void y(String value) {
      anc = value;
    }
    
    public String bo() {
      return h;
    }
    
    public void x(String value) {
      h = value;
    }
    
    public String a4() {
      return ane;
    }
    
    public void ae(String value) {
      ane = value;
    }
    
    public int bl() {
      return ans;
    }
    
    /// <summary>
    /// Only 0 (none) and 1 (compress) pass. Any other value throws 511 and leaves ans unchanged.
    /// </summary>
    public void b(int format) {
      if (!(format == 0 || format == 1)) {
        throw new ipe80e5(511, "Unsupported compression format.");
      }
      
      ans = format;
    }
    
    public ipe80cj a8() {
      return amy;
    }
    
    public void a(ipe80cj value) {
      amy = value;
    }
    
    /// <summary>
    /// The encryption algorithm is kept inside smime. An empty value turns encryption off in a7
    /// even when a recipient certificate is set.
    /// </summary>
    public String aq() {
      return smime.a();
    }
    
    public void v(String value) {
      smime.b(value);
    }
    
    /// <summary>
    /// ec() returns anq when ano.e() holds and anp otherwise; s and ed each set one of the two.
    /// </summary>
    public String bb() {
      return ano.d();
    }
    
    public String ec() {
      if (ano.e()) {
        return anq;
      }
       else {
        return anp;
      }
      
    }
    
    public void s(String value) {
      anp = value;
    }
    
    public void ed(String value) {
      anq = value;
    }
    
    public String az() {
      return logOptions;
    }
    
    public void u(String value) {
      logOptions = value;
    }
    
    /// <summary>
    /// Returns false whenever ano.e() is false. Otherwise it tests plain substrings, so
    /// "status,mdn" enables both, and "all" anywhere enables every option.
    /// </summary>
    protected internal Boolean af(String option) {
      if (!ano.e()) {
        return false;
      }
      
      return logOptions.IndexOf(LogAll) != -1 || (logOptions.IndexOf(option) != -1);
    }
    
    public String ay() {
      return anr;
    }
    
    /// <summary>
    /// An empty directory clears the setting. Otherwise the path is normalised through ipe80n, gets
    /// one trailing separator and is created if it does not exist. Any failure is rethrown as 614
    /// and leaves anr empty.
    /// </summary>
    public void w(String directory) {
      anr = "";
      if (directory.Equals("")) {
        return;
      }
      
      try {
        anr = new nsoftware.core.j2cs.ipe80n(directory).i();
        if (!anr.EndsWith("" + nsoftware.core.j2cs.ipe80n.a())) {
          anr += nsoftware.core.j2cs.ipe80n.a();
        }
        
        if (!(new nsoftware.core.j2cs.ipe80n(anr).h())) {
          new nsoftware.core.j2cs.ipe80n(anr).l();
        }
        
      }
       catch (Exception ex) {
        throw new ipe80e5(614, ipe80e5.c(ex));
      }
      
    }
    
    public String bk() {
      return l;
    }
    
    public void ad(String value) {
      l = value;
    }
    
    public String bd() {
      return anf;
    }
    
    /// <summary>
    /// Accepts "sha1" or "md5" in any case as a shorthand for the matching signed-receipt options
    /// string; any other text is stored as the full options string.
    /// </summary>
    public void z(String options) {
      if (options.ToLower().Equals("sha1")) {
        options = "signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1";
      }
       else if (options.ToLower().Equals("md5")) {
        options = "signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, md5";
      }
      
      anf = options;
    }
    
    public String a2() {
      return j;
    }
    
    public void aa(String value) {
      j = value;
    }
    
    public virtual String at() {
      return anx;
    }
    
    /// <summary>
    /// An empty id keeps the current domain and renews the local part. A value starting with "@"
    /// sets only the domain. Any other value is used as the whole id and marks it as set by the
    /// caller.
    /// </summary>
    public void q(String messageId) {
      ag = false;
      if (messageId.Equals("")) {
        RefreshMessageId();
      }
       else if (messageId.StartsWith("@")) {
        // Takes the text after the leading '@' and turns every character of the list below into
        // '_'. For example "@my host.com" becomes "my_host_com".
        messageId = ipe80ic.a(messageId, 1);
        char[] invalidChars = {'"', '(', ')', '<', '>', '[', ']', ':', ';', '@', ',', '.', ' ', '\t', '\r', '\n'};
        int index = 0;
        while (index < invalidChars.Length) {
          messageId = messageId.Replace(invalidChars[index], '_');
          index++;
        }
        
        // The "x" local part is a placeholder that RefreshMessageId replaces at once, giving
        // "<guid>@my_host_com".
        anx = "x@" + messageId;
        RefreshMessageId();
      }
       else {
        anx = messageId;
        ag = true;
      }
      
    }
    
    /// <summary>
    /// Reads MICs in the form a5() writes: one "value, algorithm" line per hash, split on CRLF.
    /// Lines ending ", sha1" or ", md5" fill the matching field. Any other line throws 524 and
    /// leaves the fields it has already filled. An empty string clears both MICs.
    /// </summary>
    public void r(String mics) {
      if (mics.Equals("")) {
        sha1Mic = null;
        md5Mic = null;
      }
       else {
        nsoftware.core.j2cs.ipe80g lines = new nsoftware.core.j2cs.ipe80g(mics, "\r\n");
        while (lines.c()) {
          String line = lines.b();
          if (line.EndsWith(", sha1")) {
            // The value is the text before ", sha1", decoded back to bytes by ipe80ic.c.
            sha1Mic = ipe80ic.c(ipe80ic.a(line, 0, line.ToLower().IndexOf(", sha1")));
          }
           else if (line.EndsWith(", md5")) {
            md5Mic = ipe80ic.c(ipe80ic.a(line, 0, line.ToLower().IndexOf(", md5")));
          }
           else {
            String message = "Unrecognized or absent hashing algorithm name in MIC value " + line;
            throw new ipe80e5(524, message);
          }
          
        }
        
      }
      
    }
    
    /// <summary>
    /// Writes md5 before sha1, one CRLF-ended line each. With no MICs the result is empty, which
    /// the logging in aw checks.
    /// </summary>
    public String a5() {
      String result = "";
      if (md5Mic != null) {
        result += ipe80ic.b(md5Mic) + ", md5\r\n";
      }
      
      if (sha1Mic != null) {
        result += ipe80ic.b(sha1Mic) + ", sha1\r\n";
      }
      
      return result;
    }
    
    public ipe80jr bm() {
      return anu;
    }
    
    public void b(ipe80jr cert) {
      anu = cert;
    }
    
    public ipe80kj ba() {
      return n;
    }
    
    /// <summary>
    /// Loads a receipt. The MDN's AS2-From becomes this side's AS2To (h), and its AS2-To becomes
    /// AS2From (anc), since the receipt comes from the partner. The InSitu lookup then uses that
    /// pair, and anx takes the original message id from the MDN.
    /// </summary>
    public void a(ipe80kj mdn) {
      n = mdn;
      try {
        // b() undoes the quoting that d() adds, so a partner id like "\"my co\"" is read back as
        // my co.
        h = b(a(n.c(), am));
        anc = b(a(n.c(), an));
        FindInSituTest();
        anx = n.h();
      }
       catch (Exception ex) {
        if (ano.e()) {
          String logMessage = "Could not parse incoming message as an MDN: " + ipe80e5.c(ex);
          if (!(anp.Equals("") || ano.e())) {
            ano.b(this);
          }
          
          if (af(LogStatus)) {
            ano.a(".log", logMessage);
          }
          
          if (af(LogErrors)) {
            ano.a(".err", logMessage);
          }
          
          if (af(LogMdn)) {
            ano.a(".mdn", n.c() + "\r\n");
            ano.a(".mdn", n.b());
          }
          
        }
        
        // Any parse failure, whatever it was, is reported as 611 after logging when logging is on.
        String message = "Message was not a valid Message Disposition Notification.";
        throw new ipe80e5(611, message);
      }
      
      // A receipt with no message id cannot be matched to a sent message, so it is refused with
      // the same code 611.
      if (anx == null || anx.Equals("")) {
        String logMessage = "Could not parse Message Id in MDN.";
        if (!(anp.Equals("") || ano.e())) {
          ano.b(this);
        }
        
        if (af(LogStatus)) {
          ano.a(".log", logMessage);
        }
        
        if (af(LogErrors)) {
          ano.a(".err", logMessage);
        }
        
        if (af(LogMdn)) {
          ano.a(".mdn", n.c() + "\r\n");
          ano.a(".mdn", n.b());
        }
        
        String message = "Was not able to find a MessageId.";
        throw new ipe80e5(611, message);
      }
      
    }
    
    /// <summary>
    /// Returns the first recipient certificate, or null when none is set. a7 and VerifyReceipt use
    /// it to tell whether encryption, or a trusted signer, is available.
    /// </summary>
    public ipe80jr bp() {
      if (smime.q().c() > 0) {
        return (ipe80jr)smime.q().b(0);
      }
      
      return null;
    }
    
    /// <summary>
    /// Replaces the recipient list with this single certificate and also passes it to smime.a.
    /// </summary>
    public void e(ipe80jr cert) {
      smime.q().Clear();
      smime.q().a(cert);
      smime.a(cert);
    }
    
    /// <summary>
    /// Stores only "sha1", "md5" or empty, in lower case. The two names in ipe80el.o and ipe80el.p
    /// are also accepted and mapped to sha1 and md5. Anything else throws 601 and leaves ann
    /// unchanged.
    /// </summary>
    public void t(String algorithm) {
      if (algorithm == null) {
        algorithm = "";
      }
      
      algorithm = algorithm.ToLower();
      if (algorithm.Equals("")) {
        ann = "";
      }
       else if (algorithm.Equals("sha1")) {
        ann = "sha1";
      }
       else if (algorithm.Equals("md5")) {
        ann = "md5";
      }
       else if (algorithm.Equals(ipe80el.o)) {
        ann = "sha1";
      }
       else if (algorithm.Equals(ipe80el.p)) {
        ann = "md5";
      }
       else {
        throw new ipe80e5(601, "Unsupported signature algorithm.");
      }
      
    }
    
    public ipe80jr a6() {
      return smime.b();
    }
    
    /// <summary>
    /// Null is allowed and turns signing off. A certificate without a private key (aw() false)
    /// throws 223 before smime is touched.
    /// </summary>
    public void d(ipe80jr cert) {
      if (cert != null && !cert.aw()) {
        throw new ipe80e5(223, "SigningCert must have a private key.");
      }
      
      smime.b(cert);
    }
    
    public String bc() {
      return ak;
    }
    
    public void ab(String value) {
      ak = value;
    }
    
    public nsoftware.core.j2cs.ipe80f ax() {
      return attachments;
    }
    
    /// <summary>
    /// Parses the profile only to see whose it is: aq() "self" stores it as our own profile, any
    /// other value as the partner's. Both are then applied together once both exist.
    /// </summary>
    public void p(String profile) {
      ipe80d5 parsedProfile = new ipe80d5(null, this);
      parsedProfile.l(profile);
      if (parsedProfile.aq().Equals("self")) {
        selfProfile = profile;
      }
       else {
        partnerProfile = profile;
      }
      
      ApplyProfiles();
    }
    
    /// <summary>
    /// Both parts are new GUIDs, so the id always has exactly one '@'.
    /// </summary>
    private void NewMessageId() {
      String localPart = System.Guid.NewGuid().ToString();
      String domainPart = System.Guid.NewGuid().ToString();
      anx = localPart + "@" + domainPart;
      ag = false;
    }
    
    /// <summary>
    /// Keeps the current domain and gives it a new GUID local part. If that step throws,
    /// NewMessageId builds a whole new id.
    /// </summary>
    private void RefreshMessageId() {
      try {
        String localPart = System.Guid.NewGuid().ToString();
        anx = localPart + ipe80ic.a(anx, anx.IndexOf('@'));
        ag = false;
      }
       catch (Exception) {
        NewMessageId();
      }
      
    }
    
    /// <summary>
    /// This method and the overrides below pass each engine event to the owning component with the
    /// same arguments. With no owner they do nothing.
    /// </summary>
    public override void ee(int code, String description) {
      if (owner != null) {
        owner.a(code, description);
      }
      
    }
    
    public override void ef(int code, String description) {
      if (owner != null) {
        owner.b(code, description);
      }
      
    }
    
    public override void eg(int code, String description) {
      if (owner != null) {
        owner.c(code, description);
      }
      
    }
    
    public override void eh(String field, String value) {
      if (owner != null) {
        owner.a(field, value);
      }
      
    }
    
    public override void ei(int status) {
      if (owner != null) {
        owner.b(status);
      }
      
    }
    
    public override void ej(int status) {
      if (owner != null) {
        owner.a(status);
      }
      
    }
    
    public override void ek(int direction, long bytesTransferred, int percentDone, byte[] text) {
      if (owner != null) {
        owner.a(direction, bytesTransferred, percentDone, text);
      }
      
    }
    
    /// <summary>
    /// Copies each reply chunk into aoj, followed by dg() when the chunk ended a line, so the
    /// InSitu receipt file can show the raw reply. The base handling then runs as usual.
    /// </summary>
    public override void fa(byte[] data, Boolean lineEnd) {
      if (aoj != null) {
        aoj.e(data);
        if (lineEnd) {
          aoj.e(dg());
        }
        
      }
      
      base.fa(data, lineEnd);
    }
    
    /// <summary>
    /// Copies the outgoing bytes into aoi for the InSitu upload file before the base handling runs.
    /// </summary>
    public override void el(int direction, byte[] data) {
      if (aoi != null) {
        aoi.e(data);
      }
      
      base.el(direction, data);
    }
    
    public override void d6(String message) {
      if (owner != null) {
        owner.a(message);
      }
      
    }
    
    public override void d7(byte[] certEncoded, String certSubject, String certIssuer, String status, Boolean[] accept) {
      if (owner != null) {
        owner.a(certEncoded, certSubject, certIssuer, status, accept);
      }
      
    }
    
    /// <summary>
    /// Returns "" when either the name or the value is empty, so unset fields drop out of bq's
    /// header block instead of producing "Name: " lines.
    /// </summary>
    private String FormatHeader(String name, String value) {
      if (!(value.Equals("") || name.Equals(""))) {
        return name + ": " + value + ipe80ca.h;
      }
       else {
        return "";
      }
      
    }
    
    /// <summary>
    /// Returns the index of the first custom header whose name matches under ipe80ic.c, or -1.
    /// headerValues shares its indexes with headerNames.
    /// </summary>
    public int ac(String name) {
      int index = 0;
      while (index < headerNames.c()) {
        if (ipe80ic.c(name, (String)headerNames.b(index))) {
          return index;
        }
        
        index++;
      }
      
      return -1;
    }
    
    private Boolean IsReservedHeader(String name) {
      int index = 0;
      while (index < reservedHeaders.Length) {
        if (ipe80ic.c(name, reservedHeaders[index])) {
          return true;
        }
        
        index++;
      }
      
      return false;
    }
    
    /// <summary>
    /// Does nothing until both profiles are set, and then sets fields in order. Later steps read
    /// values set by earlier ones: j is set before the MDN checks, and the partner's encryption
    /// certificate is read before it may stand in as the receipt-signing certificate. Any missing
    /// certificate, password or URL throws 618, which can leave some fields already changed.
    /// </summary>
    private void ApplyProfiles() {
      ipe80d5 selfInfo = new ipe80d5(null, this);
      ipe80d5 partnerInfo = new ipe80d5(null, this);
      if (selfProfile.Equals("") || partnerProfile.Equals("")) {
        return;
      }
      
      selfInfo.l(selfProfile);
      partnerInfo.l(partnerProfile);
      // The self profile's z() becomes AS2From and the partner's becomes AS2To.
      if (selfInfo.z() != null) {
        y(selfInfo.z());
      }
      
      if (partnerInfo.z() != null) {
        x(partnerInfo.z());
      }
      
      // An SSL client certificate without a password is refused before ca() is called.
      if (selfInfo.ak() != null) {
        if (selfInfo.g() == null) {
          String message = "SSL cert specified, but SSL cert password omitted.";
          throw new ipe80e5(618, message);
        }
        
        ca(selfInfo.ak());
      }
      
      // Points the send log at a "Sent" subfolder of the partner's log directory, creating it if
      // needed. Any failure here is ignored, so the log directory stays as it was.
      if (partnerInfo.ax() != null) {
        try {
          nsoftware.core.j2cs.ipe80n logDirectory = new nsoftware.core.j2cs.ipe80n(partnerInfo.ax(), "Sent");
          if (!logDirectory.h()) {
            logDirectory.l();
          }
          
          if (logDirectory.h() && logDirectory.c()) {
            s(logDirectory.i());
          }
          
        }
         catch (Exception) {
        }
        
      }
      
      // When the partner wants receipts, Disposition-Notification-To is set to our own address, or
      // to a placeholder address if the self profile has none.
      if (partnerInfo.aj()) {
        if (!(selfInfo.am() == null || selfInfo.am().Equals(""))) {
          aa(selfInfo.am());
        }
         else {
          aa("request-mdn@none.org");
        }
        
      }
      
      // When the partner does not want signed receipts, the MDN options are cleared. When the
      // partner wants asynchronous receipts, the self profile must give the return URL.
      if (!j.Equals("")) {
        if (!partnerInfo.ap()) {
          anf = "";
        }
        
        if (!partnerInfo.o()) {
          if (selfInfo.k() == null) {
            String message = "Async MDN requested, but url for Async MDN not specified.";
            throw new ipe80e5(618, message);
          }
          
          ad(selfInfo.k());
        }
        
      }
      
      ipe80jr encryptionCert = partnerInfo.al();
      if (encryptionCert != null) {
        e(encryptionCert);
      }
      
      // Choosing encryption sets the algorithm to "3DES"; otherwise it is set to "", which turns
      // encryption off in a7 even though a recipient certificate may be set.
      if (partnerInfo.ae()) {
        if (encryptionCert == null) {
          String message = "Encryption preferred, but partner's encryption cert not specified.";
          throw new ipe80e5(618, message);
        }
        
        v("3DES");
      }
       else {
        v("");
      }
      
      // For a signed receipt, the partner's signing certificate is used to check it, or its
      // encryption certificate when no signing certificate is given.
      if (!(j == null || j == "")) {
        if (partnerInfo.ap()) {
          ipe80jr partnerSigningCert = partnerInfo.ao();
          if (partnerSigningCert != null) {
            b(partnerSigningCert);
          }
           else if (encryptionCert != null) {
            b(encryptionCert);
          }
           else {
            String message = "Requesting signed MDN, but partner's signing cert unknown.";
            throw new ipe80e5(618, message);
          }
          
        }
        
      }
      
      // Signing uses our own signing certificate, or our encryption certificate when no signing
      // certificate is given. d() throws 223 if the chosen certificate has no private key.
      if (partnerInfo.az()) {
        ipe80jr signingCert = selfInfo.ao();
        ipe80jr ownEncryptionCert = selfInfo.al();
        if (signingCert != null) {
          d(signingCert);
        }
         else if (ownEncryptionCert != null) {
          d(ownEncryptionCert);
        }
         else {
          String message = "Preference to sign outgoing data, but neither signing nor encryption cert(is also used for signing if a separate signing cert is not configured) is specified.";
          throw new ipe80e5(618, message);
        }
        
      }
      
      if (partnerInfo.ak() != null) {
        ((ipe80f2)this).c(partnerInfo.ak());
      }
      
      // A partner that prefers compression sets format 1. Nothing here sets it back to 0.
      if (partnerInfo.af()) {
        b(1);
      }
      
      if (partnerInfo.aw() != null) {
        aq(partnerInfo.aw());
      }
      
      if (partnerInfo.av() != null) {
        w(partnerInfo.av());
      }
      
    }
    
    /// <summary>
    /// These four headers are on the reserved list, so bq never writes them. Any custom value given
    /// for them is copied into the base properties instead.
    /// </summary>
    private void ApplyStandardHeaders() {
      int index;
      if ((index = ac("Accept")) != -1) {
        @as((String)headerValues.b(index));
      }
      
      if ((index = ac("From")) != -1) {
        ag((String)headerValues.b(index));
      }
      
      if ((index = ac("Referer")) != -1) {
        a0((String)headerValues.b(index));
      }
      
      if ((index = ac("Pragma")) != -1) {
        ay((String)headerValues.b(index));
      }
      
    }
    
    /// <summary>
    /// The AS2 block (To, From, Version, EDIINT-Features, Date, Subject, Message-Id) is written
    /// only while the AS2-To header name is non-empty. The Date comes from a custom Date header if
    /// one was given, else from c(). The receipt options follow only when a receipt is requested.
    /// Custom headers come last, minus the reserved ones. Empty values are left out through
    /// FormatHeader.
    /// </summary>
    public String bq() {
      String headers = "";
      if (!an.Equals("")) {
        headers += this.FormatHeader(an, d(h));
        headers += this.FormatHeader(am, d(anc));
        headers += this.FormatHeader(ao, ane);
        headers += this.FormatHeader(any, MultipleAttachments);
        int dateIndex = ac("Date");
        if (dateIndex == -1) {
          headers += this.FormatHeader("Date", c());
        }
         else {
          headers += this.FormatHeader("Date", (String)headerValues.b(dateIndex));
        }
        
        headers += this.FormatHeader("Subject", ak);
        // anx is kept without angle brackets and gets them only here.
        headers += this.FormatHeader("Message-Id", "<" + anx + ">");
      }
      
      headers += this.FormatHeader("Disposition-Notification-To", j);
      if (!j.Equals("")) {
        headers += this.FormatHeader("Disposition-Notification-Options", anf);
        headers += this.FormatHeader("Receipt-delivery-option", l);
      }
      
      int index = 0;
      while (index < headerNames.c()) {
        if (!IsReservedHeader((String)headerNames.b(index))) {
          headers += this.FormatHeader((String)headerNames.b(index), (String)headerValues.b(index));
        }
        
        index++;
      }
      
      return headers;
    }
    
    /// <summary>
    /// Without a signing certificate, sha1 is forced. Otherwise an unset algorithm follows
    /// whichever of sha1 and md5 comes first in the MDN options; sha1 wins when neither appears.
    /// For the default options "... micalg=optional, sha1, md5" sha1Pos is lower, so "sha1" is
    /// chosen, while "..., md5, sha1" gives "md5".
    /// </summary>
    private void ChooseSignatureAlgorithm() {
      if (a6() == null) {
        ann = "sha1";
      }
       else {
        if (ann.Equals("")) {
          String options = anf.ToLower();
          int sha1Pos = options.IndexOf("sha1");
          int md5Pos = options.IndexOf("md5");
          if (md5Pos != -1 && (sha1Pos == -1 || sha1Pos > md5Pos)) {
            ann = "md5";
          }
           else {
            ann = "sha1";
          }
          
        }
        
        ann = ann.ToLower();
      }
      
    }
    
    /// <summary>
    /// MICs are computed only when a receipt is requested with non-empty options. Signed sends hash
    /// with ann; unsigned sends always use SHA1, which matches the SHA1 the plain path in a7
    /// computes.
    /// </summary>
    private void ChooseMicAlgorithms() {
      computeSha1Mic = false;
      computeMd5Mic = false;
      if (!j.Equals("") && !anf.Equals("")) {
        if (a6() != null) {
          String algorithm = ann.ToLower();
          if (algorithm.Equals("sha1")) {
            computeSha1Mic = true;
          }
           else if (algorithm.Equals("md5")) {
            computeMd5Mic = true;
          }
          
        }
         else {
          computeSha1Mic = true;
        }
        
      }
      
    }
    
    /// <summary>
    /// Called in ProcessSMime's finally block, so a failed operation still replaces both MICs with
    /// whatever smime returns.
    /// </summary>
    private void StoreComputedMics() {
      md5Mic = smime.k();
      sha1Mic = smime.z();
    }
    
    /// <summary>
    /// Finds "name:" without regard to case and returns the trimmed value that ipe80jm.a reads
    /// after the colon. An empty name, or a name not found, gives "".
    /// </summary>
    internal static String a(String headers, String name) {
      if (name == "") {
        return "";
      }
      
      int pos = headers.ToLower().IndexOf(name.ToLower() + ":");
      if (pos == -1) {
        return "";
      }
      
      String value = ipe80jm.a(headers, pos + name.Length + 1);
      return value.Trim();
    }
    
    /// <summary>
    /// A log separator line made from ipe80bd.a("") and ipe80j.a().
    /// </summary>
    internal static String e() {
      String result = "";
      result = result + "" + "---TIMESTAMP " + ipe80bd.a("") + " [" + nsoftware.core.j2cs.ipe80j.a() + "]---\r\n";
      return result;
    }
    
    /// <summary>
    /// The current UTC time in the "r" (RFC 1123) format, used for the Date header when no custom
    /// Date is given.
    /// </summary>
    internal static String c() {
      return System.DateTime.UtcNow.ToString("r", System.Globalization.DateTimeFormatInfo.InvariantInfo);
    }
    
    /// <summary>
    /// The checks run in a fixed order: failed/, processed/error, processed/failure,
    /// processed/warning, then plain "processed". Each earlier match throws before a later one is
    /// tested. A warning also throws (621 or 622), so the caller treats it as an error. MIC and
    /// message id are compared only after the disposition passes.
    /// </summary>
    private void CheckDisposition(Boolean checkMic, Boolean checkMessageId) {
      String disposition = a(n.e(), "Disposition");
      String lowerDisposition = disposition.ToLower();
      int failedPos = lowerDisposition.IndexOf("failed/");
      if (failedPos != -1) {
        // failed/ is 7 characters, so the detail starts right after it.
        String detail = ipe80ic.a(disposition, failedPos + 7);
        if (ipe80ic.c(detail, "Failure: unsupported format")) {
          throw new ipe80e5(600, "MDN Error: Unsupported signing protocol");
        }
         else if (ipe80ic.c(detail, "Failure: unsupported MIC-algorithms")) {
          throw new ipe80e5(601, "MDN Error: Unsupported MIC algorithms");
        }
         else {
          throw new ipe80e5(602, "MDN Error: " + detail);
        }
        
      }
      
      int errorPos = lowerDisposition.IndexOf("processed/error");
      if (errorPos != -1) {
        // The +10 skips "processed/", so the detail starts at the word after it. For
        // "processed/error: decryption-failed" it begins at "error: decryption-failed" and is
        // compared with the known texts below.
        String detail = ipe80ic.a(disposition, errorPos + 10);
        if (ipe80ic.c(detail, "Error: decryption-failed")) {
          throw new ipe80e5(611, "MDN Error: Decryption failed.");
        }
         else if (ipe80ic.c(detail, "Error: authentication-failed")) {
          throw new ipe80e5(612, "MDN Error: Authentication failed.");
        }
         else if (ipe80ic.c(detail, "Error: integrity-check-failed")) {
          throw new ipe80e5(613, "MDN Error: Could not verify content integrity.");
        }
         else if (ipe80ic.c(detail, "Error: unexpected-processing-error")) {
          throw new ipe80e5(614, "MDN Error: Unexpected processing error.");
        }
         else {
          throw new ipe80e5(615, "MDN Error: " + detail);
        }
        
      }
      
      int failurePos = lowerDisposition.IndexOf("processed/failure");
      if (failurePos != -1) {
        String detail = ipe80ic.a(disposition, failurePos + 10);
        throw new ipe80e5(602, "MDN Error: " + detail);
      }
      
      int warningPos = lowerDisposition.IndexOf("processed/warning");
      if (warningPos != -1) {
        String detail = ipe80ic.a(disposition, warningPos + 10);
        if (ipe80ic.c(detail, "Warning: authentication-failed, processing continued")) {
          String message = "MDN Warning: Authentication failed, processing continued by receiver.";
          throw new ipe80e5(621, message);
        }
         else {
          throw new ipe80e5(622, "MDN Warning: " + detail);
        }
        
      }
      
      int processedPos = lowerDisposition.IndexOf("processed");
      if (processedPos == -1) {
        throw new ipe80e5(611, "Unable to parse MDN. Disposition: " + disposition);
      }
      
      if (checkMic) {
        String receivedMic = a(n.e(), "Received-Content-MIC");
        if (receivedMic.Equals("")) {
          String message = "A Message Integrity Check was requested, but not provided in the MDN.";
          throw new ipe80e5(521, message);
        }
        
        // The value is split at the first comma. For "AbC=, sha1" the algorithm is "sha1" and the
        // value "AbC=", which is compared with the encoded stored SHA1 MIC. An algorithm with no
        // stored MIC throws 524, and a different value throws 522.
        int commaPos = receivedMic.IndexOf(',');
        if (commaPos == -1) {
          throw new ipe80e5(523, "Unable to parse Message Integrity Check.");
        }
        
        String algorithm = ipe80ic.a(receivedMic, commaPos + 1).Trim();
        algorithm = algorithm.ToLower();
        String receivedValue = ipe80ic.a(receivedMic, 0, commaPos).Trim();
        String expectedValue = "<not calculated for this algorithm>";
        if (ipe80ic.c(algorithm, "sha1")) {
          if (sha1Mic == null) {
            String message = "Unexpected SHA1 hashing algorithm used. (Check MDNOptions.)";
            throw new ipe80e5(524, message);
          }
          
          expectedValue = ipe80ic.b(sha1Mic);
        }
         else if (ipe80ic.c(algorithm, "md5")) {
          if (md5Mic == null) {
            String message = "Unexpected MD5 hashing algorithm used. (Check MDNOptions.)";
            throw new ipe80e5(524, message);
          }
          
          expectedValue = ipe80ic.b(md5Mic);
        }
         else {
          String message = "Unsupported " + algorithm + " hashing algorithm used.";
          throw new ipe80e5(524, message);
        }
        
        if (!expectedValue.Equals(receivedValue)) {
          String message = "The Message Integrity Check returned by the server is incorrect. Expected: " + expectedValue + "; Received : " + receivedValue;
          throw new ipe80e5(522, message);
        }
        
      }
      
      // Optional angle brackets are removed, so "<id@host>" compares equal to an anx of "id@host".
      if (checkMessageId) {
        String originalId = a(n.e(), "Original-Message-ID");
        if (originalId.StartsWith("<")) {
          originalId = ipe80ic.a(originalId, 1);
        }
        
        if (originalId.EndsWith(">")) {
          originalId = ipe80ic.a(originalId, 0, originalId.Length - 1);
        }
        
        if (!originalId.Equals(anx)) {
          String message = "The Message ID returned by the server does not match. Expected: " + anx + "; Received: " + originalId;
          throw new ipe80e5(522, message);
        }
        
      }
      
    }
    
    private void VerifyReceiptCore(Boolean isAsync) {
      this.VerifyReceipt(isAsync, false);
    }
    
    /// <summary>
    /// Errors are collected rather than thrown at once: the first one found is kept, InSitu status
    /// files are written with its text, and then it is thrown at the end. A receipt is expected
    /// when the check is asynchronous or a synchronous receipt was requested. The MIC is checked
    /// only when the receipt is signed, a signed receipt was expected and the options ask for a
    /// MIC.
    /// </summary>
    private void VerifyReceipt(Boolean isAsync, Boolean skipMic) {
      ipe80e5 error = null;
      verifyingAsync = isAsync;
      if (af(LogMdn)) {
        ano.a(".log", e());
        ano.a(".mdn", n.c() + "\r\n");
        ano.a(".mdn", n.b());
      }
      
      Boolean mdnExpected = isAsync || (!j.Equals("") && l.Equals(""));
      Boolean signedExpected = (mdnExpected && (anf.ToLower().IndexOf("signed-receipt-protocol") != -1));
      Boolean checkMic = (!skipMic && n.d() && signedExpected != false && (anf.ToLower().IndexOf("signed-receipt-micalg") != -1));
      // Only application/pkcs7-signature is accepted, and any other type throws 502 at once,
      // before any InSitu file is written.
      if (n.d()) {
        String signatureType = n.g();
        if (!ipe80ic.c(signatureType, "application/pkcs7-signature")) {
          String message = "The receipt is signed with an unsupported signature format: " + n.g();
          throw new ipe80e5(502, message);
        }
        
        try {
          // The receipt headers and body go to smime, along with the expected signer if one is
          // known. After ad(), a receipt that verifies but has no configured signer or recipient
          // certificate is still recorded as 532, since its authenticity cannot be established.
          smime.a(n.c());
          smime.a(n.b());
          if (anu != null) {
            smime.a(anu);
          }
          
          smime.ad();
          if (bm() == null && bp() == null) {
            String message = "Signature could be verified using the certificate included in the response, but authenticity could not be established.";
            error = new ipe80e5(532, message);
          }
          
          anu = smime.ah();
        }
         catch (ipe80e5 ex) {
          String message = "The receipt signature could not be verified: " + ex.a();
          error = new ipe80e5(ex, 532, message);
        }
        
      }
       else if (signedExpected) {
        String message = "The receipt was unsigned, and a signed receipt was expected.";
        error = new ipe80e5(531, message);
      }
      
      if (error == null) {
        if (n.e().Length > 0) {
          // The disposition is checked unless this is a synchronous send that requested no
          // receipt.
          if (!(j.Equals("") && !isAsync)) {
            try {
              this.CheckDisposition(checkMic, true);
            }
             catch (ipe80e5 ex) {
              error = ex;
            }
            
          }
          
        }
         else if (mdnExpected) {
          String message = "An MDN was expected in the HTTP reply, but was not returned.";
          error = new ipe80e5(533, message);
        }
        
      }
      
      al += "[AS2Sender] Doing InSitu? " + (aor == null) + "\r\n";
      String errorText = (error == null) ? "" : error.a();
      // On a receipt step, InSitu files are written for the test's receipt entries, with the error
      // text or "" on success.
      if (aor != null && mdnExpected) {
        this.a(errorText, aor.ab.a, true);
        this.a(errorText, (ipe80gr)aor.ab.c, true);
        if (aor.ab.e != null) {
          this.a(errorText, aor.ab.e, false);
        }
        
      }
      
      // The final entry aor.ac is written when no later asynchronous receipt is awaited, and
      // aos.a(aor) is then recorded in the trace.
      if (aor != null && (isAsync || l.Equals("") || anf.Equals(""))) {
        this.a(errorText, aor.ac, false);
        al += "[AS2Sender, InSitu] Results of moving file: " + aos.a(aor);
      }
      
      verifyingAsync = false;
      if (error != null) {
        throw error;
      }
      
    }
    
    /// <summary>
    /// The inner MIME header is either the payload's type and file name or, for a multipart body,
    /// the type from BuildMultipart followed by a blank line. smime is given both streams, the MIC
    /// flags and the algorithm before a(...) does the work. The finally block detaches the streams
    /// and stores the MICs, whatever the outcome.
    /// </summary>
    private void ProcessSMime(nsoftware.core.j2cs.ipe80h input, nsoftware.core.j2cs.ipe80h output, Boolean sign, Boolean encrypt, Boolean compress) {
      if (binarySignature) {
        smime.i(true);
      }
      
      if (m.Equals("")) {
        smime.a("Content-Type: " + amy.b() + ipe80ca.h + "Content-Disposition: Attachment; filename=\"" + amy.a() + "\"" + ipe80ca.h);
      }
       else {
        smime.a("Content-Type: " + m + ipe80ca.h + ipe80ca.h);
      }
      
      try {
        smime.a(input);
        smime.b(output);
        smime.f(computeMd5Mic);
        smime.h(computeSha1Mic);
        smime.c(anz);
        smime.d(ann);
        if (sign && !anb) {
          smime.g(false);
        }
        
        if (encrypt && anv != null) {
          smime.q().a(anv);
        }
        
        smime.a(compress, sign, encrypt, computeMd5Mic, computeSha1Mic);
      }
      finally {
        smime.a((nsoftware.core.j2cs.ipe80h)null);
        smime.b((nsoftware.core.j2cs.ipe80h)null);
        StoreComputedMics();
      }
      
    }
    
    /// <summary>
    /// Adds a custom header, or replaces the value of one already present, so each name appears
    /// once. Reserved names are kept but are not written out by bq.
    /// </summary>
    public void c(String name, String value) {
      int index = headerNames.IndexOf(name);
      if (index == -1) {
        headerNames.Add(name);
        headerValues.Add(value);
      }
       else {
        headerValues.a(value, index);
      }
      
    }
    
    /// <summary>
    /// Checks an asynchronous receipt loaded by a() or bn(). If an AsyncMDNInfoDir is set, the MIC
    /// and options saved by av() for this message id are read back first. Without that folder, r()
    /// and z() must have been called beforehand. Failures are logged and rethrown, with anything
    /// that is not an ipe80e5 wrapped in one.
    /// </summary>
    public void aw() {
      if (n == null) {
        throw new ipe80e5(533, "No MDN was specified.");
      }
      
      if (!anr.Equals("")) {
        try {
          String basePath = System.IO.Path.GetFullPath(anr);
          String infoPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(anr, n.h()));
          // The message id from the receipt becomes a file name, so the full path must fall
          // strictly inside the info folder. With anr "C:\\info\\" an id of "..\\x" resolves
          // outside it and throws 615, and so does an id that resolves to the folder itself.
          if (infoPath.Length <= basePath.Length || !infoPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) {
            String message = "The message Id of the incoming message does not name a file inside the AsyncMDNInfoDir.";
            throw new ipe80e5(615, message);
          }
          
          nsoftware.core.j2cs.ipe80n infoFile = new nsoftware.core.j2cs.ipe80n(infoPath);
          if (infoFile.h()) {
            ipe80ie reader = new ipe80ie(null, this);
            reader.i(true);
            reader.ai(infoFile.i());
            // These read the same two elements that av() wrote into the file.
            reader.z("/AsyncMDNVerificationData/OriginalContentMIC");
            String mic = reader.a4();
            if (mic != null) {
              r(mic);
            }
            
            reader.z("/AsyncMDNVerificationData/OriginalMDNOptions");
            String options = reader.a4();
            if (options != null) {
              z(options);
            }
            
          }
           else {
            String message = "The AysncMDNInfoDir was set, but the file corresponding to the incoming message could not be found. Please set the OriginalContentMIC and OriginalMDNOptions and try again.";
            throw new ipe80e5(615, message);
          }
          
        }
         catch (Exception ex) {
          throw new ipe80e5(614, ipe80e5.c(ex));
        }
        
      }
      
      al += "[AS2Sender] VerifyReceipt called.\r\n";
      al += "[AS2Sender] AS2From: " + anc + "\r\n";
      al += "[AS2Sender] AS2To: " + h + "\r\n";
      if (aor != null) {
        al += "[AS2Sender, InSitu] There is a current InSitu test. \r\n";
      }
       else {
        al += "[AS2Sender] There is not a current InSitu test.\r\n";
      }
      
      if (!(anp.Equals("") || ano.e())) {
        ano.b(this);
      }
      
      if (af(LogStatus)) {
        ano.a(".log", "MDN verification requested.\r\n");
        ano.a(".log", "Original message Id: " + n.h() + "\r\n");
        if (!(a5() == null || a5().Equals(""))) {
          ano.a(".log", "Original message MIC: " + a5() + "\r\n");
        }
        
        ano.a(".log", "MDN Options: " + anf + "\r\n");
      }
      
      try {
        this.VerifyReceiptCore(true);
        if (af(LogStatus)) {
          ano.a(".log", "The receipt was successfully verified.");
        }
        
      }
       catch (Exception ex) {
        if (af(LogErrors)) {
          ano.a(".err", "FAILURE: " + ipe80e5.c(ex));
        }
        
        if (af(LogStatus)) {
          ano.a(".log", "FAILURE: " + ipe80e5.c(ex));
        }
        
        if (ex is ipe80e5) {
          throw(ipe80e5)ex;
        }
        
        throw new ipe80e5(ex);
      }
      
    }
    
  	/// <summary>
  	/// Looks up an InSitu test for the current AS2To/AS2From pair. It is virtual so a subclass can
  	/// change the lookup.
  	/// </summary>
  	protected internal virtual ipe80n au() {
      return this.d(h, anc);
    }
    
    /// <summary>
    /// The lookup goes through ipe80id.a with aos and may add to the debug trace in al.
    /// </summary>
    internal ipe80n d(String to, String from) {
      return ipe80id.a(to, from, false, aos, ref al);
    }
    
    /// <summary>
    /// A new ipe80ht is built from the current InSitu folders before each lookup. When the matched
    /// test names a certificate file, that file in the request folder becomes the expected receipt
    /// signer.
    /// </summary>
    private void FindInSituTest() {
      aos = new ipe80ht();
      aos.i(aol);
      aos.j(aom);
      aos.l(aoq);
      aos.p(aoo);
      aos.e(aop);
      aos.o(aon);
      aos.n(aok);
      aor = au();
      if (aor != null) {
        al += "[AS2Sender, InSitu] Found an InSitu test request.\r\n";
        if (aor.q != null && aor.q != "") {
          anu = new ipe80jr(System.IO.Path.Combine(aom, aor.q));
        }
        
      }
      
    }
    
    /// <summary>
    /// Loads a receipt from what ipe80dd.c() and d() return, then runs the same parsing as
    /// a(ipe80kj).
    /// </summary>
    public virtual void bn() {
      ipe80dd reader = new ipe80dd();
      this.a(new ipe80kj(reader.c(), reader.d()));
    }
    
    public static String a(String text, String oldValue, String newValue) {
      return text.Replace(oldValue, newValue);
    }
    
    /// <summary>
    /// Unfolds header lines: a CRLF followed by a space or tab is replaced by that space or tab, so
    /// "A: x\r\n y" becomes "A: x y".
    /// </summary>
    public static String e(String headers) {
      String unfolded = a(headers, "\r\n ", " ");
      return a(unfolded, "\r\n\t", "\t");
    }
    
    /// <summary>
    /// Quotes a value only if it contains a space, backslash or double quote, escaping backslashes
    /// first and then quotes. For example my "co" becomes "my \"co\"". Null and empty values are
    /// returned as they are.
    /// </summary>
    public static String d(String value) {
      if (((Object)value == null) || (value.Length == 0)) {
        return value;
      }
      
      int spacePos = value.IndexOf(" ");
      int backslashPos = value.IndexOf("\\");
      int quotePos = value.IndexOf("\"");
      if ((spacePos == -1 && backslashPos == -1) && (quotePos == -1)) {
        return value;
      }
      
      String escaped = a(value, "\\", "\\\\");
      escaped = a(escaped, "\"", "\\\"");
      return "\"" + escaped + "\"";
    }
    
    /// <summary>
    /// Undoes d(): a value not starting with '"' is returned unchanged. Otherwise the outer quotes
    /// are removed, and then \" and \\ are unescaped, so "my \"co\"" gives my "co".
    /// </summary>
    public static String b(String value) {
      if (((Object)value == null) || (value.Length == 0)) {
        return value;
      }
      
      if (value[0] != '"') {
        return value;
      }
      
      String result = value.Trim();
      Boolean endsWithQuote = (value[value.Length - 1] == '"');
      if (endsWithQuote) {
        result = ipe80ic.a(result, 1, result.Length - 1);
      }
       else {
        result = ipe80ic.a(result, 1, result.Length);
      }
      
      result = a(result, "\\\"", "\"");
      result = a(result, "\\\\", "\\");
      return result;
    }
    
    protected internal virtual String ar() {
      return anc;
    }
    
    protected internal virtual String @as() {
      return h;
    }
    
    /// <summary>
    /// Writes the send summary: URL, both parties, the three processing flags, and whether a
    /// receipt is synchronous, asynchronous or not requested.
    /// </summary>
    private void LogOutgoing(Boolean sign, Boolean encrypt, Boolean compress) {
      if (af(LogStatus)) {
        if (!(cu().Equals(""))) {
          ano.a(".log", "OUTGOING TRANSMISSION TO " + cu() + "\r\n");
        }
        
        ano.a(".log", "Originator: " + ar() + "\r\n");
        ano.a(".log", "Recipient: " + @as() + "\r\n");
        ano.a(".log", "Signature: " + (sign ? "on" : "off") + "\r\n");
        ano.a(".log", "Encryption: " + (encrypt ? "on" : "off") + "\r\n");
        ano.a(".log", "Compression: " + (compress ? "on" : "off") + "\r\n");
        ano.a(".log", "MDN Requested: ");
        if (!j.Equals("") && l.Equals("")) {
          ano.a(".log", "Synchronous\r\n");
        }
         else if (!j.Equals("")) {
          ano.a(".log", "Asynchronous: " + l + "\r\n");
        }
         else {
          ano.a(".log", "None\r\n");
        }
        
        if (!j.Equals("")) {
          ano.a(".log", "MDN Signature: " + (anf.ToLower().IndexOf("signed-receipt-protocol") != -1 ? "on" : "off"));
        }
        
      }
      
    }
    
    /// <summary>
    /// A synchronous receipt has already been checked at this point; an asynchronous one is
    /// reported as still pending.
    /// </summary>
    private void LogVerified() {
      if (af(LogStatus)) {
        if (!j.Equals("") && l.Equals("")) {
          if (anf.ToLower().IndexOf("signed-receipt-protocol") != -1) {
            ano.a(".log", "The MDN was signed and was successfully verified.");
          }
           else {
            ano.a(".log", "The MDN was successfully verified.");
          }
          
        }
         else if (!l.Equals("")) {
          ano.a(".log", "Verification of receipt is pending an asynchronous MDN.");
        }
        
      }
      
    }
    
    /// <summary>
    /// Handles the configuration settings by name. setting.a() true means a query, which returns
    /// the value; false means an assignment, after which "" is returned. Assign-only settings such
    /// as the InSitu folders ignore queries, and unknown names go on to the base class.
    /// </summary>
    protected internal override String fi(ipe80gz setting) {
      if (setting.a("AS2Version")) {
        if (setting.a()) {
          return a4();
        }
         else {
          ae(setting.f());
        }
        
      }
       else if (setting.a("AuthScheme")) {
        if (setting.a()) {
          return "" + b0();
        }
         else {
          g(setting.b());
        }
        
      }
       else if (setting.a("BinarySignature")) {
        if (setting.a()) {
          return "" + binarySignature;
        }
         else {
          binarySignature = setting.d();
        }
        
      }
       else if (setting.a("Data-Dir")) {
        aol = setting.f();
      }
       else if (setting.a("DebugInfo")) {
        return al;
      }
       else if (setting.a("FollowRedirects")) {
        if (setting.a()) {
          return "" + cs();
        }
         else {
          i(setting.b());
        }
        
      }
       else if (setting.a("From")) {
        if (setting.a()) {
          return br();
        }
         else {
          ag(setting.c());
        }
        
      }
       else if (setting.a("GetSSLUrl")) {
        if (setting.a()) {
          return "";
        }
         else {
          a2(setting.c());
        }
        
      }
       else if (setting.a("InSitu-Archive-Dir")) {
        aop = setting.f();
      }
       else if (setting.a("InSitu-File")) {
        aos = new ipe80ht();
        aos.n(aok);
        aos.i(aol);
        aos.j(aom);
        aos.l(aoq);
        aos.p(aoo);
        aos.e(aop);
        aos.o(aon);
        aos.h(setting.f());
        al += "[AS2Sender, InSitu] -- InSitu log info from parsing test: \r\n" + aos.aza;
      }
       else if (setting.a("InSitu-Log-Dir")) {
        aon = setting.f();
      }
       else if (setting.a("InSitu-MyId")) {
        aok = setting.f();
      }
       else if (setting.a("InSitu-Originator")) {
        return aos.d();
      }
       else if (setting.a("InSitu-Payload-Dir")) {
        aoq = setting.f();
      }
       else if (setting.a("InSitu-Recipient")) {
        return aos.g();
      }
       else if (setting.a("InSitu-Request-Dir")) {
        aom = setting.f();
      }
       else if (setting.a("InSitu-Start")) {
        al += "[AS2Sender, InSitu] Starting InSitu test.";
        if (aos == null) {
          throw new ipe80e5(0, "InSituInfo is null.");
        }
        
        return aos.a(this);
      }
       else if (setting.a("InSitu-Status-Dir")) {
        aoo = setting.f();
      }
       else if (setting.a("LogOptions")) {
        if (setting.a()) {
          return az();
        }
         else {
          u(setting.f().ToLower());
        }
        
      }
       else if (setting.a("Password")) {
        if (setting.a()) {
          return a0();
        }
         else {
          o(setting.c());
        }
        
      }
       else if (setting.a("PostToFile")) {
        if (setting.a()) {
          return "";
        }
         else {
          this.PostToFile(setting.f());
        }
        
      }
       else if (setting.a("SignatureAlgorithm")) {
        if (setting.a()) {
          return "" + ann;
        }
         else {
          t(setting.c());
        }
        
      }
       else if (setting.a("Subject")) {
        if (setting.a()) {
          return "" + bc();
        }
         else {
          ab(setting.c());
        }
        
      }
       else if (setting.a("UseCryptoAPI")) {
        return smime.a(setting);
      }
       else if (setting.a("User")) {
        if (setting.a()) {
          return a1();
        }
         else {
          n(setting.c());
        }
        
      }
       else if (setting.a("UserAgent")) {
        if (setting.a()) {
          return co();
        }
         else {
          aw(setting.c());
        }
        
      }
       else {
        return base.fi(setting);
      }
       
      
      return "";
    }
    
    /// <summary>
    /// Wraps the payload and the attachments into one multipart/related body. The payload part
    /// comes first and is named after amy.a(); it defaults to application/octet-stream when amy has
    /// no type. Each part gets a Content-ID "&lt;mime-part-N&gt;" in list order. The resulting
    /// content type is kept in m. The source stream is closed and the builder released whether or
    /// not building succeeds.
    /// </summary>
    private nsoftware.core.j2cs.ipe80h BuildMultipart(nsoftware.core.j2cs.ipe80h data) {
      byte[] content;
      if (data == null) {
        throw new ipe80e5(613, "EDI Data not specified.");
      }
      
      content = null;
      try {
        ipe80in mainPart = new ipe80in(data);
        mainPart.o("attachment; name=\"" + amy.a() + "\"; filename=\"" + amy.a() + "\"");
        if (amy.b() != null && !amy.b().Equals("")) {
          mainPart.h(amy.b());
        }
         else {
          mainPart.h("application/octet-stream");
        }
        
        nsoftware.core.j2cs.ipe80f parts = mimeBuilder.a();
        parts.Clear();
        parts.a(mainPart);
        int index = 0;
        while (index < attachments.c()) {
          ipe80ad attachment = (ipe80ad)attachments.b(index);
          ipe80in part = new ipe80in();
          part.n(attachment.c());
          part.i(attachment.b());
          String contentType = attachment.a();
          if (contentType != null && contentType.Length > 0) {
            part.h(attachment.a());
          }
          
          parts.a(part);
          index++;
        }
        
        index = 0;
        while (index < parts.c()) {
          ipe80in part = (ipe80in)parts.b(index);
          part.f("");
          part.k("<mime-part-" + index + ">");
          if (anz) {
            part.a(2);
          }
           else {
            part.a(4);
          }
          
          index++;
        }
        
        // The boundary and the start part's id and type are read only after af() has built the
        // message.
        mimeBuilder.af();
        m = "multipart/related;  boundary=\"" + mimeBuilder.g() + "\";  start=\"" + mainPart.v() + "\";  type=\"" + mainPart.p() + "\"";
        content = mimeBuilder.z();
      }
      finally {
        try {
          data.fg();
        }
         catch (System.IO.IOException) {
        }
        
        mimeBuilder.i();
      }
      
      // A leading CRLF from the builder is skipped, so the body starts at the first boundary line.
      int offset = 0;
      if (content[0] == 13 && (content[1] == 10)) {
        offset = 2;
      }
      
      return new nsoftware.core.j2cs.ipe80o(content, offset, content.Length - offset);
    }
    
    /// <summary>
    /// Fills template values for writer: AS2To writes h, and MessageId writes anx without angle
    /// brackets, inside braces, so "&lt;abc@d&gt;" gives "{abc@d}". Any other name returns false
    /// and writes nothing.
    /// </summary>
    public virtual Boolean em(nsoftware.core.j2cs.ipe80e writer, String name) {
      if (ipe80ic.c(name, "AS2To")) {
        writer.a(h);
      }
       else if (ipe80ic.c(name, "MessageId")) {
        String messageId = anx;
        int start = 0;
        if (messageId.Length > 0 && (messageId[0] == '<')) {
          start++;
        }
        
        int end = messageId.Length;
        if (end > 0 && (messageId[end - 1] == '>')) {
          end--;
        }
        
        writer.a("{" + ipe80ic.a(messageId, start, end) + "}");
      }
       else {
        return false;
      }
      
      return true;
    }
    
    /// <summary>
    /// Builds the request but does not send it. It checks the required ids, writes the pre-send
    /// InSitu files, picks the data source, builds a multipart body when there are attachments, and
    /// sets the algorithms and message id. It then builds the headers and runs the body either
    /// straight through with a SHA1 MIC or through S/MIME. The results are left in aoc and aob for
    /// av and PostToFile.
    /// </summary>
    public void a7() {
      au((string)null);
      al += "[ --- CAS2Sender --- ]\r\n";
      al += " AS2From = " + anc + "\r\n";
      al += " AS2To = " + h + "\r\n";
      al += " URL: " + cu() + "\r\n";
      // A set log path gives the log writer this instance; otherwise ano.c() is called.
      if (!anp.Equals("")) {
        ano.b(this);
      }
       else {
        ano.c();
      }
      
      if (!am.Equals("")) {
        if (!anc.Equals("")) {
        }
         else {
          throw new ipe80e5(651, "You must set AS2From before posting.");
        }
        
      }
      
      if (!an.Equals("")) {
        if (!h.Equals("")) {
        }
         else {
          throw new ipe80e5(651, "You must set AS2To before posting.");
        }
        
      }
      
      // Upload entries of an active InSitu test are written before sending, with no error text.
      if (aor != null) if (aor.y.b != null) {
        int index = 0;
        while (index < aor.y.b.Count) {
          ipe80x upload = (ipe80x)aor.y.b[index];
          this.a("", (ipe80gr)upload, false);
          index++;
        }
        
      }
      
      // A stream takes precedence, then in-memory bytes, then a file name. If none is set, data
      // stays null and BuildMultipart or the S/MIME step must deal with it.
      nsoftware.core.j2cs.ipe80h data = amy.e();
      if (data == null) {
        if (amy.d() != null && amy.d().Length > 0) {
          data = new nsoftware.core.j2cs.ipe80o(amy.d());
        }
         else if (amy.c() != null && amy.c().Length > 0) {
          try {
            data = new nsoftware.core.j2cs.ipe80i(amy.c());
          }
           catch (System.IO.IOException ex) {
            String message = "Could not open EDI data file: " + ipe80e5.c(ex);
            throw new ipe80e5(ex, 303, message);
          }
          
        }
        
      }
      
      try {
        if (attachments.c() > 0) {
          data = this.BuildMultipart(data);
        }
        
        ChooseSignatureAlgorithm();
        ChooseMicAlgorithms();
        // Clears the body and its length in the base class before new content is built.
        base.b((byte[])null);
        this.a(0L);
        // Sending twice without changing anx would repeat the message id, so a repeated id gets a
        // new local part.
        if (lastMessageId.Equals(anx)) {
          RefreshMessageId();
        }
        
        lastMessageId = anx;
        ApplyStandardHeaders();
        aoc = bq();
        // Encryption needs both a recipient certificate and a non-empty algorithm, and signing
        // needs a signing certificate. Compression is on only for format 1.
        Boolean encrypt = (bp() != null && !aq().Equals(""));
        Boolean sign = (a6() != null);
        Boolean compress = (bl() == 1);
        al += "[AS2Sender] Sign: " + sign + " Encrypt: " + encrypt + " Compress: " + compress + "\r\n";
        if (ano.e()) {
          this.LogOutgoing(sign, encrypt, compress);
        }
        
        // The payload is wrapped so it is copied to the ".dat" log while being read. The finally
        // block below unwraps it again before closing.
        if (af(LogPayload)) {
          nsoftware.core.j2cs.ipe80n payloadLog = new nsoftware.core.j2cs.ipe80n(ano.d() + ".dat");
          try {
            nsoftware.core.j2cs.ipe80m payloadStream = new nsoftware.core.j2cs.ipe80m(payloadLog, false);
            data = new ipe80e9(data, payloadStream);
          }
           catch (System.IO.IOException ex) {
            String message = "Unable to write log file " + payloadLog.d() + ": " + ipe80e5.c(ex);
            throw new ipe80e5(701, message);
          }
          
        }
        
        nsoftware.core.j2cs.ipe80h output = new nsoftware.core.j2cs.ipe80b();
        // The output is wrapped so the request is copied to the ".req" log. It is unwrapped after
        // processing so the in-memory ipe80b can be read.
        if (af(LogRequest)) {
          nsoftware.core.j2cs.ipe80n requestLog = new nsoftware.core.j2cs.ipe80n(ano.d() + ".req");
          try {
            nsoftware.core.j2cs.ipe80m requestStream = new nsoftware.core.j2cs.ipe80m(requestLog, false);
            output = new ipe80bh(output, requestStream);
          }
           catch (System.IO.IOException ex) {
            String message = "Unable to write log file " + requestLog.d() + ": " + ipe80e5.c(ex);
            throw new ipe80e5(701, message);
          }
          
        }
        
        // With no S/MIME step, the data is still hashed with SHA1 while it is copied, so a receipt
        // MIC can be checked. md5Mic is cleared to match.
        if (!sign && !encrypt && !compress) {
          ipe80j9 hashingInput = new ipe80j9(new System.Security.Cryptography.SHA1CryptoServiceProvider(), data);
          if (anz) {
            ipe80ef builder = new ipe80ef(null, ((ipe80ca)this).w);
            ipe80in part = new ipe80in();
            part.a(2);
            part.h(amy.b());
            part.a(hashingInput);
            builder.a().a(part);
            builder.b(output);
            aoc += builder.c();
          }
           else {
            byte[] buffer = new byte[4096];
            int count = 0;
            try {
              while ((count = hashingInput.ff(buffer, 0, buffer.Length)) > 0) {
                output.eu(buffer, 0, count);
              }
              
            }
             catch (System.IO.IOException) {
              throw new ipe80e5(703, "Error processing EDI data.");
            }
            
            // The file name and content type go in headers here, because the raw copy leaves no
            // MIME part to hold them.
            if (!amy.a().Equals("")) {
              aoc += "Content-Disposition: Attachment; filename=\"" + amy.a() + "\"" + ipe80ca.h;
            }
            
            if (m.Equals("")) {
              au(amy.b());
            }
             else {
              au(m);
            }
            
          }
          
          md5Mic = null;
          sha1Mic = ipe80ic.f(hashingInput.b());
        }
         else {
          this.ProcessSMime(data, output, sign, encrypt, compress);
          // The headers smime produced are unfolded before being added to the request headers.
          aoc += e(smime.aa());
        }
        
        if (af(LogRequest)) {
          output = ((ipe80bh)output).a();
        }
        
        aob = ((nsoftware.core.j2cs.ipe80b)output).a();
        try {
          output.fg();
        }
         catch (System.IO.IOException) {
        }
        
      }
      finally {
        if (af(LogPayload) && (data != null) && (data is ipe80e9)) {
          data = ((ipe80e9)data).a();
        }
        
        if (data != null) {
          try {
            data.fg();
          }
           catch (System.IO.IOException) {
          }
          
        }
        
      }
      
      al += "[AS2Sender] Data was successfully processed with S/MIME.\r\n";
    }
    
    /// <summary>
    /// Builds the request and writes it to a file instead of sending it: a Content-Length line and
    /// the header block are set through az, a3("POST") is written, and then the body. The body is
    /// dropped afterwards and failures become 614.
    /// </summary>
    private void PostToFile(String fileName) {
      a7();
      nsoftware.core.j2cs.ipe80m stream = null;
      try {
        az("Content-Length: " + aob.Length + ipe80ca.h + aoc);
        nsoftware.core.j2cs.ipe80n file = new nsoftware.core.j2cs.ipe80n(fileName);
        stream = new nsoftware.core.j2cs.ipe80m(file);
        stream.et(a3("POST"));
        stream.et(aob);
        aob = null;
      }
       catch (Exception ex) {
        throw new ipe80e5(614, ipe80e5.c(ex));
      }
      finally {
        if (stream != null) {
          try {
            stream.fg();
          }
           catch (System.IO.IOException) {
          }
          
        }
        
      }
      
    }
    
    /// <summary>
    /// Sends the message built by a7 and checks the reply as a synchronous receipt. Every failure
    /// goes to dv() instead of propagating. The finally block then logs any error held in t, writes
    /// InSitu failure files if the success path never reached them, and ends with d8().
    /// </summary>
    public void av() {
      a7();
      Boolean inSituHandled = false;
      if (aor != null) {
        aoi = new ipe80ak();
      }
      
      aoj = new ipe80ak();
      try {
        this.b(aob);
        aob = null;
        az(aoc);
        // With an info folder and an asynchronous return URL, the MIC and receipt options are
        // saved under the message id, so a later aw() can check the receipt without this
        // instance's state.
        if (!ay().Equals("") && !bk().Equals("")) {
          nsoftware.core.j2cs.ipe80e info = new nsoftware.core.j2cs.ipe80e();
          info.a("<AsyncMDNVerificationData>\n");
          info.a("<OriginalContentMIC>" + a5() + "</OriginalContentMIC>\n");
          info.a("<OriginalMDNOptions>" + bd() + "</OriginalMDNOptions>\n");
          info.a("</AsyncMDNVerificationData>\n");
          nsoftware.core.j2cs.ipe80n infoFile = new nsoftware.core.j2cs.ipe80n(ay(), at());
          byte[] infoBytes = ipe80ic.d(info.b());
          nsoftware.core.j2cs.ipe80m stream = null;
          try {
            stream = new nsoftware.core.j2cs.ipe80m(infoFile);
            stream.eu(infoBytes, 0, infoBytes.Length);
          }
           catch (System.IO.IOException ex) {
            throw new ipe80e5(ex, 614, ipe80e5.c(ex));
          }
          finally {
            try {
              if (stream != null) {
                stream.fg();
              }
              
            }
             catch (System.IO.IOException) {
            }
            
          }
          
        }
        
        ap(cu());
        if (af(LogStatus)) {
          ano.a(".log", "\r\nTransmission was successful.\r\n");
        }
        
        // Once posting succeeds, the InSitu upload files are written here, and the flag stops the
        // finally block from writing them again as failures.
        if (aor != null) {
          inSituHandled = true;
          this.a("", aor.y.a, false);
          if (aor.y.c != null) {
            this.a("", (ipe80gr)aor.y.c, false);
          }
          
        }
        
        // The reply headers and body are treated as a synchronous receipt; VerifyReceipt decides
        // whether one was expected.
        n = new ipe80kj(ca(), b1());
        this.VerifyReceiptCore(false);
        if (!ano.e()) {
          this.LogVerified();
        }
        
      }
       catch (Exception ex) {
        dv(new ipe80e5(ex));
      }
      finally {
        if (((ipe80ca)this).t != null) {
          String errorText = ((ipe80ca)this).t.a();
          al += "[AS2Sender] ERROR: " + errorText + "\r\n";
          if (!ano.e()) {
            if (af(LogStatus)) {
              ano.a(".log", "\r\n\r\nFAILURE: " + errorText);
            }
            
            if (af(LogErrors)) {
              ano.a(".err", "FAILURE: " + errorText);
            }
            
          }
          
          if (!(aor == null || inSituHandled)) {
            if (aor.y.b != null) {
              int index = 0;
              while (index < aor.y.b.Count) {
                ipe80x upload = (ipe80x)aor.y.b[index];
                this.a(errorText, (ipe80gr)upload, false);
                index++;
              }
              
            }
            
            if (aor.y.c != null) {
              this.a(errorText, (ipe80gr)aor.y.c, false);
            }
            
            this.a(errorText, aor.ac, false);
            al += "[AS2Sender, InSitu] Results of moving file: " + aos.a(aor);
          }
          
        }
        
        d8();
      }
      
    }
    
    /// <summary>
    /// Sets the InSitu test directly, without the lookup in FindInSituTest.
    /// </summary>
    public void a(ipe80n test) {
      aor = test;
    }
    
    public void a(ipe80ht info) {
      aos = info;
    }
    
    /// <summary>
    /// Writes one InSitu file. The name is aos.b() plus the entry name, "_send" when both ids are
    /// equal and non-empty, and then ".uld" for uploads, ".sts" on receipt steps, or
    /// "_P.sts"/"_N.sts" for success or failure. Entries of kind ipe80g1.b are written only on
    /// failure. Upload content is the captured wire bytes for kind ipe80g1.d, else the payload;
    /// receipt content is the captured reply or the MDN. Other entries hold the error text.
    /// </summary>
    protected void a(String errorText, ipe80gr entry, Boolean receiptStep) {
      String fileName = aos.b();
      byte[] content;
      if (entry.a == ipe80g1.b) {
        if (errorText.Equals("")) {
          return;
        }
        
      }
      
      fileName += entry.b;
      if (anc.Equals(h) && !anc.Equals("")) {
        fileName += "_send";
      }
      
      if ((entry is ipe80x)) {
        fileName += ".uld";
      }
       else if (receiptStep) {
        fileName += ".sts";
      }
       else {
        fileName += errorText.Equals("") ? "_P.sts" : "_N.sts";
      }
      
      if ((entry is ipe80x) && !receiptStep) {
        if (((ipe80x)entry).a == ipe80g1.d) {
          content = aoi.f();
        }
         else if (aor.v.Count > 1) {
          try {
            ipe80x upload = (ipe80x)entry;
            int payloadIndex = upload.b - 1;
            String payloadName = (String)aor.v[payloadIndex];
            System.IO.FileStream stream = new System.IO.FileStream(System.IO.Path.Combine(aoq, payloadName), System.IO.FileMode.Open, System.IO.FileAccess.Read);
            content = new byte[stream.Length];
            stream.Read(content, 0, (int)stream.Length);
            stream.Close();
          }
           catch {
            content = null;
          }
          
        }
         else if (amy.d() != null && amy.d().Length > 0) {
          content = amy.d();
        }
         else if (amy.c() != null) {
          System.IO.FileStream stream = new System.IO.FileStream(amy.c(), System.IO.FileMode.Open, System.IO.FileAccess.Read);
          content = new byte[stream.Length];
          stream.Read(content, 0, (int)stream.Length);
          stream.Close();
        }
         else {
          content = null;
        }
        
      }
       else if ((entry is ipe80x) && receiptStep && !verifyingAsync) {
        if (((ipe80x)entry).a == ipe80g1.d) {
          content = aoj.f();
        }
         else {
          content = ipe80ic.d(n.e());
        }
        
      }
       else if ((entry is ipe80x) && receiptStep && verifyingAsync) {
        // An asynchronous receipt has no captured reply, so the file is rebuilt from the MDN
        // headers (for kind ipe80g1.d only) and its body.
        ipe80ak receipt = new ipe80ak();
        if (((ipe80x)entry).a == ipe80g1.d) {
          receipt.e(ipe80ic.d(n.c() + "\r\n"));
        }
        
        receipt.e(n.b());
        content = receipt.f();
      }
       else {
        content = ipe80ic.d(errorText);
      }
      
      if (content != null) {
        System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
        stream.Write(content, 0, content.Length);
        stream.Close();
      }
      
    }
    
    /// <summary>
    /// Tokens matched as substrings against logOptions by af(); "all" enables every one.
    /// </summary>
    private static String LogAll = "all";
    private static String LogStatus = "status";
    private static String LogErrors = "errors";
    private static String LogRequest = "request";
    private static String LogPayload = "payload";
    private static String LogMdn = "mdn";
    private static String MultipleAttachments = "multiple-attachments";
  
  }
}
