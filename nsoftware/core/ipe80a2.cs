/*
 * Holds a host string and a client ID string, both empty by default, set either through the
 * two-argument constructor or through the setters.
 */
namespace nsoftware.core {
  internal class ipe80a2 : ipe80jb {
		private string mHost = "";
		private string mClientId = "";

    public ipe80a2() {}

		public ipe80a2(string host, string clientId) {
			mHost = host;
			mClientId = clientId;
		}

		public string GetHost() {
			return mHost;
		}

		public string GetClientId() {
			return mClientId;
		}

		public void SetHost(string newMHost) {
			mHost = newMHost;
		}

		public void SetClientId(string newMClientId) {
			mClientId = newMClientId;
		}
  }
}
