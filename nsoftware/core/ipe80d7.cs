/*
 * Forwards fh and fn to the ipe80fi held in field a, adding nothing of its own.
 */
namespace nsoftware.core {
	internal class ipe80d7 : ipe80y {
		internal ipe80fi a = new ipe80fi();
		
		public ipe80d7() {
		}
		public override void fh(ipe80ig output) {
			this.a.fh(output);
		}
		public override void fn(ipe80ig input) {
			this.a.fn(input);
		}
	}
}
