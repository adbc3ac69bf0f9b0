/*
 * Derives from ipe80e5, handing its code and message to the base constructor.
 */
namespace nsoftware.core {
	
	internal class ipe80em : nsoftware.core.ipe80e5 {
			
		internal ipe80em(int code, string message) : base(code, message){
		}
	}
}
