/*
 * Pairs an ipe80d7 with an ipe80g5. fh writes a then b into one content object finished with aci
 * 48, and fn reads them back in that same order.
 */
namespace nsoftware.core {
	internal class ipe80jh : ipe80y {
		internal ipe80d7 a = new ipe80d7();
		
		internal ipe80g5 b = new ipe80g5();
		
		public ipe80jh() { 
			this.aci = 48;
		}
		public override void fh(ipe80ig output) {
			ipe80ig content = new ipe80ig();
			this.a.fh(content);
			this.b.fh(content);
			content.b(this.aci);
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
