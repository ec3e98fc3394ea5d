/*
 * Declares a pair of calls that write one object and read one back.
 */
using System;

using java.io;

namespace zalvoza.ocean.io
{
	public interface Protocol
	{
		void write(Object obj);
		Object read();
	}
}
