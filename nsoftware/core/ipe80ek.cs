using System;
using System.Threading;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal abstract class ipe80ek : ipe80ie {

		/**
		 * Generates the header text from the current field values.
		 */
		protected internal abstract string GenerateHeader();

		/**
		 * Updates the header fields.
		 */
		protected internal abstract void ResetModel();

		/**
		 * Contains the header.
		 */
		protected internal string mHeader = "";

		/**
		 * Indicates whether or not the header must be regenerated.
		 */
		protected internal bool mHeaderNeeded = false;

		private string mHeaderName = ipe80ca.EmptyString;

		/**
		 *
		 * @param parent The owner.
		 * @param headerName the name of the header which will appear in the
		 * bad field exception.
		 */
		public ipe80ek(object parent, string headerName) : base (null, parent) {
			mHeaderName = headerName;
		}

		protected internal virtual void HeaderInit() {
		}

		/**
		 * Returns the header portion of the message.
		 */
		public string GetAllHeaderLines() {
			object _lock;
			System.Threading.Monitor.Enter(_lock = mSyncRoot);
			try {
				HeaderInit();
				if (mHeaderNeeded) {
					mHeader = GenerateHeader();
					mHeaderNeeded = false;
				}
				return mHeader;
			} finally {
				System.Threading.Monitor.Exit(_lock);
			}
		}

		/**
		 * Return the headers as bytes.
		 */
		public byte[] GetAllHeaderLines2() {
			return ipe80ic.ToBytes(GetAllHeaderLines());
		}

		/**
		 * Loads the header into the instance.
		 * @param header The complete header.
		 * @param checkForChanges Indicates whether changes caused by resetting
		 * the model should be recorded.
		 */
		public void Config(string header, bool checkForChanges) {
			object _lock;
			System.Threading.Monitor.Enter(_lock = mSyncRoot);
			try {
				InitializeValues();
				SetNeedsInit(true);
				mHeader = header;
				SetHeaderConfig(header);
				ResetModel();
				if (checkForChanges) {
					SetInitialized();
				}
				mHeaderNeeded = false;
			} finally {
				System.Threading.Monitor.Exit(_lock);
			}
		}

		/**
		 * Sets the given value in the header given certain conditions.
		 * @param fieldName The name of the field to look for and use value.
		 * @param checkFlag Indicates whether or not to raise an exception if the
		 * value doesn't exist.
		 * @return Whether or not the value exists.
		 */
		protected internal bool SetValue(string fieldName, bool checkFlag) {
			object _lock;
			System.Threading.Monitor.Enter(_lock = mSyncRoot);
			try {
				if (HeaderFieldExist(fieldName)) {
					SetHeaderFieldValue(fieldName);
					return true;
				} else if (checkFlag) {
					String S = mHeaderName + " header is missing the required field \"" + fieldName + "\".";
					throw new ipe80e5(3007, S);
				}
				return false;
			} finally {
				System.Threading.Monitor.Exit(_lock);
			}
		}

		/**
		 * Gets the associated valued in the header.
		 * @param fieldName The name of the field to look for and use value.
		 * @return Whether or not the value exists.
		 */
		protected internal void GetValue(ipe80jl sb, string fieldName, bool checkFlag) {
			sb.Replace(SetValue(fieldName, checkFlag) ? GetCurrentValue() : "");
		}

		/**
		 * Gets the associated valued in the header.
		 * @param fieldName The name of the field to look for and use value.
		 * @param checkFlag Indicates whether or not to raise an exception if the
		 * value doesn't exist.
		 */
		protected internal void GetValue(ipe80jl sb, string fieldName, string tagname, bool checkFlag) {
			GetValue(sb, fieldName, checkFlag);
			SetValue(tagname, true);
		}

		protected internal bool GetBoolean(ipe80jl sb) {
			if (sb.Length() == 0)
				return false;
			return sb.StartsWith("Yes");
		}

		protected internal void SetValue(ipe80jl sb, String S) {
			sb.Replace(S);
			mHeaderNeeded = true;
		}

		protected internal void SetBoolean(ipe80jl sb, bool B) {
			SetValue(sb, B ? "Yes" : "No");
		}

		protected internal void WriteBeginTag(ipe80jl sb, string tagname, int tablevel, bool addCrLf) {
			for(int i=0; i<tablevel; i++) {
				sb.Append("  ");
			}
			sb.Append("<" + tagname + ">" + (addCrLf==true? "\r\n" : ""));
		}

		protected internal void WriteEndTag(ipe80jl s, string tagname, int tablevel) {
			WriteEndTag(s, tagname, tablevel, tablevel > 0);
		}

		protected internal void WriteEndTag(ipe80jl sb, string tagname, int tablevel, bool addCrLf) {
			for(int i=0; i<tablevel; i++) {
				sb.Append("  ");
			}
			sb.Append("</" + tagname + ">" + (addCrLf==false? "" : "\r\n"));
		}

		protected internal void WriteString(ipe80jl sb, string tagname, string S, int tablevel) {
			WriteBeginTag(sb, tagname, tablevel, false);
			sb.Append(S);
			WriteEndTag(sb, tagname, 0, true);
		}

		protected internal void WriteValue(ipe80jl sb, string tagname, ipe80jl S, int tablevel) {
			WriteString(sb, tagname, S.Value(), tablevel);
		}

		protected internal void WriteValue(ipe80jl sb, string tagname, string subtypetag, ipe80jl S, int tablevel) {
			WriteBeginTag(sb, tagname, tablevel, true);
			WriteValue(sb, subtypetag, S, tablevel+1);
			WriteEndTag(sb, tagname, tablevel);
		}
	}
}
