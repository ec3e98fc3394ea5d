// ocean.common.SpecialDirs: the user's special folders.
using System;

namespace ocean.common
{
	public class SpecialDirs
	{
		private SpecialDirs()
		{
		}

		/// <summary>
		/// The user's personal documents folder ("My Documents"); on systems without one, the home
		/// folder. It ends with the separator, as the registration keys' paths are the folder and
		/// the file name put together.
		/// </summary>
		public static string getPersonalDir()
		{
			string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (dir == null || dir.Length == 0)
			{
				dir = Environment.GetEnvironmentVariable("HOME");
			}
			return dir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? dir : dir + System.IO.Path.DirectorySeparatorChar;
		}
	}
}
