/*
 * Collects ipe80ju attributes in aep, and fh writes them all into one content object finished with
 * aci 49. fn replaces the list with entries parsed from input, calling b(false) on each before its
 * own fn.
 */
using nsoftware.core;

namespace nsoftware.core {
	internal class ipe80j6 : ipe80y {
		internal nsoftware.core.j2cs.ipe80f aep = new nsoftware.core.j2cs.ipe80f();
		
		public ipe80j6() { 
			this.aci = 49;
		}
		public void a(ipe80ju attribute) {
			this.aep.Add(attribute);
		}
		public override void fh(ipe80ig output) {
		    ipe80ig content = new ipe80ig();
			
			for (int index = 0; index < this.aep.c(); ++index) {
				// A null entry also fails this test and throws 222.
				if (!(this.aep.d(index) is ipe80ju))
					throw new ipe80e5(222, "Type validation error in SetOfAttributeValues.");
				((ipe80ju)this.aep.d(index)).fh(content);
			}
			
			content.b(this.aci);
			output.a(content.o(), content.n(), content.r());
		}
		public override void fn(ipe80ig input) {
			ipe80ig content = input.er();
			this.c(content);
			this.aep = new nsoftware.core.j2cs.ipe80f();
			
			while (!content.i()) {
				ipe80ju attribute = new ipe80ju();
				((ipe80y)attribute).b(false);
				attribute.fn(content);
				
				this.aep.Add(attribute);
			}
			
			content.eo();
		}
	}
}
