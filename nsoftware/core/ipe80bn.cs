/*
 * Base64-encodes bytes written to it and passes the text on to a wrapped ipe80h output. es, et and
 * eu gather bytes in buffer. EncodeBuffer turns them into four-character groups when the buffer
 * fills or when ev is called. lineLength carries across flushes, and ipe80ca.k then ipe80ca.l are
 * written after every 76 characters. ev also encodes the remainder, padding a final group of one
 * or two bytes, before passing ev on. fg only forwards to the output.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80bn : ipe80h {
			
		public ipe80bn(ipe80h output) {
			this.output = output;
		}
		public override void eu(byte[] data, int offset, int count) {
			for (int index = offset; index < offset + count; ++index)
				this.es((int)data[index]);
		}
		public override void et(byte[] data) {
			this.eu(data, 0, data.Length);
		}
		/// <summary>
		/// Encodes as soon as the buffer fills, so length never equals buffer.Length between calls.
		/// </summary>
		public override void es(int value) {
			this.buffer[this.length++] = (byte)value;
			
			if (this.length == this.buffer.Length) {
				this.EncodeBuffer();
			}
		}
		public override void ev() {
			this.EncodeBuffer();
			this.output.ev();
		}
		public override void fg() {
			this.output.fg();
		}
		
		/// <summary>
		/// Walks the buffer in steps of up to three bytes, with last indexing each group's final
		/// byte. For length 5, last starts at 2 and case 0 encodes bytes 0 to 2. The step is then
		/// 2, and case 2 encodes bytes 3 and 4 with one pad. Length 0 skips the loop, and length 1
		/// takes case 1, giving two characters and two pads.
		/// </summary>
		private void EncodeBuffer() {
			int last = Math.Min(2, this.length - 1);
			byte[] quad = new byte[4];
			
			while (last >= 0 && last < this.length) {
				switch ((last + 1) % 3) {
					case 0:
						quad[0] = (byte)ipe80bn.Alphabet[this.buffer[last - 2] >> 2 & 63];
						quad[1] = (byte)ipe80bn.Alphabet[(this.buffer[last - 2] << 4 & 48) + (this.buffer[last - 1] >> 4 & 15)];
						quad[2] = (byte)ipe80bn.Alphabet[(this.buffer[last - 1] << 2 & 60) + (this.buffer[last] >> 6 & 3)];
						quad[3] = (byte)ipe80bn.Alphabet[this.buffer[last] & 63];
						this.output.eu(quad, 0, quad.Length);
						break;
					case 1:
						quad[0] = (byte)ipe80bn.Alphabet[this.buffer[last] >> 2 & 63];
						quad[1] = (byte)ipe80bn.Alphabet[this.buffer[last] << 4 & 48];
						// Padding byte 61, which the decoder in ipe80fg maps to its marker 99.
						quad[2] = 61;
						quad[3] = 61;
						this.output.eu(quad, 0, quad.Length);
						break;
					case 2:
						quad[0] = (byte)ipe80bn.Alphabet[this.buffer[last - 1] >> 2 & 63];
						quad[1] = (byte)ipe80bn.Alphabet[(this.buffer[last - 1] << 4 & 48) + (this.buffer[last] >> 4 & 15)];
						quad[2] = (byte)ipe80bn.Alphabet[this.buffer[last] << 2 & 60];
						quad[3] = 61;
						this.output.eu(quad, 0, quad.Length);
						break;
				}

				this.lineLength += 4;
			    if (this.lineLength == 76) {
			        this.output.et(ipe80ca.k);
			        this.output.et(ipe80ca.l);
			        
			        this.lineLength = 0;
			    }

				int step = Math.Min(3, this.length - last - 1);
			    if (step == 0) {
					break;
				}
				last += step;
			}
				
			this.length = 0;
		}
		
		private static char[] Alphabet = new char[] {
			'A',
			'B',
			'C',
			'D',
			'E',
			'F',
			'G',
			'H',
			'I',
			'J',
			'K',
			'L',
			'M',
			'N',
			'O',
			'P',
			'Q',
			'R',
			'S',
			'T',
			'U',
			'V',
			'W',
			'X',
			'Y',
			'Z',
			'a',
			'b',
			'c',
			'd',
			'e',
			'f',
			'g',
			'h',
			'i',
			'j',
			'k',
			'l',
			'm',
			'n',
			'o',
			'p',
			'q',
			'r',
			's',
			't',
			'u',
			'v',
			'w',
			'x',
			'y',
			'z',
			'0',
			'1',
			'2',
			'3',
			'4',
			'5',
			'6',
			'7',
			'8',
			'9',
			'+',
			'/'
		};
		
		/// <summary>
		/// 196608 is a multiple of three, so encoding a full buffer never pads; only a flush from
		/// ev can end on a partial group.
		/// </summary>
		private byte[] buffer = new byte[196608];
		
		private int length = 0;
		private int lineLength = 0;

		private ipe80h output = null;
	}
}
