/*
 * Builds and checks PKCS#7 messages. Encrypt wraps data in an enveloped structure for one or more
 * recipient certificates. Sign produces a signed structure. VerifySignature checks a signature
 * over an in-memory buffer, and VerifyStream does the same for streamed or multipart input. Both
 * verifiers share one sequence: parse the signed data, require exactly one signer and one digest
 * algorithm, locate the signer certificate by serial number, and recover the signed digest with
 * the certificate's public key. That digest is then compared with the content digest, or with the
 * digest of the authenticated attributes when those are present. The small digest helpers let one
 * ipe80by object run two digest algorithms side by side.
 */
using System;

namespace nsoftware.core {
  internal class Pkcs7Util {


    /// <summary>
    /// Returns the encoded enveloped structure. A fresh symmetric key and IV encrypt the content
    /// once, then that key is encrypted separately for each of the first certificateCount
    /// certificates.
    /// </summary>
    public static byte[ ] Encrypt(byte[ ] data, byte[ ][ ] certificates, int certificateCount, String algorithm, int keySize) {

      try {
        ipe80a0[ ] certs = new ipe80a0[certificateCount];
        ipe80d[ ] publicKeys = new ipe80d[certificateCount];
        for (int index = 0; index < certificateCount; ++index) {
          // A null or zero-length entry stops the whole call with error 202. The index in the
          // message is 1-based, so the first certificate is reported as "Certificate 1".
          if (!(certificates[index] != null && certificates[index].Length != 0)) {
            throw new ipe80e5(202, "Certificate " + (index + 1) + " was null.");
          }
          certs[index] = new ipe80a0();
          certs[index].a(certificates[index]);
          // Certificates are parsed up front so a bad one fails before any key is generated. Both
          // arrays are indexed alike, and the recipient loop below reads them in the same order.
          publicKeys[index] = (ipe80d) certs[index].a.g.c;
        }

        // The IV is always 8 bytes here, whichever algorithm is chosen.
        byte[ ]   iv = new byte[8];
        byte[ ]   encryptedContent = new byte[0];
        byte[ ][ ] encryptedKeys = new byte[certificateCount][ ];

        // For these three algorithms the caller's keySize is overridden; any other algorithm uses
        // keySize as passed.
        if (algorithm.Equals(ipe80el.d))    keySize = 192;
        else if (algorithm.Equals(ipe80el.e)) keySize = 64;
        else if (algorithm.Equals(ipe80el.f)) keySize = 128;

        // The key is allocated in whole bytes, so a size such as 100 bits is refused with error
        // 194.
        if (keySize%8 != 0) {
          throw new ipe80e5(194, "Illegal encryption key size.");
        }
        // For example, keySize 128 gives a 16-byte key and 192 gives 24 bytes.
        byte[ ]   key = new byte[keySize/8];
        ipe80bx generator = new ipe80bx();
        generator.a(iv);
        // The IV and key are both filled from the same generator before either is used.
        generator.a(key);
        // Rc4Cipher.Encrypt always throws, so choosing ipe80el.f ends in the catch below as error
        // 220.
        if (algorithm.Equals(ipe80el.d))  encryptedContent = ipe80di.b(data, key, iv);
        else if (algorithm.Equals(ipe80el.c)) encryptedContent = Rc2Cipher.Encrypt(data, key, iv, keySize);
        else if (algorithm.Equals(ipe80el.e)) encryptedContent = ipe80fb.b(data, key, iv);
        else if (algorithm.Equals(ipe80el.f)) encryptedContent = Rc4Cipher.Encrypt(data, key);
        else throw new ipe80e5(194, "Unsupported symmetric algorithm " + algorithm);

        // Each recipient gets the same symmetric key, encrypted with that certificate's public key
        // parts.
        for (int index = 0; index < certificateCount; ++index) {
          encryptedKeys[index] = ipe80a1.a(key, publicKeys[index].a.a, publicKeys[index].b.a, false);
        }

        ipe80e0 contentInfo = new ipe80e0();
        contentInfo.a.a = ipe80el.l;
        ipe80aj envelopedData = new ipe80aj();
        envelopedData.a.a = 0;
        for (int index = 0; index < certificateCount; ++index) {
          ipe80ke recipientInfo = new ipe80ke();
          recipientInfo.d.a = encryptedKeys[index];
          recipientInfo.a.a = 0;
          // The recipient is identified by the two values taken from its parsed certificate, and
          // the same pair is used when matching certificates during verification.
          recipientInfo.b.a = certs[index].a.d;
          recipientInfo.b.b = certs[index].a.b;
          recipientInfo.c.a.a = ipe80el.a;
          recipientInfo.c.a.a = ipe80el.a;
          recipientInfo.c.b = new ipe80hg();
          recipientInfo.a.a = 0;
          envelopedData.b.a(recipientInfo);
        }
        envelopedData.c.a.a = ipe80el.b;
        envelopedData.c.b.a.a = algorithm;
        ipe80y parameters = null;
        // The ipe80el.c algorithm, which goes to Rc2Cipher, records both the IV and the effective
        // key size as parameters; the other algorithms record only the IV.
        if (algorithm.Equals(ipe80el.c)) {
          parameters = new ipe80ge();
          ((ipe80ge) parameters).b.a = iv;
          ((ipe80ge) parameters).a(keySize);
        }
        else
          parameters = new ipe80ap(iv);

        // For ipe80el.f the parameters object built above is not stored; the existing parameter
        // field is flagged with false instead.
        if (algorithm.Equals(ipe80el.f)) envelopedData.c.b.b.a(false);
        else envelopedData.c.b.b = parameters;
        envelopedData.c.c.a = encryptedContent;
        contentInfo.b.aes = envelopedData;
        return contentInfo.c();
      }
      catch (Exception ex) {
        // Errors already of type ipe80e5 keep their own code; anything else is wrapped as error
        // 220 with the cause's text.
        if (ex is ipe80e5) throw (ipe80e5) ex;
        throw new ipe80e5(220, "Unable to encrypt message: " + ipe80e5.c(ex));
      }
    }

