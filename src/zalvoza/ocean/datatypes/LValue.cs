/*
 * Declares a slot that can be set to and read back as an ImmObj.
 */
using java.io;
using java.lang;
using java.util;

namespace zalvoza.ocean.datatypes
{
	public interface LValue
	{
		void set(ImmObj v);
		ImmObj get();
	}
}
