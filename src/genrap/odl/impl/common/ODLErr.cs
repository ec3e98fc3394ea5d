/*
 * Sends expression errors and ODL warnings to the shared log, and raises ODLException for
 * failures. err is declared to return RuntimeException so callers can write throw ODLErr.err(),
 * though it always throws before returning.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.log.fact;
using genrap.log.types;
namespace genrap.odl.impl.common
{
	public class ODLErr : object
	{
		public static void incorrectExpr(String msg)
		{
			GenrapLogFact.getInstance().log(InfoMsgType.createExprError(), msg);
		}
		public static void warn(String msg)
		{
			GenrapLogFact.getInstance().log(WarningMsgType.createOdl(), msg);
		}
		public static java.lang.RuntimeException err()
		{
			throw new ODLException();
		}
		public static java.lang.RuntimeException err(String msg)
		{
			throw new ODLException(msg);
		}
			public static void  ensure(bool b)
		{
			if(!b)
			{
				err();
			}
		}

		public static void  validationErr(String @string)
		{
			throw new ODLException("validation error: " + @string);
		}
	}
}
