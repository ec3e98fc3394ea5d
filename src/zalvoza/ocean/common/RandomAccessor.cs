/*
 * Declares indexed read access: an element count and lookup by index.
 */
using System;

using java.lang;

namespace zalvoza.ocean.common
{
	public interface RandomAccessor
	{
		int size();
		Object at(int index);
	}
}
