/*
 * Unchecked exception, with or without a message, thrown by the ManipErrors helpers.
 */
using System;
namespace genrap.manip.impl.err
{

public class ManipException : java.lang.RuntimeException
{

	public ManipException(System.String msg) : base(msg)
	{
	}

	public ManipException() : base()
	{
	}

	private const long serialVersionUID = 5723882986578666038L;
}
}
