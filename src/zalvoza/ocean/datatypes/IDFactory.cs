// zalvoza.ocean.datatypes.IDFactory: makes IDs that are free in a collection.
using System;

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// Gives a new ID not used yet in the given collection.
	/// </summary>
	public interface IDFactory
	{
		string create(ImmCol col);
	}
}
