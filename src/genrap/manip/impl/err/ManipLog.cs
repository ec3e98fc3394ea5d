/*
 * Forwards warnings, tagged as inconsistent data, and caught throwables to the shared
 * GenrapLogFact instance.
 */
using System;
namespace genrap.manip.impl.err
{

public class ManipLog
{

	public static void inconsistentData(System.String msg)
	{
		genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createInconsistentData(),
				msg);
	}

	public static void info(java.lang.Throwable t)
	{
		genrap.log.fact.GenrapLogFact.getInstance().logException(t);
	}
}
}
