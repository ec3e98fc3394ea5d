using System;

namespace ZennoRio
{
	/// <summary>
	/// Inside ZennoRio this name shadows System.StringComparer, which using System also
	/// imports.
	/// </summary>
	public interface StringComparer
	{
		int compare(string x, string y);

	}
}
