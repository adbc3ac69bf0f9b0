/*
 * Growable byte buffer with a backing array atm, a logical length d and a write position e. Each
 * write goes through c(count), which enlarges atm when needed, then copies at e and moves e
 * forward, raising d if e passes it. A buffer built around an existing array is fixed-size, so c
 * does nothing for it. The static random generator is shared by all instances and stays null if
 * creating it throws.
 */
using System;
using nsoftware.core;
using nsoftware.core.j2cs;
using System.Security.Cryptography;

namespace nsoftware.core {
    internal class ipe80ho {
        protected internal static System.Security.Cryptography.RandomNumberGenerator atk;
        static ipe80ho() {
            atk = null;
            try {
                atk = System.Security.Cryptography.RandomNumberGenerator.Create();
            } catch(System.Exception) {
            }
        }

        private bool growable = true;
        protected internal byte[] atm = ipe80ca.c;
        protected internal int d = 0;
        protected internal int e = 0;

        internal ipe80ho() {
        }

        internal ipe80ho(byte[] data) {
            growable = false;
            this.b(data);
        }

        internal void a() {
            this.e = 0;
            this.d = 0;
            this.atm = ipe80ca.c;
        }

        public void b(byte[] data) {
            this.atm = data;
            this.d = data.Length;
        }

        public int b() {
            return this.d;
        }

        /// <summary>
        /// Hands back atm itself when it holds exactly d bytes, and otherwise the result of
        /// ipe80ic.h over its first d bytes.
        /// </summary>
        public byte[] c() {
            if (this.d == this.atm.Length) {
                return this.atm;
            }
            else {
                return ipe80ic.h(this.atm, 0, d);
            }
        }

        public void a(int length) {
            int total = length + 4;
            byte[] header;
            // Four-byte record header: 0x10, then length plus 4 as a 24-bit big-endian number, so
            // any bits above 24 are dropped. For length 252, total 256 gives 0x10 0x00 0x01 0x00.
            header = new byte[] { (byte)0x10, (byte)((total & 0xff0000) >> 16), (byte)((total & 0xff00) >> 8), (byte)(total & 0xff) };
            this.a(header);
        }

        protected internal void c(int count) {
            if (!this.growable) {
                return;
            }
            // Growth is sized from d. With d 10, count 8 and a 16-byte array, missing is 2 and the
            // array becomes 18 bytes with the first 10 kept.
            int missing = this.d + count - this.atm.Length;
            if (missing > 0) {
                byte[] grown = new byte[this.atm.Length + missing];
                ipe80j.a(this.atm, 0, grown, 0, this.d);
                this.atm = grown;
            }
        }

        public void a(byte[] data) {
            a(data, 0, data.Length);
        }

        public void a(byte[] data, int offset, int count) {
            this.c(count);
            ipe80j.a(data, offset, this.atm, this.e, count);
            this.e = this.e + count;
            this.d = Math.Max(this.d, this.e);
        }

        public void a(string text) {
            byte[] bytes = ipe80ic.d(text);
            this.c(bytes.Length);
            this.a(bytes);
        }

        public byte b(int index) {
            return this.atm[index];
        }

        /// <summary>
        /// Removes the bytes from start up to end by shifting the tail left over them. Both e
        /// and d shrink by the removed length. A range outside 0 &lt;= start &lt; end &lt;= e leaves the buffer as it is.
        /// </summary>
        internal ipe80ho a(int start, int end) {
            if (0 <= start && start < end && end <= this.e) {
                ipe80j.a(this.atm, end, this.atm, start, this.e - end);
                this.e -= end - start;
                this.d -= end - start;
            }
            return this;
        }
    }
}
