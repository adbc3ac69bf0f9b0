/*
 * Exception type deriving from ipe80e5 that hands a code, a message and optionally an inner
 * exception to its base.
 */
using System;

namespace nsoftware.core {
	internal class ipe80cd : ipe80e5 {
			
		internal ipe80cd(int code, string message) : base(code, message){
		}
		internal ipe80cd(System.Exception inner, int code, string message) : base(inner, code, message){
		}
	}
}
