/*
 * Holds a file name, an alias and a password as strings; the shorter constructors chain to the
 * three-argument one, passing empty strings for whatever they omit.
 */
namespace nsoftware.core {
	internal class ipe80ad : ipe80jb {
		 public ipe80ad() : this("") {
		}

		public ipe80ad(string fileName) : this(fileName, "") {
		}

		public ipe80ad(string fileName, string alias) : this (fileName, alias, "") {
		}

		private string mAlias = "";
		private string mFileName = "";
		private string mPassword = "";

		/// <summary>
		/// The only constructor that assigns the fields; when built with just a file name, for
		/// example, alias and password end up as "".
		/// </summary>
		public ipe80ad(string inFileName, string outAlias, string outPassword) {
			mFileName = inFileName;
			mAlias = outAlias;
			mPassword = outPassword;
		}

		public string GetAlias() {
		return mAlias;
		}

		public string GetFileName() {
			return mFileName;
		}

		public string GetPassword() {
			return mPassword;
		}

		public void SetAlias(string newMAlias) {
			mAlias = newMAlias;
        }

		public void SetFileName(string newMFileName) {
			mFileName = newMFileName;
		}

		public void SetPassword(string newMPassword) {
			mPassword = newMPassword;
    }
  }
}
