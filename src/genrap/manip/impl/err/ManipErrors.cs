/*
 * Error helpers. Each factory throws a ManipException itself instead of returning, so a call site
 * written as throw ManipErrors.x() never reaches its own throw. checkData and errN throw a
 * message-less ManipException on false or null.
 */
using System;
namespace genrap.manip.impl.err
{

public class ManipErrors
{
	public static java.lang.Error wrongData()
	{
		throw new ManipException();
	}
	public static java.lang.Error internalError()
	{
		throw new ManipException("INTERNAL MANIP ERROR !!!!!");
	}
	public static java.lang.Error inconsistentSchema()
	{
		throw new ManipException("INCONSISTENT SCHEMA !!!!!");
	}
	public static java.lang.Error notYetImplemented()
	{
		throw new ManipException("Not yet implemented :(");
	}

	public static void checkData(System.Boolean b)
	{
		if (!b)
			throw new ManipException();
	}
	public static void errN(System.Object objOrNull)
	{
		if (objOrNull == null)
			throw new ManipException();
	}
}
}
