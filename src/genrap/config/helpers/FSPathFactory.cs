// Factory of special FSPath values for the configuration dialogs: the "no path" entry of an empty path history.
using System;

namespace genrap.config.helpers
{
	public class FSPathFactory
	{
		/// <summary>
		/// The empty path, which stands for "no path chosen" in the path history lists.
		/// </summary>
		public static FSPath createNone()
		{
			return FSPath.create("");
		}
	}
}
