// ocean.common.BaseRuntimeException: the unchecked exception base of the schema and XML errors.
using System;
using java.lang;

namespace ocean.common
{
	/// <summary>
	/// Base of the project's unchecked exceptions. A cause given without a message lends its text
	/// as the message, as in Java.
	/// </summary>
	public class BaseRuntimeException : RuntimeException
	{
		public BaseRuntimeException()
		{
		}

		public BaseRuntimeException(string message) : base(message)
		{
		}

		public BaseRuntimeException(Throwable cause) : base(cause == null ? null : cause.ToString(), cause)
		{
		}

		public BaseRuntimeException(string message, Throwable cause) : base(message, cause)
		{
		}
	}
}
