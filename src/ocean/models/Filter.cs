/*
 * Declares a one-argument mapping from an object to a result object.
 */
using System;

using java.lang;
using ocean.common;

namespace ocean.models
  {

	public interface Filter
	{
		Object filter(Object o);
	}
}
