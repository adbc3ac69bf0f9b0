/*
 * Reads from a wrapped ipe80h and decodes base64 on the fly when the data looks like base64 text.
 * The constructor reads the first chunk and tests it once with a, and isEncoded keeps that choice
 * for every later chunk. Each chunk of raw bytes fills rawBuffer, and when encoded, DecodeBuffer
 * turns it into decoded. fd hands out one byte at a time, and the other reads and skips all go
 * through it.
 */
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80fg : ipe80h {
			
		public ipe80fg(ipe80h input) {
			this.input = input;
			
			try {
				// An IOException here leaves length at 0, so isEncoded stays false and fd retries
				// the read later.
				this.length = input.fe(this.rawBuffer);
			} catch (System.IO.IOException) {
			}
			
			if (this.length > 0) {
				this.isEncoded = ipe80fg.a(this.rawBuffer, 0, this.length);
				this.position = 0;
				
				if (this.isEncoded) {
					try {
						this.DecodeBuffer();
					} catch (System.IO.IOException) {
					}
				
				}
			}
		}

		/// <summary>
		/// Accepts the data when each checked byte is 9, 10, 13 or 32, or lies in 43..122. Bytes 65
		/// and 10 pass, while 0 or 130 fail. Called with offset 0, it checks at most the first 5000
		/// bytes.
		/// </summary>
		internal static bool a(byte[] data, int offset, int count) {
			int index;
			
			int limit;
			if (count >= 5000)
				limit = 5000;
			else limit = count;
			
			for (index = offset; index < limit; ++index) {
				int value = data[index];
				if ((value < 43 && value != 32 && value != 13 && value != 10 && value != 9) || value > 122)
					return false;
			}
			
			return true;
		}

		public override void fg() {
			this.input.fg();
		}
		public override int du() {
			// Adds the unread bytes of the current buffer to input.du() and floors the sum at
			// zero.
			int available = this.length - this.position + this.input.du();
		    return available > 0 ? available : 0;
		}
		/// <summary>
		/// A negative offset that stays within the current buffer only moves position. Further
		/// back, it steps one byte at a time. On passing the buffer start, it calls
		/// input.e8(-32768), reloads a chunk through fd and continues from that chunk's last byte.
		/// A positive offset discards bytes through fd and stops early at end of input: e8(10) with
		/// 4 bytes left returns 4.
		/// </summary>
		public override long e8(long offset) {
			if (offset <= 0L) {
				if (offset + (long)this.position >= 0L) {
					this.position += (int)offset;
					return offset;
				}
				
				int moved;
				for (moved = 0; moved < -offset; ++moved) {
					--this.position;
					if (this.position < 0) {
						this.input.e8(-32768L);
						this.position = this.length = 0;
						this.fd();
						
						this.position = this.length - 1;
					}
				}
				
				return (long)(-moved);
			}
			
			int skipped;
			for (skipped = 0; skipped < offset; ++skipped) {
				if (-1 == this.fd()) {
					return (long)skipped;
				}
			}
			
			return offset;
		}
		public override int fd() {
			// Keeps reading chunks until one yields a byte; a read returning zero or fewer bytes
			// ends the stream with -1.
			while (this.position >= this.length) {
				this.length = this.input.fe(this.rawBuffer);
				if (this.length <= 0) {
					return -1;
				}
					
				this.position = 0;
					
				if (this.isEncoded) {
					this.DecodeBuffer();
				}
			}

			if (this.isEncoded) {
				// An empty decoded chunk is skipped above by reading the next chunk, so position
				// is always within length here.
				return this.decoded[this.position++] & 255;
			}
			
			return this.rawBuffer[this.position++] & 255;
		}
		public override int fe(byte[] buffer) {
		    return this.ff(buffer, 0, buffer.Length);
		}		
		/// <summary>
		/// Returns how many bytes were stored, which is 0 rather than -1 at end of input.
		/// </summary>
		public override int ff(byte[] buffer, int offset, int count) {
			int read = 0;
		
			for (int i = offset; i < offset + count; i++) {
				int value = this.fd();
				
				if (value < 0) {
					return read;
				}
				
				buffer[i] = (byte)value;
				read += 1;
			}
	
			return read;
		}

		/// <summary>
		/// Consumes rawBuffer[0..length) and rewrites length as the decoded count. quad and
		/// quadCount persist across calls, so a group split between two chunks is finished from the
		/// next one. Bytes of 128 or more, and bytes whose table entry is negative, are skipped. A
		/// full 16384-byte chunk decodes to at most 12288 bytes, the size of decoded. Symbols 19,
		/// 22, 4, 99 take case 2 and give bytes 77 and 97.
		/// </summary>
		private void DecodeBuffer() {
			int available = this.length;
			this.length = 0;
				
			int index = 0;
			while (index < available) {
				while (this.quadCount < 4) {
					if (index >= available) {
						return;
					}
					
					if (this.rawBuffer[index] < ipe80fg.TableLength && ipe80fg.DecodeTable[(int)this.rawBuffer[index]] >= 0) {
						this.quad[this.quadCount++] = ipe80fg.DecodeTable[(int)this.rawBuffer[index]];
					}
					
					++index;
				}
				
				// The marker 99 in the last slot means fewer than three bytes were encoded: one if
				// the third slot holds it too, otherwise two.
				switch (this.quad[3] == 99 ? (this.quad[2] == 99 ? 1 : 2) : 3) {
					case 1:
						this.decoded[this.length++] = (this.quad[0] << 2 | this.quad[1] >> 4) & 255;
						break;
					case 2:
						this.decoded[this.length++] = (this.quad[0] << 2 | this.quad[1] >> 4) & 255;
						this.decoded[this.length++] = (this.quad[1] << 4 | this.quad[2] >> 2) & 255;
						break;
					case 3:
						this.decoded[this.length++] = (this.quad[0] << 2 | this.quad[1] >> 4) & 255;
						this.decoded[this.length++] = (this.quad[1] << 4 | this.quad[2] >> 2) & 255;
						this.decoded[this.length++] = (this.quad[2] << 6 | this.quad[3]) & 255;
						break;
				}
				
				this.quadCount = 0;
			}
		}
			
		private static sbyte[] DecodeTable = new sbyte[128];
		
		private static int TableLength;
		
		/// <summary>
		/// Fills entries 0 to 122 as the inverse of ipe80bn's Alphabet. Each Alphabet character
		/// maps to its index, 61 maps to the marker 99, and all remaining entries in that range get
		/// -1.
		/// </summary>
		static ipe80fg() {
			ipe80fg.TableLength = ipe80fg.DecodeTable.Length;
			ipe80fg.DecodeTable[0] = -1;
			ipe80fg.DecodeTable[1] = -1;
			ipe80fg.DecodeTable[2] = -1;
			ipe80fg.DecodeTable[3] = -1;
			ipe80fg.DecodeTable[4] = -1;
			ipe80fg.DecodeTable[5] = -1;
			ipe80fg.DecodeTable[6] = -1;
			ipe80fg.DecodeTable[7] = -1;
			ipe80fg.DecodeTable[8] = -1;
			ipe80fg.DecodeTable[9] = -1;
			ipe80fg.DecodeTable[10] = -1;
			ipe80fg.DecodeTable[11] = -1;
			ipe80fg.DecodeTable[12] = -1;
			ipe80fg.DecodeTable[13] = -1;
			ipe80fg.DecodeTable[14] = -1;
			ipe80fg.DecodeTable[15] = -1;
			ipe80fg.DecodeTable[16] = -1;
			ipe80fg.DecodeTable[17] = -1;
			ipe80fg.DecodeTable[18] = -1;
			ipe80fg.DecodeTable[19] = -1;
			ipe80fg.DecodeTable[20] = -1;
			ipe80fg.DecodeTable[21] = -1;
			ipe80fg.DecodeTable[22] = -1;
			ipe80fg.DecodeTable[23] = -1;
			ipe80fg.DecodeTable[24] = -1;
			ipe80fg.DecodeTable[25] = -1;
			ipe80fg.DecodeTable[26] = -1;
			ipe80fg.DecodeTable[27] = -1;
			ipe80fg.DecodeTable[28] = -1;
			ipe80fg.DecodeTable[29] = -1;
			ipe80fg.DecodeTable[30] = -1;
			ipe80fg.DecodeTable[31] = -1;
			ipe80fg.DecodeTable[32] = -1;
			ipe80fg.DecodeTable[33] = -1;
			ipe80fg.DecodeTable[34] = -1;
			ipe80fg.DecodeTable[35] = -1;
			ipe80fg.DecodeTable[36] = -1;
			ipe80fg.DecodeTable[37] = -1;
			ipe80fg.DecodeTable[38] = -1;
			ipe80fg.DecodeTable[39] = -1;
			ipe80fg.DecodeTable[40] = -1;
			ipe80fg.DecodeTable[41] = -1;
			ipe80fg.DecodeTable[42] = -1;
			ipe80fg.DecodeTable[43] = 62;
			ipe80fg.DecodeTable[44] = -1;
			ipe80fg.DecodeTable[45] = -1;
			ipe80fg.DecodeTable[46] = -1;
			ipe80fg.DecodeTable[47] = 63;
			ipe80fg.DecodeTable[48] = 52;
			ipe80fg.DecodeTable[49] = 53;
			ipe80fg.DecodeTable[50] = 54;
			ipe80fg.DecodeTable[51] = 55;
			ipe80fg.DecodeTable[52] = 56;
			ipe80fg.DecodeTable[53] = 57;
			ipe80fg.DecodeTable[54] = 58;
			ipe80fg.DecodeTable[55] = 59;
			ipe80fg.DecodeTable[56] = 60;
			ipe80fg.DecodeTable[57] = 61;
			ipe80fg.DecodeTable[58] = -1;
			ipe80fg.DecodeTable[59] = -1;
			ipe80fg.DecodeTable[60] = -1;
			ipe80fg.DecodeTable[61] = 99;
			ipe80fg.DecodeTable[62] = -1;
			ipe80fg.DecodeTable[63] = -1;
			ipe80fg.DecodeTable[64] = -1;
			ipe80fg.DecodeTable[65] = 0;
			ipe80fg.DecodeTable[66] = 1;
			ipe80fg.DecodeTable[67] = 2;
			ipe80fg.DecodeTable[68] = 3;
			ipe80fg.DecodeTable[69] = 4;
			ipe80fg.DecodeTable[70] = 5;
			ipe80fg.DecodeTable[71] = 6;
			ipe80fg.DecodeTable[72] = 7;
			ipe80fg.DecodeTable[73] = 8;
			ipe80fg.DecodeTable[74] = 9;
			ipe80fg.DecodeTable[75] = 10;
			ipe80fg.DecodeTable[76] = 11;
			ipe80fg.DecodeTable[77] = 12;
			ipe80fg.DecodeTable[78] = 13;
			ipe80fg.DecodeTable[79] = 14;
			ipe80fg.DecodeTable[80] = 15;
			ipe80fg.DecodeTable[81] = 16;
			ipe80fg.DecodeTable[82] = 17;
			ipe80fg.DecodeTable[83] = 18;
			ipe80fg.DecodeTable[84] = 19;
			ipe80fg.DecodeTable[85] = 20;
			ipe80fg.DecodeTable[86] = 21;
			ipe80fg.DecodeTable[87] = 22;
			ipe80fg.DecodeTable[88] = 23;
			ipe80fg.DecodeTable[89] = 24;
			ipe80fg.DecodeTable[90] = 25;
			ipe80fg.DecodeTable[91] = -1;
			ipe80fg.DecodeTable[92] = -1;
			ipe80fg.DecodeTable[93] = -1;
			ipe80fg.DecodeTable[94] = -1;
			ipe80fg.DecodeTable[95] = -1;
			ipe80fg.DecodeTable[96] = -1;
			ipe80fg.DecodeTable[97] = 26;
			ipe80fg.DecodeTable[98] = 27;
			ipe80fg.DecodeTable[99] = 28;
			ipe80fg.DecodeTable[100] = 29;
			ipe80fg.DecodeTable[101] = 30;
			ipe80fg.DecodeTable[102] = 31;
			ipe80fg.DecodeTable[103] = 32;
			ipe80fg.DecodeTable[104] = 33;
			ipe80fg.DecodeTable[105] = 34;
			ipe80fg.DecodeTable[106] = 35;
			ipe80fg.DecodeTable[107] = 36;
			ipe80fg.DecodeTable[108] = 37;
			ipe80fg.DecodeTable[109] = 38;
			ipe80fg.DecodeTable[110] = 39;
			ipe80fg.DecodeTable[111] = 40;
			ipe80fg.DecodeTable[112] = 41;
			ipe80fg.DecodeTable[113] = 42;
			ipe80fg.DecodeTable[114] = 43;
			ipe80fg.DecodeTable[115] = 44;
			ipe80fg.DecodeTable[116] = 45;
			ipe80fg.DecodeTable[117] = 46;
			ipe80fg.DecodeTable[118] = 47;
			ipe80fg.DecodeTable[119] = 48;
			ipe80fg.DecodeTable[120] = 49;
			ipe80fg.DecodeTable[121] = 50;
			ipe80fg.DecodeTable[122] = 51;
		}
		
		private ipe80h input = null;
		
		private sbyte[] quad = new sbyte[4];
		private byte[] rawBuffer = new byte[16384];
		private int[] decoded = new int[12288];
		
		private int quadCount = 0;
		/// <summary>
		/// position and length index decoded when isEncoded is true, and rawBuffer otherwise.
		/// </summary>
		private int position = 0;
		private int length = 0;
		
		private bool isEncoded = false;
	}
}
