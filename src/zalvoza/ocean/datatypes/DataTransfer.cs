// zalvoza.ocean.datatypes.DataTransfer: one piece of transferred data with its format name.
using System;

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// An immutable value handed over in a transfer (clipboard, drag and drop, channel), labelled
	/// with the name of its format.
	/// </summary>
	public sealed class DataTransfer
	{
		public readonly string format;
		public readonly ImmObj data;

		public DataTransfer(string format, ImmObj data)
		{
			global::ocean.common.Err.errN(format, data);
			this.format = format;
			this.data = data;
		}
	}
}
