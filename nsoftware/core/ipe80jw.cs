/*
 * Pairs an ipe80cy identifier with one generic ipe80y value whose b(false) is set at construction.
 * fh writes them in order and finishes with content.v().
 */
namespace nsoftware.core {
	internal class ipe80jw : ipe80y {
		internal ipe80cy a = new ipe80cy();
		internal ipe80y b = new ipe80y();
		
		public ipe80jw() { 
			this.aci = 48;
			this.b.b(false);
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
			// After parsing, the value also gets b(content); ipe80jy instead passes content.t() to
			// b for its values.
			this.b.b(content);
			content.eo();
		}
	}
}
