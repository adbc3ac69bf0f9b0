/*
 * Gives ipe80kq, a subclass of ipe80e7, a static constructor that sets a, b and c to 0, 1 and 2.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core 
{
	internal class ipe80kq : ipe80e7
	{
		/// <summary>
		/// This runs once, before ipe80kq is first instantiated or one of its own static members is
		/// used. Because a, b and c are static members not declared in this class, reading them,
		/// even when written as ipe80kq.a, resolves to the declaring type and does not run this
		/// constructor.
		/// </summary>
		static ipe80kq()
		{
			a = 0;
			b = 1;
			c = 2;
		}
	}
}
