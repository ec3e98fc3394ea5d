using System;
using ocean.common;
using ocean.delegates;
namespace ocean.common
{

	/**
	* Sorts array.
	* Comparators are a part of class product (generated base on schema).
	*/
	public class Sorter
	{
		/// <summary>
		/// Sorts in place; Array.Sort is not stable, so elements the comparator rates equal may be
		/// reordered.
		/// </summary>
		public static void sort(object[] arr, FullComparator comp) {
			System.Array.Sort(arr, new ComparatorAdapter(comp));
		}

		/// <summary>
		/// Adapts a FullComparator to IComparer so that Array.Sort can use it.
		/// </summary>
		public class ComparatorAdapter : System.Collections.IComparer{
			public readonly ocean.common.FullComparator comparator;

			public virtual int Compare(object arg0, object arg1) {
				int temp;
				temp=comparator.compare(arg0, arg1);return temp;
			}

			public ComparatorAdapter(ocean.common.FullComparator comparator) {
				this.comparator = comparator;
			}

		}
	}
}
