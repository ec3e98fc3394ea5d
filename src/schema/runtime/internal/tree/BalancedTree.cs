// schema.runtime.internal.tree.BalancedTree: an immutable AVL tree steered by guides.
using System;

namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// A node of an immutable height-balanced (AVL) binary tree; null is the empty tree. Every
	/// change returns a new tree that shares the untouched nodes with the old one, so old trees stay
	/// valid, and costs O(log n). Each node keeps its object as rebuilt by
	/// BalancedTreeObject.update with its children's objects, so objects can carry data about their
	/// subtree (such as its size).
	/// </summary>
	public sealed class BalancedTree
	{
		public readonly BalancedTreeObject @object;
		public readonly BalancedTree left;
		public readonly BalancedTree right;
		private readonly int height;

		private BalancedTree(BalancedTreeObject obj, BalancedTree left, BalancedTree right)
		{
			this.left = left;
			this.right = right;
			this.height = 1 + System.Math.Max(heightOf(left), heightOf(right));
			this.@object = obj.update(left == null ? null : left.@object, right == null ? null : right.@object);
		}

		private static int heightOf(BalancedTree t)
		{
			return t == null ? 0 : t.height;
		}

		/// <summary>
		/// Builds a node from subtrees whose heights differ by at most two, rotating when they
		/// differ by two, which is all one insert or remove can cause.
		/// </summary>
		private static BalancedTree balance(BalancedTreeObject obj, BalancedTree l, BalancedTree r)
		{
			int hl = heightOf(l);
			int hr = heightOf(r);
			if (hl > hr + 1)
			{
				if (heightOf(l.left) >= heightOf(l.right))
				{
					return new BalancedTree(l.@object, l.left, new BalancedTree(obj, l.right, r));
				}
				BalancedTree lr = l.right;
				return new BalancedTree(lr.@object, new BalancedTree(l.@object, l.left, lr.left), new BalancedTree(obj, lr.right, r));
			}
			if (hr > hl + 1)
			{
				if (heightOf(r.right) >= heightOf(r.left))
				{
					return new BalancedTree(r.@object, new BalancedTree(obj, l, r.left), r.right);
				}
				BalancedTree rl = r.left;
				return new BalancedTree(rl.@object, new BalancedTree(obj, l, rl.left), new BalancedTree(r.@object, rl.right, r.right));
			}
			return new BalancedTree(obj, l, r);
		}

		/// <summary>
		/// Follows the guide down to an empty place and puts obj there; when the guide answers zero
		/// at a node, obj replaces that node's object.
		/// </summary>
		public static BalancedTree insert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject obj)
		{
			if (tree == null)
			{
				return new BalancedTree(obj, null, null);
			}
			BalancedTreeGuide.Answer a = guide.whereToGo(tree);
			if (a.direction < 0)
			{
				return balance(tree.@object, insert(tree.left, a.next, obj), tree.right);
			}
			if (a.direction > 0)
			{
				return balance(tree.@object, tree.left, insert(tree.right, a.next, obj));
			}
			return new BalancedTree(obj, tree.left, tree.right);
		}

		/// <summary>
		/// The content of the node the guide stops at, or null when the search runs out of tree.
		/// </summary>
		public static object get(BalancedTree tree, BalancedTreeGuide guide)
		{
			BalancedTree node = find(tree, guide);
			return node == null ? null : node.@object.getContent();
		}

		public static bool contains(BalancedTree tree, BalancedTreeGuide guide)
		{
			return find(tree, guide) != null;
		}

		private static BalancedTree find(BalancedTree tree, BalancedTreeGuide guide)
		{
			while (tree != null)
			{
				BalancedTreeGuide.Answer a = guide.whereToGo(tree);
				if (a.direction == 0)
				{
					return tree;
				}
				tree = a.direction < 0 ? tree.left : tree.right;
				guide = a.next;
			}
			return null;
		}

		/// <summary>
		/// Removes the node the guide stops at; when there is none the result holds the same
		/// objects as tree.
		/// </summary>
		public static BalancedTree remove(BalancedTree tree, BalancedTreeGuide guide)
		{
			if (tree == null)
			{
				return null;
			}
			BalancedTreeGuide.Answer a = guide.whereToGo(tree);
			if (a.direction < 0)
			{
				return balance(tree.@object, remove(tree.left, a.next), tree.right);
			}
			if (a.direction > 0)
			{
				return balance(tree.@object, tree.left, remove(tree.right, a.next));
			}
			if (tree.left == null)
			{
				return tree.right;
			}
			if (tree.right == null)
			{
				return tree.left;
			}
			// The leftmost node of the right subtree takes the removed node's place.
			BalancedTree min = tree.right;
			while (min.left != null)
			{
				min = min.left;
			}
			return balance(min.@object, tree.left, removeMin(tree.right));
		}

		private static BalancedTree removeMin(BalancedTree tree)
		{
			if (tree.left == null)
			{
				return tree.right;
			}
			return balance(tree.@object, removeMin(tree.left), tree.right);
		}
	}
}