    /// <summary>
    /// Accepts exactly two algorithm identifiers, the ones Sign maps "MD5" and "SHA1" to. Any other
    /// identifier throws error 220.
    /// </summary>
    private static byte[ ] ComputeDigest(byte[ ] data, String algorithm) {
      if (algorithm.Equals(ipe80el.p)) return ipe80by.b(data);
      else if (algorithm.Equals(ipe80el.o)) return ipe80by.a(data);
      else throw new ipe80e5(220, "Unable to compute message digest.");
    }

    /// <summary>
    /// The ipe80el.p digest is started only while ipe80ca.r is false, the flag Rc2Cipher treats as
    /// FIPS compliance mode. With the flag set, that digest stays idle.
    /// </summary>
    private static void InitDigest(ipe80by digest, String algorithm) {
      if (algorithm.Equals(ipe80el.p) && !ipe80ca.r) {
        digest.a();
      }
      else if (algorithm.Equals(ipe80el.o)) {
        digest.d();
      }
    }

    /// <summary>
    /// Must follow InitDigest with the same algorithm; data for ipe80el.p is dropped when ipe80ca.r
    /// is set, matching InitDigest.
    /// </summary>
    private static void UpdateDigest(ipe80by digest, byte[ ] buffer, int offset, int length, String algorithm) {
      if (algorithm.Equals(ipe80el.p) && !ipe80ca.r)        digest.b(buffer, offset, length);
      else if (algorithm.Equals(ipe80el.o))            digest.a(buffer, offset, length);

    }

    /// <summary>
    /// Returns null for ipe80el.p when ipe80ca.r is set, and for any unknown algorithm. In
    /// VerifyStream that leaves md5Mic null.
    /// </summary>
    private static byte[] FinishDigest(ipe80by digest, String algorithm) {
      if (algorithm.Equals(ipe80el.p) && !ipe80ca.r)  return digest.c();
      else if (algorithm.Equals(ipe80el.o)) return digest.b();
      return null;
    }

    /// <summary>
    /// Two nulls count as equal, while one null does not. Otherwise the arrays are equal only with
    /// the same length and identical bytes, and the loop stops at the first difference.
    /// </summary>
    public static bool BytesEqual (byte[] first, byte[] second) {
      if (first == null && second == null) return true;
      if (first == null || second == null) return false;
      if (first.Length != second.Length) return false;

      for (int index = 0; index < first.Length; ++index) {
        if (first[index] != second[index]) return false;
      }
      return true;
    }

