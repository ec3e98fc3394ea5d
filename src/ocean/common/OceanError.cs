/*
 * Unchecked error thrown by Err after it reports a failure; the constructors taking a cause fold
 * that cause's message and formatted stack trace into this error's own message.
 */
using java.lang;
using ocean.common;

namespace ocean.common{
	public class OceanError : RuntimeException
	{
		private string stackTrace;

		public OceanError(){
		}

		public OceanError(string message) : base(message)
		{
		}

		public OceanError(Throwable cause)
			: base((new StringBuffer()).append("Inner exception: ").append(cause.getMessage()).append("\n").append(Err.getTrace(0, cause)).ToString())
		{

		}

		public OceanError(string message, Throwable cause)
			: base((new StringBuffer()).append(message).append("\nInner exception: ").append(cause.getMessage()).append("\n").append(Err.getTrace(0, cause)).ToString())
		{
		}
	}
}
