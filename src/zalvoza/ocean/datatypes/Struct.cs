// zalvoza.ocean.datatypes.Struct: an object that can give its fields as an immutable record.
using System;

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// A structure whose fields can be read out as an ImmRecord.
	/// </summary>
	public interface Struct
	{
		ImmRecord toImm();
	}
}
