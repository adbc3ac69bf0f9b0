/*
 * Implements ipe80b4 with a constructor and two methods whose bodies are empty; ipe80gu hands a
 * new instance to its base constructor.
 */
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal class ipe80e8 : ipe80b4 {

		public void d6(string info) {
		}

		public void d7(byte[] dataOut, string contentType, string contentTransferEncoding, string contentDisposition, bool[] retrieveInReturn) {
		}

    public ipe80e8() {
    }
  }
}
