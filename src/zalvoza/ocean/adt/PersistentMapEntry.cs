// zalvoza.ocean.adt.PersistentMapEntry: one key and value of a PersistentMap.
using System;
using schema.runtime.@internal.tree;

namespace zalvoza.ocean.adt
{
	public class PersistentMapEntry : BalancedTreeObject
	{
		public readonly object key;
		public readonly object value;

		public PersistentMapEntry(object key, object value)
		{
			this.key = key;
			this.value = value;
		}

		/// <summary>
		/// The entry keeps no data about its subtrees. When the tree rebuilds nodes around it, it
		/// reuses this same entry.
		/// </summary>
		public virtual BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight)
		{
			return this;
		}

		/// <summary>
		/// The tree hands back the entry itself, and PersistentMap casts it to read the key and
		/// value.
		/// </summary>
		public virtual object getContent()
		{
			return this;
		}
	}
}
