/*
 * Wraps RNGCryptoServiceProvider to fill arrays with random bytes and to draw a random int below a
 * bound.
 */
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80bx {
		
		public ipe80bx() {
			this.rng = new RNGCryptoServiceProvider();			
		}
		
		public void a(byte[] buffer) {
			this.rng.GetBytes(buffer);
		}
		
		public int a(int bound) {
			byte[] bytes = new byte[4];
			this.a(bytes);
			
		    // The mask keeps the low 28 bits, so value is never negative: bytes 12 34 56 78 (hex)
		    // give 0x2345678. A bound of zero throws DivideByZeroException.
		    long value = (bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]) & 0xfffffff;
			return (int)(value % (long)bound);
		}
		
		private RNGCryptoServiceProvider rng;
	}
}
