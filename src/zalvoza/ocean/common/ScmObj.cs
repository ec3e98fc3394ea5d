// zalvoza.ocean.common.ScmObj: the base of values that can write a debug form of themselves.
using System;
using java.io;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// A value with a short readable form for logs and debugging, written by writeDbg.
	/// </summary>
	public abstract class ScmObj
	{
		public abstract void writeDbg(Writer @out);
	}
}
