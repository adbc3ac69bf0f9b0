/*
 * Carries one data payload, either as a byte array or as a file name, together with a content type
 * and a friendly name; these default to an X12 EDI content type and "rfc1767.edi".
 */
using System;

using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80cj : ipe80jb {

		private byte[] mData = ipe80iz.EmptyBytes;
		private string mDefaultContentType = "application/edi-x12";
		private string mFileName = "";
		private string mFriendlyName = "rfc1767.edi";
		private ipe80h mMyVector = null;

		public ipe80cj() {
		}

		public ipe80cj(byte[] inData, string inContentType) {
		  SetData(inData);
		  SetContentType(inContentType);
		}

		public ipe80cj(byte[] inData, string inContentType, string inFriendlyName) : this(inData, inContentType) {
		  SetFriendlyName(inFriendlyName);
		}

		/// <summary>
		/// Setting the file name through this constructor also reads the file's size and passes it
		/// to SetDefaultContentLength.
		/// </summary>
		public ipe80cj(string filename, string inContentType) {
			SetFilename(filename);
			SetContentType(inContentType);
		}

		public byte[] GetData() {
		  return mData;
		}

		public void SetData(byte[] inData) {
		  mData = inData;
		}

		/// <summary>
		/// Stores whatever ipe80ic.CopyBytes returns for the given offset and length, whereas the
		/// one-argument overload keeps the caller's array reference itself.
		/// </summary>
		public void SetData(byte[] inData, int inOffset, int inLength) {
		  mData = ipe80ic.CopyBytes(inData, inOffset, inLength);
		}

		public string GetContentType() {
			return mDefaultContentType;
		}

		public void SetContentType(string contentType) {
			mDefaultContentType = contentType;
		}

		public string GetFilename() {
			return mFileName;
		}

		public void SetFilename(string filename) {
		  SetFilename(filename, true);
		}

		public void SetFilename(string filename, bool setContentLength) {
			mFileName = filename;
			if (setContentLength) {
				 SetDefaultContentLength((new ipe80n(filename)).GetSize());
			}
		}

		public ipe80h GetFD() {
		  return mMyVector;
		}
		public string GetFriendlyName() {
			return mFriendlyName;
		}

		/// <summary>
		/// Strips any run of leading and trailing double quotes; null or "" leaves the current name
		/// unchanged. For a quoted a.edi of length 7, start becomes 1 and end 6, leaving a.edi; for
		/// a string made only of quotes, end stops at start, so the kept span is empty.
		/// </summary>
		public void SetFriendlyName(string S) {
			int start;
			int end;
			if (!(S == null || S.Equals(""))) {
				start = 0;
				end = S.Length;
				while (start < S.Length && S[start] == '"') {
					start++;
				}
				while (end > start && S[end-1] == '"') {
					end--;
				}
				mFriendlyName = ipe80ic.Substring(S, start, end);
			}
		}
	}
}
