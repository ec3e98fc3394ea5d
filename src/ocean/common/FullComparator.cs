/*
 * Declares a comparison of two objects that yields an int rather than a boolean.
 */
using System;

using java.lang;

namespace ocean.common
  {

	public interface FullComparator
	{
		int compare(Object o1, Object o2);
	}
}
