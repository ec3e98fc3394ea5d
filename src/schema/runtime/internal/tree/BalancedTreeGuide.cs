// schema.runtime.internal.tree.BalancedTreeGuide: steers a search down a BalancedTree.
using System;

namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// Tells a search at each node where to go: left (negative), this node (zero) or right
	/// (positive), and which guide to ask below. A guide may change on the way down, for example
	/// an index guide that subtracts the skipped left part when it goes right.
	/// </summary>
	public interface BalancedTreeGuide
	{
		BalancedTreeGuide.Answer whereToGo(BalancedTree node);

		public sealed class Answer
		{
			/// <summary>
			/// Below zero: left subtree; zero: this node; above zero: right subtree.
			/// </summary>
			public readonly int direction;

			/// <summary>
			/// The guide for the chosen subtree; null when direction is zero.
			/// </summary>
			public readonly BalancedTreeGuide next;

			public Answer(int direction, BalancedTreeGuide next)
			{
				this.direction = direction;
				this.next = next;
			}
		}
	}
}
