// J# runtime replacement (stand-in for vjslib): java.lang.Throwable and the base exception classes.
// Throwable derives from System.Exception; getMessage() is null when no message was given.
using System;

namespace java.lang
{
	public partial class Throwable : global::System.Exception
	{
		private readonly string detailMessage;
		private Throwable cause;

		public Throwable() { }
		public Throwable(string message) : base(message) { detailMessage = message; }
		public Throwable(string message, global::System.Exception cause) : base(message, cause) { detailMessage = message; this.cause = cause as Throwable; }

		public virtual string getMessage() { return detailMessage; }
		public virtual string getLocalizedMessage() { return getMessage(); }
		public virtual Throwable getCause() { return cause; }

		// Java's clone() as the J# mapping names it; converted subclasses override it.
		public new virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			string name = Class.FromType(GetType()).getName();
			string msg = getLocalizedMessage();
			return msg != null ? name + ": " + msg : name;
		}
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
		public Error(string message, global::System.Exception cause) : base(message, cause) { }
	}
}
