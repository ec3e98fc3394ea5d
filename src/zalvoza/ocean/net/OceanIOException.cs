// zalvoza.ocean.net.OceanIOException: an IOException carried as an unchecked OceanException.
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	/// <summary>
	/// Wraps an IO failure of a socket so callers only deal with OceanException.
	/// </summary>
	public class OceanIOException : OceanException
	{
		public OceanIOException(java.io.IOException cause) : base(cause)
		{
		}
	}
}
