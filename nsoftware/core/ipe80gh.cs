/*
 * Writes a body part while digesting it, then appends a signature part. The constructor writes the
 * boundary and headers to output and feeds the headers to the digester. es, et and eu copy every
 * content byte to both the digester and output. fg writes the signature part's headers, takes the
 * finished digest into o and p, builds the signature through a, and writes the closing boundary.
 * Flag c picks which set of digester methods is used throughout.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80gh : ipe80h {
				
		internal ipe80gh(ipe80h output, byte[] boundary, byte[] headers, bool useSecondDigest, bool flag, ipe80by digester, bool closeOutput, bool binary, byte[] arg8, byte[] arg9, byte[] certificate, string hashAlgorithm, bool includeCertificates, bool includeAttributes, ipe80jr[] chain, ipe80au result) {
			this.output = output;
			this.boundary = boundary;
			this.c = useSecondDigest;
			this.d = flag;
			this.e = digester;
			this.f = closeOutput;
			this.g = binary;
			this.h = arg8;
			this.i = arg9;
			this.j = certificate;
			this.k = hashAlgorithm;
			this.l = includeCertificates;
			this.m = includeAttributes;
			this.n = chain;
			this.p = result;
			
			// The headers and the separator after them enter the same digest as the content. They
			// use the same c choice as es and eu, so all input goes through one method set.
			if (useSecondDigest) {
				digester.d(headers);
				digester.d(ipe80ca.m);
			} else {
				digester.c(headers);
				digester.c(ipe80ca.m);
			}
			
			output.et(boundary);
			output.et(ipe80ca.m);
			output.et(headers);
			output.et(ipe80ca.m);
		}
		public override void es(int value) {
			if (this.c) {
				this.e.b(new byte[] {(byte)value}, 0, 1);
			} else {
				this.e.a(new byte[] {(byte)value}, 0, 1);
			}
			
			this.output.es(value);
		}
		public override void et(byte[] data) {
			this.eu(data, 0, data.Length);
		}
		public override void eu(byte[] data, int offset, int count) {
			if (this.c) {
				this.e.b(data, offset, count);
			} else {
				this.e.a(data, offset, count);
			}
			
			this.output.eu(data, offset, count);
		}
		public override void ev() {
			this.output.ev();
		}
		public override void fg() {
			this.output.et(ipe80ca.m);
			this.output.et(this.boundary);
			this.output.et(ipe80ca.m);

			this.output.et(ipe80ic.c("Content-Type: application/pkcs7-signature;  \tname=\"smime.p7s\"\r\n"));
			this.output.et(ipe80ic.c("Content-Disposition: attachment; filename=\"smime.p7s\"\r\n"));
			
			if (this.g) {			
				this.output.et(ipe80ic.c("Content-Transfer-Encoding: binary\r\n\r\n"));
			} else {				
				this.output.et(ipe80ic.c("Content-Transfer-Encoding: base64\r\n\r\n"));
			}			
			
			// The digest is taken here, after all content was written. a reads o, so it relies on
			// this step running before it.
			if (this.c) {
				this.o = this.e.c();
				this.p.adu = ipe80ic.h(this.o);
			} else {
				this.o = this.e.b();
				this.p.adv = ipe80ic.h(this.o);
			}
			
			byte[] signature = this.a();
			
			// With g true the raw signature bytes are written, as the binary header announced;
			// otherwise they pass through ipe80ic.f first.
			this.output.et(this.g ? signature : ipe80ic.f(signature, 0, signature.Length));

			this.output.et(ipe80ca.m);
			this.output.et(ipe80ca.m);
			this.output.et(this.boundary);
			this.output.et(ipe80ic.c("--"));
			this.output.et(ipe80ca.m);
			
			if (this.f) {
				this.output.fg();
			}
		}
				
		public byte[] a() {
		
			try {
				ipe80a0 certificate = new ipe80a0();
				
				try {
					certificate.a(this.j);
				} catch (System.Exception) {
					throw new ipe80e5(10280, "Unable to parse certificate.");
				}
				ipe80f1 digestAlgorithm = new ipe80f1();
				
				// Accepts "SHA1" or "MD5" by name, or either identifier itself, and any other
				// value throws 194. Below this point digestAlgorithm.a.a is therefore ipe80el.o or
				// ipe80el.p, and ComputeDigest's throw is not reached from here.
				if (this.k.Equals("SHA1")) {
					digestAlgorithm.a.a = ipe80el.o;
				} else {
					if (this.k.Equals("MD5")) {
						digestAlgorithm.a.a = ipe80el.p;
					} else {
						if (this.k.Equals(ipe80el.o) || this.k.Equals(ipe80el.p)) {
							digestAlgorithm.a.a = this.k;
						} else {
							throw new ipe80e5(194, "Unrecognized hash algorithm.");
						}
					}
				}				
				
				byte[] digest = this.o;
				ipe80e6 signerInfo = new ipe80e6();
				
				// With m set, three attributes are added: content type ipe80el.b, a signing time
				// from ipe80gt.b(), and the content digest. Their encoding is then hashed, and
				// that hash, rather than the content digest itself, is what gets signed.
				if (this.m) {
					signerInfo.d.a(true);
					
					ipe80ju contentType = new ipe80ju();
					contentType.a.a = ipe80el.k;
					ipe80g4 contentTypeValue = new ipe80g4();
					contentTypeValue.a = ipe80el.b;

					contentType.b.a(contentTypeValue);
				
					signerInfo.d.a(contentType);
					
					ipe80ju signingTime = new ipe80ju();
					signingTime.a.a = ipe80el.r;
					ipe80gt signingTimeValue = new ipe80gt();
					signingTimeValue.b();
					
					signingTime.b.a(signingTimeValue);
					signerInfo.d.a(signingTime);
					
					ipe80ju messageDigest = new ipe80ju();
					messageDigest.a.a = ipe80el.q;
					ipe80ap messageDigestValue = new ipe80ap();
					messageDigestValue.a = digest;
					
					messageDigest.b.a(messageDigestValue);
					signerInfo.d.a(messageDigest);
					
					byte[] attributes = signerInfo.d.c();
					// The first byte of the encoded attributes is replaced with 49 before hashing;
					// the hash covers that byte, so the overwrite must precede ComputeDigest.
					attributes[0] = 49;
					digest = ipe80gh.ComputeDigest(attributes, digestAlgorithm.a.a);
				}
				
				ipe80fo digestInfo = new ipe80fo();
				digestInfo.a.a = digestAlgorithm.a;
				digestInfo.b.a = digest;
				
				// Signs the encoded digestInfo, holding either the content digest or the attribute
				// hash, passing i and h to ipe80a1.a.
				byte[] signature = ipe80a1.a(digestInfo.c(), this.i, this.h, true);
			
				signerInfo.a.a = 1;
				signerInfo.b.a = certificate.a.d;
				signerInfo.b.b = certificate.a.b;
				signerInfo.c = digestAlgorithm;
				signerInfo.e.a.a = ipe80el.a;
				signerInfo.f.a = signature;
				
				ipe80ce signedData = new ipe80ce();
				signedData.a.a = 1;
				signedData.b.a(digestAlgorithm);
				signedData.c.a.a = ipe80el.b;
				signedData.c.b.aes = new ipe80hg();
				signedData.c.b.a(false);
				
				if (this.l) {
					ipe80kb certificates = new ipe80kb();
					ipe80gl signerCertificate = new ipe80gl();
					signerCertificate.a = certificate;
					certificates.a(signerCertificate);
					
					if (this.n != null) {
						// Starts at 1, so n[0] is not added; the certificate parsed from j is
						// already first in the set.
						for (int index = 1; index < this.n.Length; index++) {
							ipe80gl chainEntry = new ipe80gl();
							ipe80a0 chainCertificate = new ipe80a0();
							
							try {
								chainCertificate.a(this.n[index].ax());
 							} catch (System.Exception) {
								throw new ipe80e5(10280, "Unable to parse certificate.");
							}
							chainEntry.a = chainCertificate;									
							certificates.a(chainEntry);							
						}
					}	
					
					signedData.d = certificates;
				}
				
				signedData.d.a(this.l);
				signedData.f.a(signerInfo);
				
				ipe80e0 contentInfo = new ipe80e0();
				contentInfo.a.a = ipe80el.m;
				contentInfo.b.aes = signedData;
				return contentInfo.c();
				
			} catch (System.Exception ex) {	
				// ipe80e5 errors such as 10280 and 194 pass through unchanged; any other exception
				// becomes code 220.
				if (ex is ipe80e5) {
					throw (ipe80e5)ex;
				}
				else {
					throw new ipe80e5(220, "Unable to prepare signature: " + ipe80e5.c(ex));
				}
			}		
		}
		
		/// <summary>
		/// Maps ipe80el.p to ipe80by.b and ipe80el.o to ipe80by.a, the same pair that a resolves
		/// "MD5" and "SHA1" to.
		/// </summary>
		private static byte[] ComputeDigest(byte[] data, string algorithm) {
			if (algorithm.Equals(ipe80el.p)) {
				return ipe80by.b(data);				
			}
			else if (algorithm.Equals(ipe80el.o)) {
				return ipe80by.a(data);				
			}
			
			throw new ipe80e5(220, "Unable to compute message digest.");
		}
				
		private nsoftware.core.j2cs.ipe80h output = null;
		private byte[] boundary = null;
		/// <summary>
		/// With c true the digester's d, b and c methods and result field adu are used; with c
		/// false, its c, a and b methods and adv are used.
		/// </summary>
		internal bool c = false;
		internal bool d = false;
		internal ipe80by e = null;
		internal bool f = true;
		internal bool g = true;
		internal byte[] h = null;
		internal byte[] i = null;
		internal byte[] j = null;
		internal string k = ipe80ca.e;
		internal bool l = true;
		internal bool m = true;
		internal ipe80jr[] n = null;
		internal byte[] o = null;
		internal ipe80au p = null;
	}
}
