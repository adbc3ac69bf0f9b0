/*
 * Encrypts and decrypts enveloped messages through the Windows CryptoAPI message functions. A
 * primary certificate supplies the store that decryption searches, and the certificates in adi
 * become the recipients during encryption. Encryption gathers the whole input in memory, hashes
 * it, and builds certificate contexts that are freed in a finally block. Decryption reads from adq
 * when it is set, may first convert the input through b, and sends the plain result either to adr
 * or to adp. Several operations (fs, ft, f2, f9) only throw.
 */
using System;
using nsoftware.core.j2cs;
using System.Security;
using System.Security.Authentication;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace nsoftware.core
{
	internal unsafe partial class ipe80kn : ipe80cp, ipe80b3
	{
		internal ipe80bz d = new ipe80bz();
		private ipe80jr certificate;
		private ipe80jr secondaryCertificate;
		private event ipe80bz.gr callback;
		private string contextName = "";
		private bool flag = false;
		private string unsupportedMessage = "This functionality is not supported with the CAPI configuration option.";

		internal ipe80kn(Object A_0, Object A_1) : base(A_0, A_1)
		{
			callback = new ipe80bz.gr(this.a);
			certificate = new ipe80jr();
			secondaryCertificate = new ipe80jr();
			adg = new ipe80ef(null, this);
			adg.c(true);
			z();
		}

		/// <summary>
		/// Always throws error 702, as ft does; nothing in this class supports either call.
		/// </summary>
		public void fs(bool A_0, bool A_1)
		{
			throw new ipe80e5(702, "Not implemented.");
		}

		public void ft(bool A_0, bool A_1, bool A_2, bool A_3, bool A_4)
		{
			throw new ipe80e5(702, "Not implemented.");
		}

		public void fu(ipe80h A_0)
		{
			base.a(A_0);
		}

		public void fv(ipe80h A_0)
		{
			base.b(A_0);
		}

		public void fw(ipe80jr A_0)
		{
			certificate = A_0;
		}

		public ipe80jr fx()
		{
			return certificate;
		}

		public void fy(ipe80jr A_0)
		{
			secondaryCertificate = A_0;
		}

		public ipe80jr fz()
		{
			return secondaryCertificate;
		}


		internal void a(string A_0)
		{
			contextName = A_0;
		}

		internal string a()
		{
			return contextName;
		}

		/// <summary>
		/// Returns true when any byte is above 127, so a result of false means the data is entirely
		/// 7-bit.
		/// </summary>
		internal static bool c(byte[] A_0)
		{
			int i = 0;
			while (i < A_0.Length)
			{
				if ((A_0[i] > 127))
					return true;
				i++;
			}
			return false;
		}

		/// <summary>
		/// Only the first 5000 bytes are checked. Any byte below 43 other than space, tab, CR or
		/// LF, or any byte above 122, returns the input unchanged. Otherwise the input goes through
		/// a. A 6000-byte input whose only byte of 200 sits at index 5500 is still converted.
		/// </summary>
		internal static byte[] b(byte[] A_0)
		{
			int limit = 5000;
			if (A_0.Length < 5000)
			{
				limit = A_0.Length;
			}
			int i;
			for (i = 0; i < limit; i++)
			{
				if (A_0[i] < 43 && A_0[i] != 32 && A_0[i] != 13 && A_0[i] != 10 && A_0[i] != 9
					|| (A_0[i] > 122))
				{
					return A_0;
				}
			}
			return a(A_0);
		}

		/// <summary>
		/// Runs the bytes through a new ipe80i converter and returns its output from ax.
		/// </summary>
		internal static byte[] a(byte[] A_0)
		{
			ipe80i converter = new ipe80i(null, new object());
			converter.b(A_0);
			converter.f(1);
			converter.e(1);
			return converter.ax();
		}

		protected internal override unsafe void f0()
		{
			// Throws 222 when the certificate's q pointer is zero, so no native handle exists.
			if ((IntPtr)(void*)certificate.q() == IntPtr.Zero)
			{
				throw new ipe80e5(222, "The digital id could not be found.");
			}
		}

		protected internal override void f1()
		{
			// Checks only the first entry of adi. Entries after it are filtered later in f3.
			if (((ipe80jr)adi.b(0)).an() == null)
			{
				throw new ipe80e5(199, "The encryption certificate(s) could not be found.");
			}
		}

		protected internal override void f2(byte[] A_0, byte[] A_1, ipe80h A_2, ipe80h A_3)
		{
			throw new SystemException(unsupportedMessage);
		}

		protected internal override unsafe void f3(byte[] A_0, ipe80h A_1, ipe80h A_2, HashAlgorithm[] A_3)
		{
			ipe80j8 algorithm = default(ipe80j8);
			ipe80ak buffer = new ipe80ak();
			buffer.e(A_0);
			// The content is A_0 followed by every byte read from A_1, in 1 MiB reads until fe
			// returns zero or less.
			byte[] chunk = new byte[1048576];
			int read;
			while ((read = A_1.fe(chunk)) > 0)
			{
				buffer.c(chunk, 0, read);
			}
			byte[] content = buffer.f();
			int i;
			for (i = 0; i < A_3.Length; i++)
			{
				if (A_3[i] != null)
				{
					A_3[i].Initialize();
					// Hashes cover A_0 together with the data read from the stream.
					A_3[i].ComputeHash(content);
				}
			}
			// Releases the accumulation buffer before native work starts; content keeps the data.
			buffer.c();
			buffer = null;
			ipe80jd context = new ipe80jd(contextName);
			// The array is sized to every entry in adi; non-empty certificates are packed at
			// the front and counted in recipientCount.
			ipe80b8*[] recipients = new ipe80b8*[adi.c()];
			int recipientCount = 0;
			for (i = 0; i < adi.c(); i++)
			{
				if (((ipe80jr)adi.b(i)).an() != null && ((ipe80jr)adi.b(i)).an().Length > 0)
				{
					byte[] certificateData = ((ipe80jr)adi.b(i)).an();
					ipe80ak pem = new ipe80ak().a(certificateData);
					byte[] beginMarker = ipe80ic.c("-----BEGIN CERTIFICATE-----");
					// Data between the PEM markers replaces the raw certificate only when both
					// markers are found. Otherwise the whole entry is used.
					int begin = pem.d(beginMarker);
					if (begin != -1)
					{
						byte[] endMarker = ipe80ic.c("-----END CERTIFICATE-----");
						int end = pem.d(endMarker);
						if (end != -1)
						{
							certificateData = pem.b(begin + beginMarker.Length, end);
						}
					}
					// Data with no byte above 127 goes through a before the context is created.
					// Data with any high byte is passed as is.
					if (!c(certificateData))
					{
						certificateData = a(certificateData);
					}
					recipients[recipientCount] = (ipe80b8*)(void*)(IntPtr)ipe80jz.CertCreateCertificateContext(65537, certificateData, certificateData.Length);
					if (recipients[recipientCount] == null)
					{
						throw new ipe80e5(10280, " Error " + nsoftware.Sys.Internal.Private.ipe80e.b().ToString("x") + ".");
					}
					recipientCount++;
				}
				else
				{
					recipients[i] = null;
				}
			}
			try
			{
				fixed (byte* algorithmId = ipe80ic.c(aea))
				{
					fixed (byte* contentPointer = content)
					{
						fixed (ipe80b8** recipientPointers = recipients)
						{
							ipe80cx parameters = default(ipe80cx);
							ipe80ew auxInfo = default(ipe80ew);
							parameters.a = sizeof(ipe80cx);
							parameters.b = 65537;
							parameters.c = IntPtr.Zero;
							algorithm.b.a = 0;
							algorithm.b.b = IntPtr.Zero;
							algorithm.a = algorithmId;
							parameters.d = algorithm;
							// Auxiliary info is attached only when aec is nonzero. auxInfo lives
							// in this scope, so the pointer to it stays valid for both encrypt
							// calls.
							if (aec != 0)
							{
								auxInfo.a = sizeof(ipe80ew);
								auxInfo.b = aec;
								parameters.e = (void*)(&auxInfo);
							}
							else
							{
								parameters.e = null;
							}
							parameters.f = 0;
							parameters.g = 0;
							int size = 0;
							// The first call passes a null output to learn the required size. The
							// second call fills the buffer and may report a smaller size, which is
							// why only the first size bytes are copied afterward.
							if (!ipe80jz.CryptEncryptMessage((void*)(&parameters), recipientCount, recipientPointers, contentPointer, content.Length, null, &size))
							{
								throw new ipe80e5(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
							}
							byte[] encrypted = new byte[size];
							fixed (byte* encryptedPointer = encrypted)
							{
								if (!ipe80jz.CryptEncryptMessage((void*)(&parameters), recipientCount, recipientPointers, contentPointer, content.Length, encryptedPointer, &size))
								{
									throw new ipe80e5(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
								}
							}
							byte[] result = new byte[size];
							System.Array.Copy(encrypted, 0, result, 0, size);
							A_2.et(result);
						}
					}
				}
			}
			finally
			{
				// Runs on success and on any throw. Every created certificate context is freed
				// once and its slot cleared.
				context.a();
				for (i = 0; i < recipients.Length; i++)
				{
					if (recipients[i] != null)
					{
						ipe80jz.CertFreeCertificateContext(recipients[i]);
						recipients[i] = null;
					}
				}
			}
		}

		protected internal override unsafe void f6(byte[] A_0, bool A_1)
		{
			// When adq is set, its entire contents, read in 64 KiB chunks, replace A_0.
			if (adq != null)
			{
				byte[] chunk = new byte[65536];
				int read;
				ipe80ak buffer = new ipe80ak();
				while ((read = adq.fe(chunk)) > 0)
				{
					buffer.b(chunk, 0, read);
				}
				A_0 = buffer.f();
			}
			A_0 = b(A_0);
			ipe80dp store = new ipe80dp(certificate.ai(), certificate.a5(), certificate.a0(), true);
			IntPtr storeHandle = store.e();
			// A zero handle means the store from the certificate's settings could not be opened,
			// so decryption stops with error 271.
			if (storeHandle == IntPtr.Zero)
			{
				throw new ipe80e5(271, "Error opening certificate store.");
			}
			try
			{
				fixed (byte* input = A_0)
				{
					ipe80i4 parameters = default(ipe80i4);
					parameters.a = sizeof(ipe80i4);
					parameters.b = 65537;
					// One store is offered to the decrypt call, passed by the address of
					// storeHandle.
					parameters.c = 1;
					parameters.d = (void**)(&storeHandle);
					int size;
					if (!ipe80jz.CryptDecryptMessage((void*)(&parameters), input, A_0.Length, null, &size, null))
					{
						throw new ipe80e5(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
					}
					byte[] decrypted = new byte[size];
					fixed (byte* decryptedPointer = decrypted)
					{
						if (!ipe80jz.CryptDecryptMessage((void*)(&parameters), input, A_0.Length, decryptedPointer, &size, null))
						{
							throw new ipe80e5(nsoftware.Sys.Internal.Private.ipe80e.b(), nsoftware.Sys.Internal.Private.ipe80e.a());
						}
					}
					byte[] result = new byte[size];
					System.Array.Copy(decrypted, 0, result, 0, size);
					// With no output stream set, the processed result is stored in adp. Otherwise
					// it is written to adr.
					if (adr == null)
					{
						adp = base.f(result);
					}
					else
					{
						adr.et(base.f(result));
					}
				}
			}
			finally
			{
				// The store's c call is in finally, so it runs whether decryption succeeds or
				// throws.
				store.c();
			}
		}

		/// <summary>
		/// Returns A_0 cast to a certificate pointer. The other three arguments are not read.
		/// </summary>
		private unsafe ipe80b8* a(void* A_0, uint A_1, ipe80az* A_2, IntPtr A_3)
		{
			return (ipe80b8*)A_0;
		}

		/// <summary>
		/// A_0 is ignored. Disposes the certificate, empties adi and resets the certificate's p
		/// field.
		/// </summary>
		public override void f8(bool A_0)
		{
			certificate.Dispose();
			adi.Clear();
			certificate.p = ipe80ca.c;
		}

		/// <summary>
		/// The finalizer runs the same cleanup as f8.
		/// </summary>
		~ipe80kn()
		{
			f8(false);
		}

		protected internal override void f9()
		{
			throw new SystemException(unsupportedMessage);
		}
	}
}
