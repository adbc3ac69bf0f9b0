/*
 * Encrypts (b) or decrypts (a) a whole buffer in one call, using the algorithm that ipe80iu.b
 * returns for "3des", PKCS7 padding and a copy of the caller's IV.
 */
using System;
using System.Security;
using System.Security.Cryptography;

using nsoftware.core;

namespace nsoftware.core {
	internal class ipe80di {

		public static byte[] b(byte[] data, byte[] key, byte[] iv) {
			ICryptoTransform transform = null;
			SymmetricAlgorithm algorithm = ipe80iu.b("3des", ipe80ca.r);
			algorithm.Padding = PaddingMode.PKCS7;
			
			byte[] ivCopy = new byte[iv.Length];
			Array.Copy(iv, 0, ivCopy, 0, iv.Length);
			transform = algorithm.CreateEncryptor(key, ivCopy);
			
			// With PKCS7 the ciphertext is padded up to a whole block, and a full block is added
			// when the data already ends on one.
			return transform.TransformFinalBlock(data, 0, data.Length);

		}
		public static byte[] a(byte[] data, byte[] key, byte[] iv) {
			ICryptoTransform transform = null;
			SymmetricAlgorithm algorithm = ipe80iu.b("3des", ipe80ca.r);
			algorithm.Padding = PaddingMode.PKCS7;

			byte[] ivCopy = new byte[iv.Length];
			Array.Copy(iv, 0, ivCopy, 0, iv.Length);
			transform = algorithm.CreateDecryptor(key, ivCopy);
			
			// If the padding found after decryption is bad, TransformFinalBlock throws a
			// CryptographicException.
			return transform.TransformFinalBlock(data, 0, data.Length);
		}
	}
}