    /// <summary>
    /// Returns the signed data, taken from the signature itself when the caller passes none. On
    /// success, result receives the content digest, the digest algorithm and the signer
    /// certificate. Every failure surfaces as ipe80cd, and codes from ipe80e5 errors are kept.
    /// </summary>
    public static byte[] VerifySignature(byte[ ] signature, byte[ ] data, ipe80ba result, nsoftware.core.j2cs.ipe80f extraCertificates) {
      try {
        byte[ ] certificate = result.c; // certificate array
        ipe80e0 contentInfo = new ipe80e0();
        try {
          contentInfo.a(signature);
        }
        catch (Exception) {
          throw new ipe80e5(196, "Signature is not a correct PKCS7 signature.");
        }
        // Only signed data is accepted; enveloped or other content types fail here with error 196.
        if (!(contentInfo.b.aes is ipe80ce)) {
          throw new ipe80e5(196, "Signature is not a correct PKCS7 signature.");
        }
        ipe80ce signedData = (ipe80ce) contentInfo.b.aes;
        // Embedded content is used only when the caller's data is null or empty, so caller data
        // takes precedence over it.
        if ((signedData.c.b.aes is ipe80f6) && (data == null || data.Length == 0)) data = ((ipe80f6) signedData.c.b.aes).a;
        if (data == null) {
          throw new ipe80e5(196, "Data not provided to verifySignature, and not included in the signature.");
        }
        // Exactly one signer and exactly one digest algorithm are required; zero or several are
        // rejected with 196.
        if (signedData.f.a() != 1) {
          throw new ipe80e5(196, "Message was signed by multiple signers, or none.");
        }
        if (signedData.b.aeu.c() != 1) {
          throw new ipe80e5(196, "Signed message contained multiple message digests, or else none.");
        }
        ipe80f1 digestAlgorithm = (ipe80f1) signedData.b.aeu.d(0);
        ipe80e6 signerInfo = signedData.f.a(0);

        // The signer's digest algorithm must be the same identifier as the message-level one, and
        // the signature algorithm must be ipe80el.a.
        if (!signerInfo.c.a.a.Equals(digestAlgorithm.a.a)) {
          throw new ipe80e5(220, "Mismatch in message digest algorithm information.");
        }
        if (!signerInfo.e.a.a.Equals(ipe80el.a)) {
          throw new ipe80e5(220, "Message digest was encrypted with unknown algorithm.");
        }
        byte[ ] serialNumber = signerInfo.b.b.a;
        // The serial number is rendered as uppercase base-16 text only for use in error messages.
        String serialText = new ipe80db(1, serialNumber).k(16).ToUpper();
        byte[ ] encryptedDigest = signerInfo.f.a;

        ipe80a0 signerCert = null;

        // A certificate supplied in result.c takes precedence over embedded ones and must carry
        // the signer's serial number.
        if (certificate != null && certificate.Length != 0) {
          signerCert = new ipe80a0();
          signerCert.a(certificate);
          if (!BytesEqual(signerCert.a.b.a, serialNumber)) throw new ipe80e5(201, "The certificate specified does not match the signature. The expected certificate's serial number is: " + serialText + ".");
        }
        else if (signedData.d.aet.c() == 0) {
          throw new ipe80e5(198, "A certificate was not provided, and was not included in the signed message. The expected certificate's serial number is: " + serialText + ".");
        }
        else {
          // The first embedded certificate whose serial matches becomes the signer. Certificates
          // seen after that match go to extraCertificates, while those seen before it are not
          // added anywhere.
          for (int index = 0; index < signedData.d.aet.c(); ++index) {
            ipe80gl certChoice = (ipe80gl) signedData.d.aet.d(index);
            ipe80a0 candidate = null;
            if (certChoice.a != null) {
              candidate = certChoice.a;
            }
            else if (certChoice.b != null) {
              candidate = certChoice.b.a.b;
            }
            else {
              throw new ipe80e5(196, "Signed content contained an empty certificate.");
            }
            if (signerCert == null) {
              byte[ ] candidateSerial = candidate.a.b.a;
              if (BytesEqual(candidateSerial, serialNumber)) {
                signerCert = candidate;
                certificate = signerCert.c();
              }
            }
            else
              extraCertificates.Add(new ipe80jr(candidate.c()));
          }
          if (signerCert == null) {
            throw new ipe80e5(201, "Could not find a certificate matching the signature. The expected certificate's serial number is: " + serialText + ".");
          }
        }
        ipe80d publicKey = (ipe80d) signerCert.a.g.c;
        // Uses the public key to recover the DigestInfo that the signer encrypted with the private
        // key.
        byte[ ] decryptedDigest = ipe80a1.a(encryptedDigest, publicKey.a.a, publicKey.b.a);
        byte[ ] contentDigest = ComputeDigest(data, digestAlgorithm.a.a);
        byte[ ] expectedDigest = null;
        // Without authenticated attributes the signature covers the content digest directly. With
        // them it covers a digest of the attribute set, and the content digest must instead appear
        // inside the messageDigest attribute.
        if (!signerInfo.d.e)
          expectedDigest = contentDigest;
        else {
          byte[ ] attributes = signerInfo.d.c();
          // The first byte is overwritten with 0x31, the DER SET tag, so the digest is taken over
          // the attributes in SET form, the form Sign also hashes.
          attributes[0] = 0x31;
          expectedDigest = ComputeDigest(attributes, digestAlgorithm.a.a);
          bool found = false;
          for (int index = 0; index < signerInfo.d.aep.c(); ++index) {
            if (((ipe80ju) signerInfo.d.aep.d(index)).a.a.Equals(ipe80el.q)) {
              ipe80jy attributeValues = ((ipe80ju) signerInfo.d.aep.d(index)).b;
              // The messageDigest attribute must hold exactly one value. A missing attribute fails
              // after the loop, and a value that differs from the content digest fails at once.
              if (attributeValues.aeo.c() != 1) throw new ipe80e5(196, "Could not find Message Digest in authenticatedAttributes.");
              ipe80y attributeValue = (ipe80y) attributeValues.aeo.d(0);
              ipe80ap digestValue = new ipe80ap();
              digestValue.a(attributeValue.c());
              if (!BytesEqual(digestValue.a, contentDigest)) throw new ipe80e5(196, "Message digest mismatch in signature.");
              found = true;
              break;
            }
          }
          if (!found) throw new ipe80e5(196, "Unable to find message digest in signature.");
        }
        ipe80fo digestInfo = new ipe80fo();
        // The decrypted block is parsed as a DigestInfo, and only its digest bytes are compared;
        // the algorithm inside it is not checked here.
        digestInfo.a(decryptedDigest);
        byte[ ] signedDigest = digestInfo.b.a;
        if (!BytesEqual(expectedDigest, signedDigest)) {
          throw new ipe80e5(196, "Signature is not valid!");
        }
        // result.c is set to the certificate actually used, which may be an embedded one
        // re-encoded from its parsed form.
        result.a = contentDigest;
        result.b = digestAlgorithm.a.a;
        result.c = certificate;
        return data;
      }
      catch (Exception ex) {
        // ipe80e5 errors are rethrown as ipe80cd with the same code and message; other exceptions
        // become code 196.
        if (ex is ipe80e5) {
          ipe80e5 error = (ipe80e5) ex;
          throw new ipe80cd(error, error.b(), error.a());
        }
        throw new ipe80cd(ex, 196, "Unable to verify signature: " + ipe80e5.c(ex));
      }
    }


