/*
 * Pairs an ipe80cy identifier with an ipe80jy value set. fh writes both and finishes with
 * content.v() instead of content.b(aci), and fn reads them in the same order.
 */
namespace nsoftware.core {
	internal class ipe80ju : ipe80y {
		internal ipe80cy a = new ipe80cy();
		internal ipe80jy b = new ipe80jy();
		
		public ipe80ju() { 
			this.aci = 48;
		}
		public override void fh(ipe80ig output) {
			ipe80ig content = new ipe80ig();
			this.a.fh(content);
			this.b.fh(content);
			content.v();
			output.a(content.o(), content.n(), content.r());
		}
		public override void fn(ipe80ig input) {
			ipe80ig content = input.er();
			this.c(content);
			this.a.fn(content);
			this.b.fn(content);
			content.eo();
		}
	}
}
