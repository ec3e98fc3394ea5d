// schema.runtime.internal.tree.BalancedTreeJavaIterator: walks a BalancedTree in order.
using System;
using System.Collections.Generic;

namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// Gives the contents of a tree's nodes from left to right. The tree is immutable, so the walk
	/// is not disturbed by changes made meanwhile (they make new trees).
	/// </summary>
	public class BalancedTreeJavaIterator : java.util.Iterator
	{
		private readonly Stack<BalancedTree> path = new Stack<BalancedTree>();

		public BalancedTreeJavaIterator(BalancedTree tree)
		{
			pushLeft(tree);
		}

		private void pushLeft(BalancedTree tree)
		{
			for (; tree != null; tree = tree.left)
			{
				path.Push(tree);
			}
		}

		public virtual bool hasNext()
		{
			return path.Count != 0;
		}

		public virtual object next()
		{
			if (path.Count == 0)
			{
				throw new java.util.NoSuchElementException();
			}
			BalancedTree node = path.Pop();
			pushLeft(node.right);
			return node.@object.getContent();
		}

		public virtual void remove()
		{
			throw new java.lang.UnsupportedOperationException();
		}
	}
}
