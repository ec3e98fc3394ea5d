/*
 * Returns the properties as a new array ordered by name, ignoring case. It copies them into a
 * plain array, sorts that with the shared sorter and the name comparator below, and rebuilds a
 * PropertyArray in the sorted order.
 */
namespace genrap.ufscomp.impl
{
	public class PropertyArraySorter
	{
		public static genrap.ufscomp.types.PropertyArray sort(genrap.ufscomp.types.PropertyArray props)
		{
			genrap.ufscomp.types.Property[] arr = new genrap.ufscomp.types.Property[props.size()];
			int i;
			for (i = 0; i < props.size(); i++)
			{
				arr[i] = props.@get(i);
			}
			
			ocean.common.Sorter.sort(arr, new PropertyArraySorter.PropertyNameComparator());
			genrap.ufscomp.types.PropertyArray result = genrap.ufscomp.types.PropertyArray.EMPTY;
			int j;
			genrap.ufscomp.types.Property prop;
			for (j = 0; j < props.size(); j++)
			{
				prop = arr[j];
				ocean.common.Err.errN(prop);
				result = result.@add(prop);
			}
			
			return result;
		}

		public PropertyArraySorter()
		{
		}

		/// <summary>
		/// Compares the upper-cased names, so "beta" and "Alpha" compare as "BETA" and "ALPHA" and
		/// Alpha sorts first. Names that differ only in case compare as equal.
		/// </summary>
		public class PropertyNameComparator : ocean.common.FullComparator
		{
			public virtual int compare(object o1, object o2)
			{
				genrap.ufscomp.types.Property first = (genrap.ufscomp.types.Property)o1;
				genrap.ufscomp.types.Property second = (genrap.ufscomp.types.Property)o2;
				int cmp = com.ms.vjsharp.lang.StringImpl.compareTo(com.ms.vjsharp.lang.StringImpl.toUpperCase(first.getName()), com.ms.vjsharp.lang.StringImpl.toUpperCase(second.getName()));
				return cmp;
			}
		}
	}
}
