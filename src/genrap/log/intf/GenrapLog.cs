/*
 * Declares a logger with three log overloads, chosen by whether the type argument is a MsgType,
 * InfoMsgType or WarningMsgType, plus two exception loggers that take a Throwable with or without
 * an extra message.
 */
using genrap.log.intf;
using com.ms.vjsharp.cor;

namespace genrap.log.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface GenrapLog
	{

		void log(genrap.log.types.MsgType type, string msg);

		void log(genrap.log.types.InfoMsgType type, string msg);

		void log(genrap.log.types.WarningMsgType type, string msg);

		void logException(java.lang.Throwable t, string msg);

		void logException(java.lang.Throwable t);

	}
}
