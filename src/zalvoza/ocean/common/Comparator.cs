/*
 * Declares an int-valued comparison of two objects in this namespace.
 */
using System;

using java.lang;

namespace zalvoza.ocean.common
{
	public interface Comparator
	{
		int compare(Object o1, Object o2);
	}
}