    /// <summary>
    /// Verifies a signature read from a stream and returns the content type of the signed part. The
    /// return value is empty when no boundary is given. Decoded content is written to output as it
    /// is read.
    /// </summary>
    public static String VerifyStream(byte[ ] signature, nsoftware.core.j2cs.ipe80h input, nsoftware.core.j2cs.ipe80h output, ipe80ba result,
                           String boundary, ipe80gs mimeHeaders,
                           nsoftware.core.j2cs.ipe80f extraCertificates, bool decompress,
                           ipe80b3 events) {
      try {
        String contentType = ""; // for compressed content type
        byte[ ] md5Mic = null; // used for mic section
        byte[ ] sha1Mic = null; // used for mic section
        byte[ ] certificate = result.c;  // certs
        ipe80e0 contentInfo = new ipe80e0();
        try {
          // With a boundary, the input is treated as a two-part MIME body: signed content, then
          // the signature part. Both digests run over the first part as it streams past.
          if(boundary != null && boundary.Length > 0) {
            String delimiter = "--" + boundary;
            ipe80iy reader = new ipe80iy(input, ipe80ca.n);
            reader.a(ipe80ic.d("--" + boundary));
            reader.a(mimeHeaders);

            ipe80by  digest = new ipe80by();
            // Both digests are started before it is known which one the signature uses; the choice
            // is made once the signed data has been parsed.
            InitDigest(digest, ipe80el.o);
            InitDigest(digest, ipe80el.p);

            int count = 0;
            byte[] buffer = new byte[65536];

            //parse boundary left over from header

            reader.a(ipe80ca.n);
            // Reads the first part's header block; its bytes are part of the signed content and
            // are hashed along with the body.
            byte[] headers = reader.f();

            ipe80ga headerParser = new ipe80ga(headers);
            byte[] headerBytes = ipe80ca.c;

            // When the header block contains ipe80ca.m, the hashed header bytes are rebuilt from
            // headerParser.a(2) followed by ipe80ca.m. Otherwise the fixed ipe80ca.c bytes are
            // hashed.
            if (ipe80ak.d(headers, ipe80ca.m)) {
              ipe80ak headerBuffer = new ipe80ak();
              headerBuffer.a(headerParser.a(2));
              headerBuffer.e(ipe80ca.m);
              headerBytes = headerBuffer.f();
            }

            contentType = ipe80ic.b(headerBytes);
            // Each byte range goes through UpdateDigest once per algorithm, because the shared
            // ipe80by object keeps separate state for each.
            UpdateDigest(digest, headerBytes, 0, headerBytes.Length, ipe80el.p);
            UpdateDigest(digest, headerBytes, 0, headerBytes.Length, ipe80el.o);
            UpdateDigest(digest, ipe80ca.n, 0, ipe80ca.m.Length, ipe80el.p);
            UpdateDigest(digest, ipe80ca.n, 0, ipe80ca.m.Length, ipe80el.o);
            // Stops the reader at the CRLF before the closing delimiter, so that line break is not
            // treated as content.
            reader.a(ipe80ic.d("\r\n" + delimiter)); //parse next line greedily

            // Compressed pkcs7-mime content is only unpacked when decompress is set, and both
            // substrings must appear, case-insensitively, in the part's content type.
            if (decompress && contentType.ToLower().IndexOf("application/pkcs7-mime") != -1 && contentType.ToLower().IndexOf("compressed-data") != -1) {
              events.ai(contentType);

              // The decompressed stream is built over the reader and the digest; the inner
              // content's headers are read off so that only its body reaches output.
              input = new ipe80c9(new ipe80bm(reader, digest), contentType);
              contentType = ReadHeaders(input);
              while ((count = input.fe(buffer))> 0) {
                output.eu(buffer, 0, count);
              }
              // Any raw bytes left in the part after decompression still go into both digests but
              // are not written to output.
              while (!reader.g() && (count = reader.fe(buffer)) > 0) {
                UpdateDigest(digest, buffer, 0, count, ipe80el.p);
                UpdateDigest(digest, buffer, 0, count, ipe80el.o);
              }
            }
            else {
              while ((count = reader.fe(buffer)) > 0) {
                UpdateDigest(digest, buffer, 0, count, ipe80el.p);
                UpdateDigest(digest, buffer, 0, count, ipe80el.o);
                output.eu(buffer, 0, count);
              }
            }
            // Both digests are finished here, before the signature part is read, so the signature
            // bytes never enter them.
            md5Mic = Pkcs7Util.FinishDigest(digest, ipe80el.p);
            sha1Mic = Pkcs7Util.FinishDigest(digest, ipe80el.o);

            ipe80ak signatureBuffer = new ipe80ak();
            // Skips the delimiter line and the signature part's MIME headers; the remaining bytes
            // up to the closing boundary form the signature.
            reader.a(ipe80ca.n);
            reader.a(mimeHeaders); // parse end mime
            reader.a(ipe80ic.d(delimiter));//parse end boundary

            while ((count = reader.fe(buffer)) > 0) {
              signatureBuffer.c(buffer, 0, count);
            }

            // The collected bytes pass through PrepareSignatureData before parsing.
            signature = Pkcs7Util.PrepareSignatureData(signatureBuffer.f());

            contentInfo.a(signature);
          }
          else {
            // Without a boundary, the whole input is parsed as one PKCS#7 structure, with content
            // passed through to output.
            contentInfo.fn(new ipe80is(input, output));
          }
        }
        catch (Exception ex) {
          // Code 447 from the parser is reported as "Missing data."; any other parse failure
          // becomes 196.
          if (ex is ipe80e5 && (ex as ipe80e5).b () == 447) {
            throw new ipe80cd(ex, 447, "Missing data.");
          }
          throw new ipe80cd(ex, 196, "Signature is not a correct PKCS7 signature.");
        }

        if (!(contentInfo.b.aes is ipe80ce)) {
          throw new ipe80cd(196, "Signature is not a correct PKCS7 signature.");
        }

        ipe80ce signedData = (ipe80ce) contentInfo.b.aes;
        if (signedData.f.a() != 1) {
          throw new ipe80cd(196, "Message was signed by multiple signers, or none.");
        }
        if (signedData.b.aeu.c() != 1) {
          throw new ipe80cd(196, "Signed message contained multiple message digests, or else none.");
        }

        ipe80f1 digestAlgorithm = (ipe80f1) signedData.b.aeu.d(0);
        ipe80e6 signerInfo = signedData.f.a(0);

        if (!signerInfo.c.a.a.Equals(digestAlgorithm.a.a)) {
          throw new ipe80cd(220, "Mismatch in message digest algorithm information.");
        }
        if (!signerInfo.e.a.a.Equals(ipe80el.a)) {
          throw new ipe80cd(220, "Message digest was encrypted with unknown algorithm.");
        }

        byte[] serialNumber = signerInfo.b.b.a;
        String serialText = new ipe80db(1, serialNumber).k(16).ToUpper();
        byte[] encryptedDigest = signerInfo.f.a;

        ipe80a0 signerCert = null;

        if (certificate != null && certificate.Length > 0) {
          signerCert = new ipe80a0();
          signerCert.a(certificate);
          if (!BytesEqual(signerCert.a.b.a, serialNumber)) {
            throw new ipe80cd(201, "The certificate specified does not match the signature. The expected certificate's serial number is: " + serialText + ".");
          }
        }
        else {
          if (signedData.d.aet.c() == 0) {
            throw new ipe80cd(198, "A certificate was not provided, and was not included in the signed message. The expected certificate's serial number is: " + serialText + ".");
          }

          for (int index = 0; index < signedData.d.aet.c(); ++index) {
            ipe80gl certChoice = (ipe80gl) signedData.d.aet.d(index);
            ipe80a0 candidate = null;
            if (certChoice.a != null) {
              candidate = certChoice.a;
            }
            else if (certChoice.b != null) {
              candidate = certChoice.b.a.b;
            }
            else {
              throw new ipe80cd(196, "Signed content contained an empty certificate.");
            }

            if (signerCert == null) {
              byte[] candidateSerial = candidate.a.b.a;
              if (BytesEqual(candidateSerial, serialNumber)) {
                signerCert = candidate;
                certificate = signerCert.c();
              }
            }
            else {
              extraCertificates.Add(new ipe80jr(candidate.c()));
            }
          }

          if (signerCert == null) {
            throw new ipe80cd(201, "Could not find a certificate matching the signature. The expected certificate's serial number is: " + serialText + ".");
          }
        }

        ipe80d publicKey = (ipe80d) signerCert.a.g.c;
        byte[] decryptedDigest = ipe80a1.a(encryptedDigest, publicKey.a.a, publicKey.b.a);
        byte[] contentDigest = null;

        // The content digest is taken from fields of the parsed ipe80ki content when present.
        // Otherwise it comes from the MIME digests computed above, chosen by the signer's
        // algorithm. If neither source applies, it stays null.
        if (signedData.c.b.aes is ipe80ki) {
          if (digestAlgorithm.a.a.Equals(ipe80el.p)) {
            contentDigest = ((ipe80ki) signedData.c.b.aes).f;
          }
          else if (digestAlgorithm.a.a.Equals(ipe80el.o)) {
            contentDigest = ((ipe80ki) signedData.c.b.aes).g;
          }
        }
        else if (md5Mic != null || sha1Mic != null) {
          if (digestAlgorithm.a.a.Equals(ipe80el.p)) {
            contentDigest = ipe80ic.h(md5Mic);
          }
          else if (digestAlgorithm.a.a.Equals(ipe80el.o)) {
            contentDigest = ipe80ic.h(sha1Mic);
          }
        }

        byte[] expectedDigest = null;
        // From here the checks match VerifySignature: attribute-set digest, messageDigest match,
        // then comparison with the decrypted DigestInfo.
        if (!signerInfo.d.e) expectedDigest = contentDigest;
        else {
          byte[ ] attributes = signerInfo.d.c();
          attributes[0] = 0x31;
          expectedDigest = ComputeDigest(attributes, digestAlgorithm.a.a);

          bool found = false;

          for (int index = 0; index < signerInfo.d.aep.c(); ++index) {
            if (((ipe80ju) signerInfo.d.aep.d(index)).a.a.Equals(ipe80el.q)) {
              ipe80jy attributeValues = ((ipe80ju) signerInfo.d.aep.d(index)).b;
              if (attributeValues.aeo.c() != 1) {
                throw new ipe80cd(196, "Could not find Message Digest in authenticatedAttributes.");
              }
              ipe80y attributeValue = (ipe80y) attributeValues.aeo.d(0);
              ipe80ap digestValue = new ipe80ap();
              digestValue.a(attributeValue.c());
              if(!BytesEqual(digestValue.a, contentDigest)) {
                throw new ipe80cd(196, "Message digest mismatch in signature.");
              }
              found = true;
              break;
            }
          }
          if (!found) throw new ipe80cd(196, "Unable to find message digest in signature.");
        }

        ipe80fo digestInfo = new ipe80fo();
        digestInfo.a(decryptedDigest);
        byte[] signedDigest = digestInfo.b.a;
        if (!BytesEqual(expectedDigest, signedDigest)) {
          throw new ipe80cd(196, "Signature is not valid.");
        }

        result.a = contentDigest;
        result.b = digestAlgorithm.a.a;
        result.c = certificate;

        // contentType is the first part's content type, or the inner one after decompression.
        return contentType;
      }
      catch (Exception ex) {
        if (ex is ipe80e5) {
          ipe80e5 error = (ipe80e5) ex;
          throw new ipe80cd(error, error.b(), error.a());
        }
        throw new ipe80cd(ex, 196, "Unable to verify signature: " + ipe80e5.c(ex));
      }
    }


