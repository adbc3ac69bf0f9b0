/*
 * Subclass of ipe80g4 with no members of its own; ipe80ju and ipe80jw use it for their identifier
 * field a.
 */
namespace nsoftware.core {
	internal class ipe80cy : ipe80g4 {
		public ipe80cy() : base() {			
		}
	}
}
