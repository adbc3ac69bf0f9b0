using System;

namespace nsoftware.core {
  /// <summary>
  /// Wraps CertStrToName to turn a subject string into an encoded name blob; the blob points into a
  /// managed buffer.
  /// </summary>
  internal class CertNameEncoder {
    private CryptBlob blob;
    private byte[] buffer = new byte[0];

    internal CertNameEncoder() {
      blob = new CryptBlob(); blob.Data = System.IntPtr.Zero; blob.Size = 0;
    }

    /// <summary>
    /// The pinned address is stored but the pin ends with the block, so the stored pointer can go
    /// stale.
    /// </summary>
    internal unsafe void Allocate(int size) {
      buffer = new byte[size];
      fixed (byte* c = buffer) {
        blob.Data = (System.IntPtr)c;
        blob.Size = size;
      }
    }

    internal CryptBlob GetBlob() {
      return blob;
    }

    internal unsafe void Encode(string subject) {
      blob.Data = (System.IntPtr)0;
      blob.Size = 0;
      // First call passes a null output pointer so the native side only reports the needed size
      // into blob.Size.
      bool d = NativeMethods.CertStrToName(65537,
                                           subject,
                                           3,
                                           (System.IntPtr)0,
                                           (System.IntPtr)0,
                                           ref blob.Size,
                                           (System.IntPtr)0);
      if (!d) {
        blob.Size = 0;
        throw new EdiException(283, "Can't encode certificate subject.");
      }
      // Second call fills a buffer of exactly the size reported by the first call.
      buffer = new byte[blob.Size];
      fixed (byte* c = buffer) {
        // The pointer is valid only inside this fixed block; after it returns the buffer may move,
        // so blob.Data must not be used later.
        blob.Data = (System.IntPtr)c;
        d = NativeMethods.CertStrToName(65537,
                                        subject,
                                        3,
                                        (System.IntPtr)0,
                                        blob.Data,
                                        ref blob.Size,
                                        (System.IntPtr)0);
        if (!d) {
          blob.Size = 0;
          throw new EdiException(283, "Can't encode certificate subject.");
        }
      }
    }
  }
}
