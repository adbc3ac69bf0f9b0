/*
 * Subclass of ipe80bq with only a default constructor; ipe80jh holds one as its field b.
 */
namespace nsoftware.core {
	internal class ipe80g5 : ipe80bq {
		public ipe80g5() : base() {
		}
	}
}
