/*
 * Keeps a list of ipe80js entries in field a. fh encodes each into a fresh content object,
 * finishes it with aci 48 and writes it to output. fn discards the list and parses entries until
 * content.i() is true.
 */
namespace nsoftware.core {
	internal class ipe80fi : ipe80y {
		internal nsoftware.core.j2cs.ipe80f a = new nsoftware.core.j2cs.ipe80f();
		
		public ipe80fi() { 
			this.aci = 48;
		}
		public override void fh(ipe80ig output) {
			ipe80ig content = new ipe80ig();

			for (int index = 0; index < this.a.c(); ++index) {
				if (!(this.a.d(index) is ipe80js))
					throw new ipe80e5(222, "Type validation error in RDNSequence.");
				((ipe80js)this.a.d(index)).fh(content);
			}
			
			content.b(this.aci);
			output.a(content.o(), content.n(), content.r());
		}
		public override void fn(ipe80ig input) {
			ipe80ig content = input.er();
			this.c(content);
			this.a = new nsoftware.core.j2cs.ipe80f();
			
			while (!content.i()) {
				ipe80js entry = new ipe80js();
				entry.fn(content);
				
				this.a.Add(entry);
			}
			
			content.eo();
		}
	}
}