    /// <summary>
    /// Returns an encoded signed structure. The signature is made with the given modulus and
    /// private exponent, and the signer is identified by the issuer and serial of certificate.
    /// precomputedDigest, when given, is used instead of hashing data.
    /// </summary>
    public static byte[] Sign(byte[] data, byte[] privateExponent, byte[] modulus, byte[] certificate, String hashAlgorithm, bool detached,
                           bool includeCertificates, byte[] precomputedDigest, bool includeAttributes, ipe80jr[] chain) {
      try {
        // Upper-casing happens before comparison, so "sha1" and "Md5" are accepted; the algorithm
        // identifiers are also compared in upper-cased form.
        hashAlgorithm = hashAlgorithm.ToUpper();

        ipe80a0 cert = new ipe80a0();
        try {
          cert.a(certificate);
        }
        catch (Exception) {
          throw new ipe80e5(10280, "Unable to parse certificate.");
        }

        ipe80f1 digestAlgorithm = new ipe80f1();

        if (hashAlgorithm.Equals("SHA1")) digestAlgorithm.a.a = ipe80el.o;
        else if (hashAlgorithm.Equals("MD5")) digestAlgorithm.a.a = ipe80el.p;
        else if (hashAlgorithm.Equals(ipe80el.o) || hashAlgorithm.Equals(ipe80el.p)) digestAlgorithm.a.a = hashAlgorithm;
        else throw new ipe80e5(194, "Unrecognized hash algorithm.");

        byte[] digest;
        // A precomputed digest is used as given, with no check that its length suits the chosen
        // algorithm.
        if (precomputedDigest == null) digest = ComputeDigest(data, digestAlgorithm.a.a);
        else digest = precomputedDigest;

        ipe80e6 signerInfo = new ipe80e6();
        // With attributes, content type, signing time and messageDigest entries are added. The
        // digest that is signed then becomes the digest of that attribute set.
        if(includeAttributes) {
          signerInfo.d.a(true);
          ipe80ju contentTypeAttribute = new ipe80ju();
          contentTypeAttribute.a.a = ipe80el.k;
          ipe80g4 contentTypeValue = new ipe80g4();
          contentTypeValue.a = ipe80el.b;
          contentTypeAttribute.b.a(contentTypeValue);
          signerInfo.d.a(contentTypeAttribute);
          ipe80ju signingTimeAttribute = new ipe80ju();
          signingTimeAttribute.a.a = ipe80el.r;
          ipe80gt signingTime = new ipe80gt();
          signingTime.b();
          signingTimeAttribute.b.a(signingTime);
          signerInfo.d.a(signingTimeAttribute);

          ipe80ju digestAttribute = new ipe80ju();
          digestAttribute.a.a = ipe80el.q;
          ipe80ap digestValue = new ipe80ap();
          digestValue.a = digest;
          digestAttribute.b.a(digestValue);
          signerInfo.d.a(digestAttribute);

          byte[] attributeBytes = signerInfo.d.c();
          // Same 0x31 replacement the verifiers perform, so both sides hash identical bytes.
          attributeBytes[0] = 0x31;
          digest = ComputeDigest(attributeBytes, digestAlgorithm.a.a);
        }

        ipe80fo digestInfo = new ipe80fo();
        digestInfo.a.a = digestAlgorithm.a;
        digestInfo.b.a = digest;

        // The signed value is the encoded DigestInfo, holding the algorithm identifier plus the
        // digest, processed with the private key.
        byte[] signatureValue = ipe80a1.a(digestInfo.c(), modulus, privateExponent, true);
        signerInfo.a.a = 1;
        signerInfo.b.a = cert.a.d;
        signerInfo.b.b = cert.a.b;
        signerInfo.c = digestAlgorithm;

        signerInfo.e.a.a = ipe80el.a;
        signerInfo.f.a = signatureValue;


        ipe80ce signedData = new ipe80ce();
        signedData.a.a = 1;
        signedData.b.a(digestAlgorithm);
        signedData.c.a.a = ipe80el.b;
        // A detached signature stores an empty content object, and the flag on the next line marks
        // content as absent.
        if(!detached) {
          ipe80f6 content = new ipe80f6();
          content.a = data;
          signedData.c.b.aes = content;
        } else signedData.c.b.aes = new ipe80hg();
        signedData.c.b.a(!detached);
        if(includeCertificates) {
          ipe80kb certificateSet = new ipe80kb();
          ipe80gl certChoice = new ipe80gl();
          certChoice.a = cert;
          certificateSet.a(certChoice);

          if(chain != null) {
            // The loop starts at index 1, so chain[0] is never added; the signing certificate is
            // already in the set.
            for(int index = 1; index < chain.Length; index++)
            {
              ipe80gl chainChoice = new ipe80gl();
              ipe80a0 chainCert = new ipe80a0();
              try
              {
                chainCert.a(chain[index].ax());
              } catch (Exception) {
                throw new ipe80e5(10280, "Unable to parse certificate.");
              }
              chainChoice.a = chainCert;
              certificateSet.a(chainChoice);
            }
          }
          signedData.d = certificateSet;
        }
        // Called even when includeCertificates is false, which marks the certificate field as
        // absent.
        signedData.d.a(includeCertificates);

        signedData.f.a(signerInfo);

        ipe80e0 contentInfo = new ipe80e0();
        contentInfo.a.a     = ipe80el.m;
        contentInfo.b.aes = signedData;
        return contentInfo.c();
      }
      catch (Exception ex) {
        // As in Encrypt, ipe80e5 errors pass through, and others become error 220.
        if (ex is ipe80e5) throw (ipe80e5) ex;
        throw new ipe80e5(220, "Unable to prepare signature: " + ipe80e5.c(ex));
      }
    }

