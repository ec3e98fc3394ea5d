// Schema runtime (missing type written from its callers): walks a BalancedTree in order as a java.util.Iterator.
using System;
using java.util;

namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// Yields getContent() of every object of the tree, from the leftmost to the rightmost. The tree
	/// is immutable, so the iterator cannot be disturbed by changes; remove is not supported.
	/// </summary>
	public class BalancedTreeJavaIterator : Iterator
	{
		private readonly System.Collections.Generic.Stack<BalancedTree> path;

		public BalancedTreeJavaIterator(BalancedTree tree)
		{
			path = new System.Collections.Generic.Stack<BalancedTree>();
			pushLeft(tree);
		}

		private void pushLeft(BalancedTree tree)
		{
			while (tree != null)
			{
				path.Push(tree);
				tree = tree.left;
			}
		}

		public virtual bool hasNext()
		{
			return path.Count != 0;
		}

		public virtual object next()
		{
			if (path.Count == 0)
				throw new java.lang.IllegalStateException("no more elements");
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
