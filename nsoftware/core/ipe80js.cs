/*
 * Keeps a list of ipe80jw entries, and fh encodes each in turn into one content object finished
 * with aci 49. Any entry of another type throws 222. fn discards the list, parses entries until
 * content.i() is true, then calls content.eo().
 */
using nsoftware.core;

namespace nsoftware.core {
	internal class ipe80js : ipe80y {
		internal nsoftware.core.j2cs.ipe80f a = new nsoftware.core.j2cs.ipe80f();
		
		public ipe80js() { 
			this.aci = 49;
		}
		public override void fh(ipe80ig output) {
			ipe80ig content = new ipe80ig();

			for (int index = 0; index < this.a.c(); ++index) {
				if (!(this.a.d(index) is ipe80jw))
					throw new ipe80e5(222, "Type validation error in RDNSequence.");
				((ipe80jw)this.a.d(index)).fh(content);
			}
			
			content.b(this.aci);
			output.a(content.o(), content.n(), content.r());
		}
		public override void fn(ipe80ig input) {
			ipe80ig content = input.er();
			this.c(content);
			this.a = new nsoftware.core.j2cs.ipe80f();
			
			while (!content.i()) {
				ipe80jw entry = new ipe80jw();				
				entry.fn(content);
				
				this.a.Add(entry);
			}
			
			content.eo();
		}
	}
}