    /// <summary>
    /// Chooses between two decodings of the signature part. Only the first 5000 bytes, or fewer
    /// when the data is shorter, are inspected.
    /// </summary>
    internal static byte[] PrepareSignatureData(byte[] data) {
      int limit = 5000;
      if (data.Length < 5000) {
        limit = data.Length;
      }
      for (int index = 0; index < limit; ++index) {
        // Any byte below 43 other than space, CR, LF or tab, or any byte above 122, sends the data
        // to ipe80ic.h. For example, a leading byte of 0 or 200 takes that path, while printable
        // text in range goes to ipe80ic.g.
        if ((data[index] < 43 && data[index] != 32 && data[index] != 13 && data[index] != 10 && data[index] != 9) || data[index] > 122) {
          return ipe80ic.h(data);
        }
      }

      return ipe80ic.g(data);
    }

    /// <summary>
    /// Reads single bytes from input up to and including a blank line and returns the bytes
    /// collected, leaving input positioned at the body.
    /// </summary>
    internal static string ReadHeaders(nsoftware.core.j2cs.ipe80h input) {
      ipe80ak buffer = new ipe80ak();
      int ch;

      // The loop runs while fd returns a non-negative value, and it breaks once a CR LF CR LF
      // sequence has been read.
      while ((ch = input.fd()) > -1) {
        if (ch == 13) {
          if ((ch = input.fd()) == 10) {
            buffer.e(ch);
            if ((ch = input.fd()) == 13) {
              buffer.e(ch);
              if ((ch = input.fd()) == 10) {
                buffer.e(ch);
                break;
              }
            }
          }
        }
        buffer.e((byte) ch);
      }
      return buffer.a();
    }
  }
}
