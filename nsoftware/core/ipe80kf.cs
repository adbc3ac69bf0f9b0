/*
 * Wraps a PGP provider loaded by reflection and uses it to encrypt, sign, decrypt and verify a
 * message held as a header string plus a body byte array. a(path) must run first: it loads the
 * assembly, finds the provider type by name and creates an instance, and the later provider calls
 * go through InvokeMember on that instance. Encrypting and signing wrap the result in a multipart
 * MIME message and replace both data and headers with it. Decrypting and verifying parse such a
 * message and put the inner content back into those fields. Provider failures are unwrapped from
 * TargetInvocationException and rethrown as ipe80e5 with code 665.
 */
using System;
using nsoftware.core;
using nsoftware.core.j2cs;
using System.Reflection;

namespace nsoftware.core {
    internal class ipe80kf : ipe80ca {
        private string providerPath = "";
        private string providerTypeName = "IPWorksGISBPGPProvider";
        private Type providerType = null;
        private Object provider = null;
        private byte[] data = new byte[0];
        private string headers = "";
        private string micAlgorithm = "pgp-sha1";
        public ipe80kf(Object owner) : base(owner){
            this.providerPath = "";
        }

        public byte[] q() {
            return this.data;
        }

        public void a(byte[] value) {
            this.data = value;
        }

        public string b() {
            return this.headers;
        }

        public void b(string value) {
            this.headers = value;
        }

        public void a(string path) {
            try {
                this.providerPath = path;
                Assembly assembly = Assembly.LoadFrom(path);
                // If GetType finds no type, providerType is null and the next InvokeMember call
                // throws, which lands in the same catch and becomes the load error.
                this.providerType = assembly.GetType(this.providerTypeName);
                this.provider = providerType.InvokeMember("",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.CreateInstance,null,null,null);
            }
            catch (System.Exception ex) {
                // Reflection wraps exceptions thrown inside the provider in
                // TargetInvocationException. The loop strips every layer so that ipe80e5 carries
                // the provider's own exception.
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                throw new ipe80e5(ex,665,"Unable to load the PGP Provider");
            }
        }

        public string a() {
            return this.providerPath;
        }

        public void a(string name, string value) {
            try {
                Object[] args = new Object[2];
                args[0] = name;
                args[1] = value;
                this.providerType.InvokeMember("SetParam",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,null,this.provider,args);
            }
            catch (System.Exception ex) {
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                string message = "Could not invoke the method SetParam of the PGP provider:" + ipe80e5.c(ex);
                throw new ipe80e5(ex,665,message);
            }
        }

        /// <summary>
        /// Splits data into headers and body at the first ipe80ca.n match. For a match at 20, index
        /// is 24, headers come from buffer.b(0, 22) and data keeps the bytes from 24 on. With no
        /// match, index stays 0, headers keep their old value and all of data becomes the body.
        /// </summary>
        protected internal void g() {
            ipe80ak buffer = new ipe80ak();
            buffer.a(this.data);
            int index = buffer.d(ipe80ca.n);
            index = index == -1 ? 0 : index + 4;
            if (index >= 2) {
                this.headers = ipe80ic.a(buffer.b(0,index - 2));
            }
            this.data = buffer.d(index);
        }

        public void o() {
            this.data = new byte[0];
            this.headers = "";
        }

        public void i() {
            // The whole message, headers then ipe80ca.m then body, is what gets encrypted, so the
            // headers travel inside the ciphertext and k splits them back out through g.
            byte[] plain = new ipe80ak().e(ipe80ic.c(this.headers)).e(ipe80ca.m).e(this.data).f();
            byte[] encrypted = null;
            try {
                Object[] args = new Object[1];
                args[0] = plain;
                encrypted = (byte[])this.providerType.InvokeMember("Encrypt",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,null,this.provider,args);
            }
            catch (System.Exception ex) {
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                string message = "Failure to encrypt message: " + ipe80e5.c(ex);
                throw new ipe80e5(ex,665,message);
            }
            ipe80ef mime = new ipe80ef(null,this);
            // Part 0 carries the version text and part 1 the ciphertext. k reads the ciphertext
            // back from part 1.
            mime.a().a(new ipe80in("Content-Type: application/pgp-encrypted",0,ipe80ic.d("Version: 1\r\n")));
            mime.a().a(new ipe80in("Content-Type: application/octet-stream",0,encrypted));
            mime.e("multipart/encrypted");
            mime.d("protocol=\"application/pgp-encrypted\"; boundary=" + mime.g());
            mime.af();
            this.data = mime.z();
            this.headers = mime.b();
        }

