/*
 * Implements PKCS#1 v1.5-style RSA block padding and unpadding around a big-integer modular
 * exponentiation, and wraps a stream so that each chunk read is also handed to a processor object.
 * It also provides a facade that forwards every call to a swappable provider (ipe80au or ipe80kn)
 * and a BER-style tag/length reader. In the facade, named settings passed to fi can replace the
 * provider, so later calls go to the new object. The reader keeps a lookahead buffer of bytes
 * already pulled from the stream. Peeks and child readers share that buffer, so unread bytes are
 * not lost when control moves between parent and child.
 */
using System;


using nsoftware.core.j2cs;


namespace nsoftware.core {
    /// <summary>
    /// RSA helpers working on unsigned big-endian byte arrays; both public overloads convert them
    /// to positive ipe80db values and delegate to the private ones.
    /// </summary>
    internal class ipe80a1 {

        public static byte[] a(byte[] data, byte[] modulus, byte[] exponent) {
            return a(data, new ipe80db(1, modulus), new ipe80db(1, exponent));
        }
        /// <summary>
        /// Raises data to exponent mod modulus, then strips type 1 or 2 padding: a type byte, at
        /// least eight nonzero padding bytes, a zero delimiter, then the payload.
        /// </summary>
        static byte[] a(byte[] data, ipe80db modulus, ipe80db exponent) {
            // Byte length of the modulus, rounded up from its bit count; a 2048-bit modulus gives
            // (2048 + 7) / 8 = 256.
            int blockLength = (modulus.j() + 7) / 8;
            ipe80db input = new ipe80db(1, data);
            // The input must be strictly below the modulus; only a comparison result of -1 lets
            // processing continue.
            if (input.b(modulus) != -1) {
                throw new ipe80e5(220, "RSA Error: Encrypted data is greater than modulus.");
            }
            ipe80db output = input.b(exponent, modulus);
            byte[] block = output.l();
            // A padded block starts with a zero byte, so a correctly sized result converts to
            // blockLength - 1 bytes with the type byte first; any other length skips unpadding.
            if (block.Length != blockLength - 1) {
                // An off-size result longer than blockLength - 11 is rejected, since it cannot
                // hold the 11-byte minimum overhead; a first byte above 2 points to a key mismatch
                // instead.
                if (block.Length > blockLength - 11) {
                    string message = "RSA Error: Inadequate amount of padding in encrypted message.";
                    if (block[0] > 2) {
                        message = "RSA Error: cipher text may not have been created using the public key corresponding to the specified private key data.";
                    }
                    throw new ipe80e5(220, message);
                }
                // Short off-size results are returned as they are, with no padding removed.
                return block;
            }
            // Only type bytes 0, 1 or 2 are accepted.
            if (block[0] > 2) {
                throw new ipe80e5(220, "RSA Error: Incorrect encryption-block formatting.");
            }
            int index = 1;
            // Scans for the first zero byte after the type byte; it separates padding from
            // payload.
            while (index < block.Length && block[index] != 0) {
                index++;
            }
            // Padding occupies indices 1 to index - 1, so index < 9 means fewer than eight padding
            // bytes.
            if (index < 9) {
                throw new ipe80e5(220, "RSA Error: Inadequate amount of padding in encrypted message.");
            }
            if (index == block.Length) {
                throw new ipe80e5(220, "RSA Error: No delimiter between padding and encrypted data found.");
            }
            // Payload is everything after the delimiter; with a 255-byte block and the delimiter
            // at index 200, it is 54 bytes.
            byte[] payload = new byte[block.Length - index - 1];
            ipe80j.a(block, index + 1, payload, 0, payload.Length);
            return payload;
        }
        public static byte[] a(byte[] data, byte[] modulus, byte[] exponent, bool signaturePadding) {
            return a(data, new ipe80db(1, modulus), new ipe80db(1, exponent), signaturePadding);
        }
        /// <summary>
        /// Builds 00, type, padding, 00, data to exactly the modulus size and exponentiates it;
        /// type 1 with 0xFF fill when signaturePadding is set, otherwise type 2 with random fill.
        /// </summary>
        static byte[] a(byte[] data, ipe80db modulus, ipe80db exponent, bool signaturePadding) {
            int blockLength = (modulus.j() + 7) / 8;
            // Three bytes go to the leading zero, the type byte and the delimiter; a 128-byte
            // modulus with 20 bytes of data gives 105 padding bytes, and fewer than 8 is refused.
            int padLength = blockLength - 3 - data.Length;
            if (padLength < 8) {
                throw new ipe80e5(220, "Cannot apply RSA encryption: data is too long.");
            }
            byte[] block = new byte[blockLength];
            block[0] = 0;
            if (signaturePadding) {
                block[1] = 1;
                for (var i = 0; i < padLength; i++) {
                    block[2 + i] = 255;
                }
            }
            else {
                block[1] = 2;
                ipe80bx random = new ipe80bx();
                for (var i = 0; i < padLength; i++) {
                    // One is added to each random value; padding must hold no zero byte, because
                    // the unpadding side stops at the first zero.
                    block[2 + i] = (byte)(random.a(255) + 1);
                }
            }
            // Delimiter, then data at 3 + padLength, which ends exactly at blockLength.
            block[2 + padLength] = 0;
            ipe80j.a(data, 0, block, 3 + padLength, data.Length);
            ipe80db input = new ipe80db(1, block);
            ipe80db output = input.b(exponent, modulus);
            byte[] result = output.l();
            // Normalises the result to blockLength bytes: a leading zero on a one-byte-longer
            // array is dropped, and shorter arrays are left-padded with zeros.
            if (result.Length == blockLength + 1) {
                if (result[0] == 0) {
                    byte[] trimmed = new byte[result.Length - 1];
                    ipe80j.a(result, 1, trimmed, 0, trimmed.Length);
                    result = trimmed;
                }
            }
            else if (result.Length < blockLength) {
                byte[] padded = new byte[blockLength];
                for (var i = 0; i < blockLength - result.Length; i++) {
                    padded[i] = 0;
                }
                ipe80j.a(result, 0, padded, blockLength - result.Length, result.Length);
                result = padded;
            }
            else if (result.Length > blockLength) {
                throw new ipe80e5(220, "Length mismatch!");
            }
            return result;
        }
    }
    /// <summary>
    /// Read-through stream: reads come from the inner stream a, and every byte read is also passed
    /// to processor b when one is set.
    /// </summary>
    internal class ipe80bm : ipe80h {
        internal ipe80h a = null;
        internal ipe80by b = null;

