// Name-value lookups: finds pairs by name, case-insensitively, in a parsed descriptor.
using com.ms.vjsharp.cor;
namespace oracle.net.nl
{
	public class NVNavigator
	{
		public NVNavigator()
		{
		}

		/// <summary>
		/// The first direct child of pair named name, or null.
		/// </summary>
		public virtual NVPair findNVPair(NVPair pair, string name)
		{
			if (pair == null || name == null)
			{
				return null;
			}
			for (int i = 0; i < pair.getListSize(); i++)
			{
				NVPair child = pair.getListElement(i);
				if (string.Equals(child.getName(), name, System.StringComparison.OrdinalIgnoreCase))
				{
					return child;
				}
			}
			return null;
		}

		/// <summary>
		/// pair itself when it has the name, else the first match depth-first below it, or null.
		/// </summary>
		public virtual NVPair findNVPairRecurse(NVPair pair, string name)
		{
			if (pair == null || name == null)
			{
				return null;
			}
			if (string.Equals(pair.getName(), name, System.StringComparison.OrdinalIgnoreCase))
			{
				return pair;
			}
			for (int i = 0; i < pair.getListSize(); i++)
			{
				NVPair found = findNVPairRecurse(pair.getListElement(i), name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