        public void e() {
            byte[] signature = null;
            try {
                Object[] args = new Object[1];
                // Only the body is passed to Sign, so the headers go into the first part unsigned.
                // c verifies against that part's content alone.
                args[0] = this.data;
                signature = (byte[])this.providerType.InvokeMember("Sign",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,null,this.provider,args);
            }
            catch (System.Exception ex) {
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                string message = "Unable to compute signature: " + ipe80e5.c(ex);
                throw new ipe80e5(ex,665,message);
            }
            ipe80ef mime = new ipe80ef(null,this);
            mime.a().a(new ipe80in(this.headers,0,this.data));
            mime.a().a(new ipe80in("Content-Type: application/pgp-signature",0,signature));
            mime.e("multipart/signed");
            // micalg comes from micAlgorithm, which is fixed at pgp-sha1 in this class.
            mime.d("protocol=\"application/pgp-signature\"; micalg=" + this.micAlgorithm + "; boundary=" + mime.g());
            mime.af();
            this.data = mime.z();
            this.headers = mime.b();
        }

        public void k() {
            ipe80ef mime = new ipe80ef(null,this);
            // The content-type check ignores case and sits outside the try, so this error keeps
            // code 0 rather than being rewrapped with 665.
            if (!(this.headers.ToLower().IndexOf("application/pgp-encrypted") > -1)) {
                throw new ipe80e5(0,"Data is not PGP encrypted data.");
            }
            mime.f(this.headers);
            mime.a(this.data);
            mime.q();
            // Index 1 is the second part, the octet-stream part that i writes the ciphertext into.
            byte[] encrypted = mime.f(1).t();
            byte[] decrypted = null;
            try {
                Object[] args = new Object[1];
                args[0] = encrypted;
                decrypted = (byte[])this.providerType.InvokeMember("Decrypt",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,null,this.provider,args);
            }
            catch (System.Exception ex) {
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                throw new ipe80e5(ex,665,"Unable to decrypt: " + ipe80e5.c(ex));
            }
            this.data = decrypted;
            // g splits any inner header block off the decrypted bytes into headers.
            this.g();
        }

        public bool c() {
            bool verified;
            try {
                verified = false;
                ipe80ef mime = new ipe80ef(null,this);
                if (!(this.headers.ToLower().IndexOf("application/pgp-signature") > -1)) {
                    // Both format checks throw inside the try, so they reach the catch below and
                    // come out as code 665 with the verify prefix.
                    throw new ipe80e5(0,"Data is not PGP signed data.");
                }
                mime.f(this.headers);
                mime.a(this.data);
                mime.q();
                // data and headers are overwritten with the first part before the signature is
                // checked. They hold the signed content even when verification returns false or
                // throws afterwards.
                this.data = mime.f(0).t();
                this.headers = mime.f(0).w();
                byte[] signature = mime.f(1).t();
                string signatureHeaders = mime.f(1).p();
                if (!(signatureHeaders.ToLower().IndexOf("application/pgp-signature") > -1)) {
                    throw new ipe80e5(0,"Unable to find PGP signature.");
                }
                Object[] args = new Object[2];
                args[0] = signature;
                args[1] = this.data;
                // The provider receives the signature first and the signed body second, and its
                // bool result is returned as is.
                verified = (bool)providerType.InvokeMember("VerifySignature",System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,null,this.provider,args);
                return verified;
            }
            catch (System.Exception ex) {
                while (ex is System.Reflection.TargetInvocationException) {
                    ex = ex.InnerException;
                }
                string message = "Unable to verify signature: " + ipe80e5.c(ex);
                throw new ipe80e5(ex,665,message);
            }
        }
    }
}
