/*
 * Unchecked error carrying a message for the user. Only the constructor taking both a message and
 * a cause stores the cause and its formatted trace; printStackTrace prints the message and that
 * trace, and tryGetCauseMessage returns null when no cause was stored.
 */
using System;
using java.lang;
using ocean.common;

namespace ocean.common{

	public class UserError : RuntimeException
	{
		private string stackTrace;
		private java.lang.Exception cause;

		public UserError(){
		}

		public UserError(string message) : base(message)
		{
		}

		/// <summary>
		/// Uses the cause's string form as the message but keeps neither the cause nor its trace.
		/// </summary>
		public UserError(java.lang.Exception cause) : base(((Throwable)cause).ToString())
		{
		}

		public UserError(string message, java.lang.Exception cause) : base(message)
		{
			stackTrace=Err.getTrace(0, cause);
			this.cause=cause;
		}

		public override void printStackTrace() {
			java.lang.System.err.print((new StringBuffer()).append(getMessage()).append("\n").ToString());
			java.lang.System.err.print((new StringBuffer()).append("trace: ").append(stackTrace).append("\n").ToString());
		}

		public virtual string tryGetMessage() {
			string result=base.getMessage();
			return result;
		}

		public virtual string tryGetCauseMessage() {
			string result;
			if(cause!=null)
				result=((Throwable)cause).getMessage();
			else
				result=null;
			return result;
		}
	}
}