        internal ipe80bm(ipe80h inner, ipe80by processor) {
            a = inner;
            b = processor;
        }
        /// <summary>
        /// Only the bytes actually read are passed on, first to b.b and then to b.a; a zero or
        /// negative count skips the processor.
        /// </summary>
        public override int ff(byte[] buffer, int offset, int count) {
            int read = a.ff(buffer, offset, count);
            if (b != null && read > 0) {
                b.b(buffer, offset, read);
                b.a(buffer, offset, read);
            }
            return read;
        }
        /// <summary>
        /// Single-byte read that returns -1 when the inner stream yields nothing, else the byte as
        /// 0 to 255, after passing it to b.d and then b.c.
        /// </summary>
        public override int fd() {
            byte[] single = new byte[1];
            int read = a.fe(single);
            if (read < 1) {
                return -1;
            }
            if (b != null) {
                b.d(single);
                b.c(single);
            }
            return single[0];
        }
    }
    /// <summary>
    /// Facade whose members forward to provider; it relays events to the owner when the owner
    /// implements ipe80ff.
    /// </summary>
    internal class ipe80ia : ipe80ca, ipe80ff {
        ipe80b3 provider;
        ipe80ff listener = null;
        Object settings = null;
        
        /// <summary>
        /// Starts with the ipe80au provider; listener stays null unless owner implements ipe80ff.
        /// </summary>
        public ipe80ia(Object owner, Object config) : base(config) {
            if (owner is ipe80ff) {
                listener = (ipe80ff)owner;
            }
            settings = config;
            provider = new ipe80au(owner, config);
        }
        public void b(ipe80jr value) {
            provider.fw(value);
        }
        public ipe80jr b() {
            return provider.fx();
        }
        public void a(ipe80jr value) {
            provider.fy(value);
        }
        public ipe80jr ah() {
            return provider.fz();
        }
        public void i(bool value) {
            provider.a(value);
        }
        public void g(bool value) {
            provider.b(value);
        }
        public void b(string value) {
            provider.c(value);
        }
        public string a() {
            return provider.d();
        }
        public byte[] c() {
            return provider.f();
        }
        /// <summary>
        /// The array goes through ipe80ic.h before it reaches the provider.
        /// </summary>
        public void a(byte[] value) {
            value = ipe80ic.h(value);
            provider.g(value); 
        }
        public ipe80f i() {
            return provider.j();
        }
        /// <summary>
        /// Renders the provider's header list as text; a header with name "Content-Type" and value
        /// "text/plain" becomes "Content-Type: text/plain\r\n", and an empty name gives just "
        /// text/plain\r\n".
        /// </summary>
        public string aa() {
            ipe80f headers = provider.j();
            string text = "";
            for (var i = 0; i < headers.c(); i++) {
                if (((ipe80cf)headers.b(i)).b().Length > 0) {
                    text = text + ((ipe80cf)headers.b(i)).b() + ":";
                }
                text = text + " " + ((ipe80cf)headers.b(i)).a() + "\r\n";
            }
            return text;
        }
        public void a(ipe80f value) {
            provider.k(value);
        }
        /// <summary>
        /// The string is applied to the header collection the provider currently holds.
        /// </summary>
        public void a(string value) {
            ipe80jm.d(provider.j(), value);
        }
        public ipe80f q() {
            return provider.l();
        }
        public string o() {
            return provider.p();
        }
        public void d(string value) {
            provider.q(value);
        }
        public void a(ipe80h stream) {
            provider.fu(stream);
        }
        public void b(ipe80h stream) {
            provider.fv(stream);
        }
        public void ag() {
            provider.r();
        }
        public void g() {
            provider.s();
        }
        public void ad() {
            provider.t();
        }
        public void a(bool first, bool second) {
            provider.fs(first, second);
        }
        public void a(bool first, bool second, bool third, bool fourth, bool fifth) {
            provider.ft(first, second, third, fourth, fifth);
        }
        public string e() {
            return provider.af();
        }
        public string ae() {
            return provider.ag();
        }
        public string af() {
            return provider.ah();
        }
        public string a(ipe80gz setting) {
            return fi(setting);
        }
        /// <summary>
        /// Each named setting applies setting.d() or setting.c() when setting.a() is false, and
        /// otherwise returns the current value as text; unknown names go to the base class.
        /// </summary>
        protected internal override string fi(ipe80gz setting) {
            if (setting.a("UseCryptoAPI")) {
                if (!setting.a()) {
                    bool useCryptoApi = setting.d();
                    // Builds a new provider on each set, replacing the current one; values given
                    // earlier through this class's setters are not passed on here.
                    if (useCryptoApi) {
                        provider = new ipe80kn(listener, settings);
                    }
                    else {
                        provider = new ipe80au(listener, settings);
                    }
                    return "";
                }
                else {
                    // Reports "True" when the provider is anything other than ipe80au.
                    return "" + !(provider is ipe80au);
                }
            }
            else if (setting.a("CSP")) {
                if (!setting.a()) {
                    // CSP applies only to the ipe80kn provider; the check comes before the cast so
                    // the call fails with code 204 instead of a cast error.
                    if (provider is ipe80au) {
                        throw new ipe80e5(204, "Setting the CSP is not configurable when not using the Crypto API.");
                    }
                    ((ipe80kn)provider).a(setting.c());
                    return "";
                }
                else {
                    if (provider is ipe80au) {
                        throw new ipe80e5(204, "Getting the CSP is not available when not using the Crypto API.");
                    }
                    return ((ipe80kn)provider).a();
                }
            }
            else if (setting.a("GenerateSignatureTimestamp")) {
                // Timestamp generation exists only on ipe80au, so the check guards the cast below.
                if (provider is ipe80kn) {
                    throw new ipe80e5(204, "Generating timestamps is not configurable when using the Crypto API.");
                }
                ipe80au builtIn = (ipe80au)provider;
                if (!setting.a()) {
                    builtIn.f(setting.d());
                    return "";
                }
                else {
                    return "" + builtIn.e();
                }
            }
            else if (setting.a("IncludeHeaders")) {
                if (!setting.a()) {
                    provider.i(setting.d());
                    return "";
                }
                else {
                    return "" + provider.h();
                }
            }
            else if (setting.a("UseOldCore")) {
                if (!setting.a()) {
                    provider.o(setting.d());
                    return "";
                }
                else {
                    return "" + provider.n();
                }
            }
            return base.fi(setting);
        }
        public void f(bool value) {
            provider.z(value);
        }
        public void h(bool value) {
            provider.aa(value);
        }
        public byte[] k() {
            return provider.ab();
        }
        public byte[] z() {
            return provider.ac();
        }
        public void c(bool value) {
            provider.ad(value);
        }
        public void d(bool value) {
            provider.ae(value);
        }
        /// <summary>
        /// Events are dropped when no listener was found at construction.
        /// </summary>
        public override void eg(int code, string message) {
            if (listener != null) listener.eg(code, message);
        }
    }
    /// <summary>
    /// BER-style reader over a stream or byte array, adding a lookahead buffer that peeks and child
    /// readers share.
    /// </summary>
    internal class ipe80is : ipe80ig {
        /// <summary>
        /// Bytes already taken from the stream but not yet consumed; reads draw from here before
        /// touching the stream.
        /// </summary>
        ipe80ak  buffered = new ipe80ak();

