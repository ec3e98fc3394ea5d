// schema.runtime.internal.adt.PersistentArray: an immutable indexed list on a balanced tree.
using System;
using java.util;
using schema.runtime.@internal.tree;

namespace schema.runtime.@internal.adt
{
	/// <summary>
	/// An immutable list: set, insert and remove return a new array and leave this one unchanged.
	/// Elements sit in a BalancedTree whose nodes count their subtree, so every operation is
	/// O(log n). Null elements are allowed.
	/// </summary>
	public class PersistentArray
	{
		private readonly BalancedTree tree;

		public PersistentArray()
		{
			this.tree = null;
		}

		private PersistentArray(BalancedTree tree)
		{
			this.tree = tree;
		}

		public virtual int size()
		{
			return sizeOf(tree);
		}

		public virtual object get(int i)
		{
			checkIndex(i, size());
			return BalancedTree.get(tree, new PersistentArray.AtGuide(i));
		}

		public virtual PersistentArray set(int i, object v)
		{
			checkIndex(i, size());
			return new PersistentArray(BalancedTree.insert(tree, new PersistentArray.AtGuide(i), new PersistentArray.Item(v, 1)));
		}

		/// <summary>
		/// pos may equal size, which appends.
		/// </summary>
		public virtual PersistentArray insert(int pos, object v)
		{
			checkIndex(pos, size() + 1);
			return new PersistentArray(BalancedTree.insert(tree, new PersistentArray.BeforeGuide(pos), new PersistentArray.Item(v, 1)));
		}

		public virtual PersistentArray remove(int i)
		{
			checkIndex(i, size());
			return new PersistentArray(BalancedTree.remove(tree, new PersistentArray.AtGuide(i)));
		}

		/// <summary>
		/// The elements from index 0 up.
		/// </summary>
		public virtual Iterator getIterator()
		{
			return new BalancedTreeJavaIterator(tree);
		}

		private static void checkIndex(int i, int limit)
		{
			if (i < 0 || i >= limit)
			{
				throw new java.lang.IndexOutOfBoundsException("Index: " + i + ", Size: " + limit);
			}
		}

		private static int sizeOf(BalancedTree t)
		{
			return t == null ? 0 : ((PersistentArray.Item) t.@object).count;
		}

		/// <summary>
		/// One element and the number of elements in the subtree it heads.
		/// </summary>
		private sealed class Item : BalancedTreeObject
		{
			public readonly object value;
			public readonly int count;

			public Item(object value, int count)
			{
				this.value = value;
				this.count = count;
			}

			public BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight)
			{
				int c = 1 + (newLeft == null ? 0 : ((PersistentArray.Item) newLeft).count) + (newRight == null ? 0 : ((PersistentArray.Item) newRight).count);
				return c == count ? this : new PersistentArray.Item(value, c);
			}

			public object getContent()
			{
				return value;
			}
		}

		/// <summary>
		/// Stops at the element with the given index.
		/// </summary>
		private sealed class AtGuide : BalancedTreeGuide
		{
			private readonly int index;

			public AtGuide(int index)
			{
				this.index = index;
			}

			public BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				int leftSize = sizeOf(node.left);
				if (index < leftSize)
				{
					return new BalancedTreeGuide.Answer(-1, this);
				}
				if (index == leftSize)
				{
					return new BalancedTreeGuide.Answer(0, null);
				}
				return new BalancedTreeGuide.Answer(1, new PersistentArray.AtGuide(index - leftSize - 1));
			}
		}

		/// <summary>
		/// Leads to the empty place just before the element with the given index (after the last
		/// one when the index equals the size); never stops at a node.
		/// </summary>
		private sealed class BeforeGuide : BalancedTreeGuide
		{
			private readonly int index;

			public BeforeGuide(int index)
			{
				this.index = index;
			}

			public BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				int leftSize = sizeOf(node.left);
				if (index <= leftSize)
				{
					return new BalancedTreeGuide.Answer(-1, this);
				}
				return new BalancedTreeGuide.Answer(1, new PersistentArray.BeforeGuide(index - leftSize - 1));
			}
		}
	}
}
