/*
 * Declares an int-coded logger. Its four constants, 0 to 3, are the message codes defined beside
 * the int msgType taken by log and logln. Nothing in either signature limits msgType to those four
 * values.
 */
using genrap.log.intf;
using com.ms.vjsharp.cor;

namespace genrap.log.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface LogIntf
	{
		public const int SQL_MSG = 0;

		public const int INFO_MSG = 1;

		public const int WARNING_MSG = 2;

		public const int ERROR_MSG = 3;

		void log(int msgType, string msg);

		void logln(int msgType, string msg);

	}
}
