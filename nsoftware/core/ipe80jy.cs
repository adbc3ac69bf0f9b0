/*
 * Holds a list of ipe80y values; fh writes each into one content object finished with aci 49,
 * throwing 222 for a null entry, and fn replaces the list with values parsed from input.
 */
namespace nsoftware.core {
	internal class ipe80jy : ipe80y {
		internal nsoftware.core.j2cs.ipe80f aeo = new nsoftware.core.j2cs.ipe80f();
		
		public ipe80jy() {
			this.aci = 49;
		}
		public void a(ipe80y value) {
			this.aeo.Add(value);
		}
		public override void fh(ipe80ig output) {
			ipe80ig content = new ipe80ig();
			
			for (int index = 0; index < this.aeo.c(); ++index) {
				if (!(this.aeo.d(index) is ipe80y))
					throw new ipe80e5(222, "Type validation error in SetOfAttributeValues.");
				((ipe80y)this.aeo.d(index)).fh(content);
			}
			
			content.b(this.aci);
			output.a(content.o(), content.n(), content.r());
		}
		public override void fn(ipe80ig input) {
			ipe80ig content = input.er();
			this.c(content);
			this.aeo = new nsoftware.core.j2cs.ipe80f();
			
			while (!content.i()) {
				ipe80y value = new ipe80y();
				// b(false) is applied before fn and b(content.t()) after it; values added through
				// a() get neither call.
				value.b(false);
				value.fn(content);
				value.b(content.t());
				
				this.aeo.Add(value);
			}
			
			content.eo();
		}
	}
}
