/*
 * Declares a single setter that takes any object value.
 */
using System;

namespace zalvoza.ocean.model
{
	public interface Settable
	{
		void set(Object value);
	}
}
