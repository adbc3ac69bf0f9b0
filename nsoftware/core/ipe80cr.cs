/*
 * Derives from ipe80e5, passing a numeric code and a message straight to the base constructor.
 */
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
	internal class ipe80cr : ipe80e5 {
			
		internal ipe80cr(int code, string message) : base(code, message){
		}
	}
}
