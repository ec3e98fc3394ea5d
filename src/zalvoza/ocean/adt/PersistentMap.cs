// zalvoza.ocean.adt.PersistentMap: an immutable sorted map on a balanced tree.
using System;
using schema.runtime.@internal.tree;

namespace zalvoza.ocean.adt
{
	/// <summary>
	/// An immutable map sorted by key: put and remove return a new map and leave this one
	/// unchanged, each in O(log n). Keys are ordered by the given comparator, or by their natural
	/// order (strings ordinally, as Java compares them; otherwise IComparable, which the boxed Java
	/// numbers implement). The iterator gives
	/// PersistentMapEntry objects in key order.
	/// </summary>
	public class PersistentMap
	{
		private static readonly java.util.Comparator NATURAL = new PersistentMap.NaturalComparator();

		private readonly java.util.Comparator cmp;
		private readonly BalancedTree tree;

		public PersistentMap() : this(NATURAL)
		{
		}

		public PersistentMap(java.util.Comparator cmp)
		{
			global::ocean.common.Err.errN(cmp);
			this.cmp = cmp;
			this.tree = null;
		}

		private PersistentMap(java.util.Comparator cmp, BalancedTree tree)
		{
			this.cmp = cmp;
			this.tree = tree;
		}

		/// <summary>
		/// An entry whose key is already present replaces the old one.
		/// </summary>
		public virtual PersistentMap put(PersistentMapEntry entry)
		{
			return new PersistentMap(cmp, BalancedTree.insert(tree, new PersistentMap.KeyGuide(cmp, entry.key), entry));
		}

		public virtual PersistentMap put(object key, object value)
		{
			return put(new PersistentMapEntry(key, value));
		}

		/// <summary>
		/// Null both for a missing key and for a key stored with null; contains tells them apart.
		/// </summary>
		public virtual object get(object key)
		{
			PersistentMapEntry entry = (PersistentMapEntry) BalancedTree.get(tree, new PersistentMap.KeyGuide(cmp, key));
			return entry == null ? null : entry.value;
		}

		public virtual bool contains(object key)
		{
			return BalancedTree.contains(tree, new PersistentMap.KeyGuide(cmp, key));
		}

		/// <summary>
		/// A missing key returns this same map.
		/// </summary>
		public virtual PersistentMap remove(object key)
		{
			if (!contains(key))
			{
				return this;
			}
			return new PersistentMap(cmp, BalancedTree.remove(tree, new PersistentMap.KeyGuide(cmp, key)));
		}

		public virtual java.util.Iterator getIterator()
		{
			return new BalancedTreeJavaIterator(tree);
		}

		/// <summary>
		/// Equal when both hold the same keys (as this map's comparator sees them) with Equals
		/// values; null values are equal to each other.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			PersistentMap other = obj as PersistentMap;
			if (other == null)
			{
				return false;
			}
			java.util.Iterator it = getIterator();
			java.util.Iterator it2 = other.getIterator();
			while (it.hasNext() && it2.hasNext())
			{
				PersistentMapEntry e = (PersistentMapEntry) it.next();
				PersistentMapEntry e2 = (PersistentMapEntry) it2.next();
				if (cmp.compare(e.key, e2.key) != 0)
				{
					return false;
				}
				if (e.value == null ? e2.value != null : !e.value.Equals(e2.value))
				{
					return false;
				}
			}
			return it.hasNext() == it2.hasNext();
		}

		public override int GetHashCode()
		{
			int h = 0;
			for (java.util.Iterator it = getIterator(); it.hasNext(); )
			{
				PersistentMapEntry e = (PersistentMapEntry) it.next();
				h += e.value == null ? 0 : e.value.GetHashCode();
			}
			return h;
		}

		/// <summary>
		/// Steers the search by comparing the wanted key with each node's key.
		/// </summary>
		private sealed class KeyGuide : BalancedTreeGuide
		{
			private readonly java.util.Comparator cmp;
			private readonly object key;

			public KeyGuide(java.util.Comparator cmp, object key)
			{
				this.cmp = cmp;
				this.key = key;
			}

			public BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				int c = cmp.compare(key, ((PersistentMapEntry) node.@object).key);
				if (c < 0)
				{
					return new BalancedTreeGuide.Answer(-1, this);
				}
				if (c == 0)
				{
					return new BalancedTreeGuide.Answer(0, null);
				}
				return new BalancedTreeGuide.Answer(1, this);
			}
		}

		private sealed class NaturalComparator : java.util.Comparator
		{
			public int compare(object o1, object o2)
			{
				if (o1 is string && o2 is string)
				{
					return string.CompareOrdinal((string) o1, (string) o2);
				}
				return ((IComparable) o1).CompareTo(o2);
			}
		}
	}
}
