/*
 * Declares a comparison of two objects that yields a boolean result.
 */
using System;

using java.lang;

namespace ocean.common
  {

	public interface EqualsComparator
	{
		bool compare(Object o1, Object o2);
	}
}
