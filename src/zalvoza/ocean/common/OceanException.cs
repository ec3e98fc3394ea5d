// zalvoza.ocean.common.OceanException: the unchecked failure of the zalvoza.ocean code.
using System;
using java.lang;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// Thrown for failed checks and failed operations (network, reflection); unlike Err it does not
	/// log, so callers may catch it and go on.
	/// </summary>
	public class OceanException : global::ocean.common.BaseRuntimeException
	{
		public OceanException(string message) : base(message)
		{
		}

		public OceanException(Throwable cause) : base(cause)
		{
		}

		public static void ensure(bool b)
		{
			if (!b)
			{
				throw new OceanException("ensure");
			}
		}

		/// <summary>
		/// Throws when the condition is true, the opposite of ensure.
		/// </summary>
		public static void errB(bool b)
		{
			if (b)
			{
				throw new OceanException("errB");
			}
		}
	}
}
