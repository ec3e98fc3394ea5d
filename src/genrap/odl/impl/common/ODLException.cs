/*
 * Unchecked ODL failure, with or without a message, raised through ODLErr.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
namespace genrap.odl.impl.common
{
	public class ODLException : RuntimeException
	{
		public ODLException(String msg)
            : base(msg)
		{
		}
		public ODLException()
		{
		}
	}
}
