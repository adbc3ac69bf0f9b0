/*
 * Encodes an X.500 subject string into a native name blob through CertStrToName, using two calls:
 * the first passes no output pointer to learn the size, and the second fills a managed buffer of
 * that size. The buffer is pinned with a GCHandle so that the pointer stored in the blob stays
 * valid after the call. The pin is released by the next Pin or by the finalizer, and GetBlob
 * returns the blob for use by native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core {
  internal class CertNameEncoder {
    /// <summary>
    /// Pointer and size handed to native code; Data points into the pinned buffer.
    /// </summary>
    private CryptBlob blob;
    private byte[] buffer = new byte[0];
    private GCHandle pin;

    private void Pin() {
      // The previous pin is freed first, so each buffer has at most one handle.
      if (pin.IsAllocated) pin.Free();
      pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
      blob.Data = pin.AddrOfPinnedObject();
    }

    internal CertNameEncoder() {
      blob = new CryptBlob(); blob.Data = System.IntPtr.Zero; blob.Size = 0;
    }

    /// <summary>
    /// Releases the pin so the last buffer can be collected.
    /// </summary>
    ~CertNameEncoder() {
      if (pin.IsAllocated) pin.Free();
    }

    /// <summary>
    /// The buffer stays pinned until the next allocation, so the stored pointer stays valid.
    /// </summary>
    internal unsafe void Allocate(int size) {
      buffer = new byte[size];
      fixed (byte* c = buffer) {
        Pin();
        blob.Size = size;
      }
    }

    internal CryptBlob GetBlob() {
      return blob;
    }

    internal unsafe void Encode(string subject) {
      // Clearing the blob makes the first call a sizing call, and Size receives the needed length.
      blob.Data = (System.IntPtr)0;
      blob.Size = 0;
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
      // The buffer gets exactly the size the sizing call reported.
      buffer = new byte[blob.Size];
      fixed (byte* c = buffer) {
        // The buffer stays pinned after this block, so blob.Data remains valid until the next
        // allocation.
        Pin();
        d = NativeMethods.CertStrToName(65537,
                                        subject,
                                        3,
                                        (System.IntPtr)0,
                                        blob.Data,
                                        ref blob.Size,
                                        (System.IntPtr)0);
        // Size is reset on failure, so GetBlob does not describe a partly filled buffer.
        if (!d) {
          blob.Size = 0;
          throw new EdiException(283, "Can't encode certificate subject.");
        }
      }
    }
  }
}