        internal ipe80is(ipe80h input, ipe80h output) : base(input, output) {}
        internal ipe80is(byte[] data, int tag, ipe80ig parent) : base(data, tag, parent) { }
        internal ipe80is(ipe80h input, ipe80h output, int tag, ipe80ig parent) : base(input, output, tag, parent) { }
        /// <summary>
        /// Next byte from the buffer or the stream, without advancing kg; any failure, including
        /// end of stream, surfaces wrapped in ipe80e5.
        /// </summary>
        protected internal override int en() {
            if (buffered.b() > 0) {
                int value = buffered.c(0);
                buffered = buffered.a(0, 1);
                return value;
            }
            try {
                int read = kr.fd();
                if (read == -1) {
                    throw new ipe80e5(447, "No more data.");
                }
                return read; 
            }
            catch (Exception ex) {
                throw new ipe80e5(ex);
            }
        }
        /// <summary>
        /// Pending lookahead bytes, passed through ipe80ic.h.
        /// </summary>
        internal byte[] b() {
            return ipe80ic.h(buffered.f());
        }
        /// <summary>
        /// Consumes one byte and counts it in kg, which is incremented before the read even if that
        /// read then fails; a missing stream or an I/O error becomes code 447.
        /// </summary>
        internal byte a() {
            if (kr != null) {
                try {
                    kg++; 
                    if (buffered.b() > 0) {
                        byte value = buffered.c(0);
                        buffered = buffered.a(0, 1);
                        return value;
                    }
                    int read = kr.fd();
                    if (read == -1) {
                        throw new ipe80e5(447, "No more data.");
                    }
                    return (byte)(read & 0xff);
                }
                catch (System.IO.IOException) {
                    throw new ipe80e5(447, "No more data.");
                }
            }
            throw new ipe80e5(447, "No more data.");
        }
        /// <summary>
        /// Reads a tag byte and its length bytes, stores the tag in kj, and returns the raw header
        /// bytes.
        /// </summary>
        internal byte[] c() {
            byte tag = a();
            kj = tag & 0xff;
            // Low five bits all set is the BER high-tag-number form, which is refused.
            if ((kj & 0x1f) == 0x1f) {
                throw new ipe80e5(305, "Unsupported version.");
            }
            byte[] length = d();
            return new ipe80ak().a(tag).e(length).f();
        }
        /// <summary>
        /// Decodes a length into kk and sets the flags kn and kl, returning the raw length bytes.
        /// </summary>
        internal byte[] d() {
            byte first = a();
            int length = first & 0xff;
            // kn is set when the tag and the first length byte are zero apart from bit 0x20, as
            // with a 00 00 end-of-contents pair; no further length is read then.
            kn = ((kj & ~0x20) == 0 && (length & ~0x20) == 0);
            ipe80ak bytes = new ipe80ak().a(first);
            if (kn) return bytes.f();
            // Long form: the low seven bits count the length bytes that follow, so 0x82 0x01 0x00
            // gives kk = 256, and 0x80 marks indefinite length (kl).
            if ((length & 0x80) > 0) {
                length = (byte)(length & ~0x80);
                kl = (length == 0);
                if (kl) return bytes.f();
                // At most four length bytes are accepted, keeping kk within an int.
                if (length > 4) {
                    throw new ipe80e5(446, "Error decoding.");
                }
                kk = 0;
                for (var i = 0; i < length; i++)
                {
                    byte next = a();
                    bytes.a(next);
                    kk = (kk << 8) | (next & 0xff);
                }
            }
            else {
                // Short form: the byte is the length itself, 0 to 127.
                kl = false;
                kk = length;
            }
            return bytes.f();
        }
        /// <summary>
        /// Finishes an element: when i() and km hold, two more bytes are counted and read.
        /// Otherwise s() must hold.
        /// </summary>
        protected internal override void eo() {
            if (i()) {
                if (km) { 
                    kg += 2;
                    if (kr != null) {
                        try {
                            en();
                            en();
                        }
                        catch (Exception e) {
                            throw new ipe80e5(e);
                        }
                    }
                }
            }
            else if (!s()) {
                throw new ipe80e5(446, "Error decoding.");
            }
            // Hands the position and any unread lookahead back to the parent so it resumes after
            // this element.
            if (kq != null) {
                kq.kg = kg;
                ((ipe80is)kq).buffered.e(buffered.f());
            }
        }
        /// <summary>
        /// Peeks whether another element follows by reading its header and then undoing the
        /// position change.
        /// </summary>
        protected internal override bool ep() {
            int savedPosition = kg;
            int savedLength = kk;
            int savedTag = kj;
            bool result;
            try {
                // Header bytes are appended to the buffer so the next real read sees them again.
                buffered.e(c());
                if (kn) {
                    result = false;
                }
                else if (km) {
                    result = true;
                }
                else {
                    // With a definite length, the element must end before the limit ki; with kg at
                    // 10 after the header, kk 4 and ki 20, 13 < 20 is true.
                    result = (kg + kk - 1 < ki);
                }
            }
            catch (ipe80e5 ex) {
                // Code 447 means the data ran out, which counts as no further element.
                if (ex.b() == 447) {
                    result = false;
                }
                else {
                    throw ex;
                }
            }
            
            // kg counted the header bytes as consumed; restoring it together with kk and kj makes
            // the peek leave the reader's state as it was.
            kg = savedPosition;
            kk = savedLength;
            kj = savedTag;
            return result;
        }
        /// <summary>
        /// Looks at the next byte without consuming it; a byte fetched from the stream is kept in
        /// the buffer for the next read.
        /// </summary>
        protected internal override int eq() {
            if (kr != null) {
                try {
                    if (buffered.b() > 0) {
                        return buffered.c(0) & 0xff;
                    }
                    int read = kr.fd();
                    if (read == -1) {
                        throw new ipe80e5(447, "No more data.");
                    }
                    buffered.e(read);
                    return read & 0xff; 
                }
                catch (Exception) {
                    throw new ipe80e5(447, "No more data.");
                }
            }
            throw new ipe80e5(447, "No more data.");
        }
        /// <summary>
        /// Opens a reader for the contents of the current element, positioned at kg.
        /// </summary>
        protected internal override ipe80ig er() {
            q();
            ipe80is child = null;
            if (kr == null) {
                try {
                    // Without a stream, the child is built from the byte data kf and the current
                    // tag.
                    child = new ipe80is(kf, kj, (ipe80ig)this);
                }
                catch (Exception ex) {
                    throw new ipe80e5(ex);
                }
            }
            else {
                try {
                    // A stream-based child shares the streams and starts with a copy of the
                    // lookahead, so bytes peeked here are not lost.
                    child = new ipe80is(kr, ks, kj, (ipe80ig)this);
                    child.buffered = new ipe80ak().e(buffered.f());
                }
                catch (Exception ex) {
                    throw new ipe80e5(ex);
                }
            }
            child.kg = kg;
            // A definite length bounds the child at kg + kk, for example 10 + 5 = 15; an
            // indefinite length leaves ki as set by the constructor.
            if (!kl) child.ki = kg + kk;
            return child;
        }
    }
}    
