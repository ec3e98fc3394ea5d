/*
 * Sorts parameter keys by label without regard to case. It copies the keys into an array, sorts
 * the array with LabelComparator, then builds a new collection from EMPTY in sorted order.
 */
using System;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;
namespace genrap.ui.appLogic.mgrs.prompting.helper
{
	public class ParamKeySorter
	{

		public static ParamKeyWithNames sort(ParamKeyWithNames keys)
		{
            object[] arr = new object[keys.size()];
			for (int i = 0, n = keys.size(); i < n; i++)
			{
                arr[i] = keys.get(i);

			}
			Sorter.sort(arr, new LabelComparator());
			keys = ParamKeyWithNames.EMPTY;
			for (int i = 0; i < arr.Length; i++)
			{
				ParamKeyWithName pk = (ParamKeyWithName)arr[i];
				Err.errN(pk);
				keys = keys.add(pk);
			}
			return keys;
		}

		public class LabelComparator : FullComparator
		{

			public virtual int compare(object o1, object o2)
			{
				ParamKeyWithName l = (ParamKeyWithName)o1;
				ParamKeyWithName r = (ParamKeyWithName)o2;
				// Both labels are lowercased and then compared ordinally, so "B" and "b" compare
				// equal and "a" sorts before "B".
				int _result = string.CompareOrdinal(l.getLabel().ToLower(), r.getLabel().ToLower());
				return _result;
			}
		}
	}
}
