/*
 * Orders two strings by numeric value when both parse as doubles, and otherwise falls back to
 * String.Compare; one shared instance is exposed.
 */
using System;
namespace ZennoRio
{
	public class NumberStringComparer : StringComparer
	{
		private NumberStringComparer()
		{

		}

		public int compare(string x, string y)
		{
			double ux;
			double hy;
			try
			{
				ux=Double.Parse(x);
				hy=Double.Parse(y);
			}
			catch( Exception)
			{
				return String.Compare(x,y);
			}
			double r=ux-hy;
			return r<0 ? -1 : r>0 ? 1 : 0;
		}

		public static StringComparer INSTANCE=new NumberStringComparer();
	}
}
