/*
 * Accumulates tree-view nodes in one mutable field: nodes are appended one at a time or from
 * another collection, optionally sorted by display text, and then taken out with dispose. Every
 * call after construction works on the same field, so sorting affects both earlier and later
 * additions until the next sort. dispose returns the current collection without clearing it.
 */
namespace genrap.ufscomp.impl
{
	public class TreeViewNodesBuilder
	{
		private genrap.ufscomp.types.TreeViewNodes nodes;
		public TreeViewNodesBuilder(genrap.ufscomp.types.TreeViewNodes nodes)
		{
			this.nodes = nodes;
		}

		public TreeViewNodesBuilder()
		{
			nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
		}

		public virtual void add(genrap.ufscomp.types.TreeViewNode node)
		{
			nodes = nodes.@add(node);
		}

		public virtual void concat(genrap.ufscomp.types.TreeViewNodes others)
		{
			int i;
			int count;
			for (i = 0, count = others.size(); i < count; i++)
			{
				nodes = nodes.@add(others.@get(i));
			}
			
		}

		/// <summary>
		/// Round-trips through an array because the shared sorter works on arrays, then rebuilds
		/// the collection from the sorted array.
		/// </summary>
		public virtual void sort()
		{
			genrap.ufscomp.types.TreeViewNode[] arr = createArr(nodes);
			ocean.common.Sorter.sort(arr, new TreeViewNodesBuilder.TextToDisplayComparator());
			nodes = createColl(arr);
		}

		private static genrap.ufscomp.types.TreeViewNode[] createArr(genrap.ufscomp.types.TreeViewNodes arr)
		{
			genrap.ufscomp.types.TreeViewNode[] result = new genrap.ufscomp.types.TreeViewNode[arr.size()];
			int i;
			for (i = 0; i < arr.size(); i++)
			{
				result[i] = arr.@get(i);
			}
			
			return result;
		}

		/// <summary>
		/// Null array slots are skipped, so the rebuilt collection can be shorter than the array.
		/// </summary>
		private static genrap.ufscomp.types.TreeViewNodes createColl(genrap.ufscomp.types.TreeViewNode[] arr)
		{
			genrap.ufscomp.types.TreeViewNodes result = genrap.ufscomp.types.TreeViewNodes.EMPTY;
			int i;
			genrap.ufscomp.types.TreeViewNode node;
			for (i = 0; i < arr.Length; i++)
			{
				node = arr[i];
				if (node != null)
				{
					result = result.@add(node);
				}
				
			}
			
			return result;
		}

		public virtual genrap.ufscomp.types.TreeViewNodes dispose()
		{
			return nodes;
		}

		public virtual bool isEmpty()
		{
			int empty;
			if (nodes.size() != 0)
			{
				empty = 0;
			}
			else
			{
				empty = 1;
			}
			
			return (empty != 0);
		}

		/// <summary>
		/// Compares the lower-cased display texts, so "beta" sorts after "Alpha" because "beta"
		/// compares above "alpha". Texts that differ only in case compare as equal.
		/// </summary>
		public class TextToDisplayComparator : ocean.common.FullComparator
		{
			public virtual int compare(object o1, object o2)
			{
				genrap.ufscomp.types.TreeViewNode first = (genrap.ufscomp.types.TreeViewNode)o1;
				genrap.ufscomp.types.TreeViewNode second = (genrap.ufscomp.types.TreeViewNode)o2;
				int cmp = com.ms.vjsharp.lang.StringImpl.compareTo(com.ms.vjsharp.lang.StringImpl.toLowerCase(first.getTextToDisplay()), com.ms.vjsharp.lang.StringImpl.toLowerCase(second.getTextToDisplay()));
				return cmp;
			}
		}
	}
}
