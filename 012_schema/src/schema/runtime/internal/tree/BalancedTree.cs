// Schema runtime (missing type written from its callers): a persistent AVL tree, the store of PersistentMap.
using System;
using SchemaException = schema.runtime.err.SchemaException;

namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// An immutable node of a height-balanced binary tree; null is the empty tree. insert and remove
	/// return a new tree that shares all untouched nodes with the old one. The order of the objects
	/// is known only to the BalancedTreeGuide passed in. Each rebuilt node asks its object to update
	/// itself for the new children, so objects may keep data about their subtree.
	/// </summary>
	public class BalancedTree
	{
		public readonly BalancedTreeObject @object;
		public readonly BalancedTree left;
		public readonly BalancedTree right;
		private readonly int height;

		private BalancedTree(BalancedTree left, BalancedTreeObject obj, BalancedTree right)
		{
			SchemaException.ensure(obj != null);
			this.left = left;
			this.right = right;
			this.@object = obj.update(left == null ? null : left.@object, right == null ? null : right.@object);
			this.height = System.Math.Max(heightOf(left), heightOf(right)) + 1;
		}

		private static int heightOf(BalancedTree tree)
		{
			return tree == null ? 0 : tree.height;
		}

		/// <summary>
		/// Number of objects in the tree.
		/// </summary>
		public static int size(BalancedTree tree)
		{
			return tree == null ? 0 : size(tree.left) + 1 + size(tree.right);
		}

		/// <summary>
		/// Returns the object the guide stops on, or null when the walk falls off the tree.
		/// </summary>
		public static BalancedTreeObject get(BalancedTree tree, BalancedTreeGuide guide)
		{
			BalancedTree found = find(tree, guide);
			return found == null ? null : found.@object;
		}

		public static bool contains(BalancedTree tree, BalancedTreeGuide guide)
		{
			return find(tree, guide) != null;
		}

		private static BalancedTree find(BalancedTree tree, BalancedTreeGuide guide)
		{
			while (tree != null)
			{
				BalancedTreeGuide.Answer answer = guide.whereToGo(tree);
				if (answer.where == 0)
					return tree;
				guide = answer.next;
				tree = answer.where < 0 ? tree.left : tree.right;
			}
			return null;
		}

		/// <summary>
		/// Adds obj where the guide leads; when the guide stops on a node, its object is replaced.
		/// </summary>
		public static BalancedTree insert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject obj)
		{
			if (tree == null)
				return new BalancedTree(null, obj, null);
			BalancedTreeGuide.Answer answer = guide.whereToGo(tree);
			if (answer.where == 0)
				return new BalancedTree(tree.left, obj, tree.right);
			if (answer.where < 0)
				return balance(insert(tree.left, answer.next, obj), tree.@object, tree.right);
			return balance(tree.left, tree.@object, insert(tree.right, answer.next, obj));
		}

		/// <summary>
		/// Removes the object the guide stops on; the tree is returned unchanged when there is none.
		/// </summary>
		public static BalancedTree remove(BalancedTree tree, BalancedTreeGuide guide)
		{
			if (tree == null)
				return null;
			BalancedTreeGuide.Answer answer = guide.whereToGo(tree);
			if (answer.where < 0)
			{
				BalancedTree newLeft = remove(tree.left, answer.next);
				return newLeft == tree.left ? tree : balance(newLeft, tree.@object, tree.right);
			}
			if (answer.where > 0)
			{
				BalancedTree newRight = remove(tree.right, answer.next);
				return newRight == tree.right ? tree : balance(tree.left, tree.@object, newRight);
			}
			if (tree.left == null)
				return tree.right;
			if (tree.right == null)
				return tree.left;
			BalancedTree min = tree.right;
			while (min.left != null)
				min = min.left;
			return balance(tree.left, min.@object, removeMin(tree.right));
		}

		private static BalancedTree removeMin(BalancedTree tree)
		{
			if (tree.left == null)
				return tree.right;
			return balance(removeMin(tree.left), tree.@object, tree.right);
		}

		/// <summary>
		/// Joins two subtrees whose heights differ by at most two under obj, rotating once or twice so
		/// that the heights of the result's children differ by at most one.
		/// </summary>
		private static BalancedTree balance(BalancedTree l, BalancedTreeObject obj, BalancedTree r)
		{
			int hl = heightOf(l);
			int hr = heightOf(r);
			if (hl > hr + 1)
			{
				if (heightOf(l.left) >= heightOf(l.right))
					return new BalancedTree(l.left, l.@object, new BalancedTree(l.right, obj, r));
				BalancedTree lr = l.right;
				return new BalancedTree(new BalancedTree(l.left, l.@object, lr.left), lr.@object, new BalancedTree(lr.right, obj, r));
			}
			if (hr > hl + 1)
			{
				if (heightOf(r.right) >= heightOf(r.left))
					return new BalancedTree(new BalancedTree(l, obj, r.left), r.@object, r.right);
				BalancedTree rl = r.left;
				return new BalancedTree(new BalancedTree(l, obj, rl.left), rl.@object, new BalancedTree(rl.right, r.@object, r.right));
			}
			return new BalancedTree(l, obj, r);
		}
	}
}
