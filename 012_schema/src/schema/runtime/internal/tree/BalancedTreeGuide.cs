// Schema runtime (missing type written from its callers): steers a search through a BalancedTree.
namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// Tells a tree walk, node by node, whether the wanted object lies left of the node, is the node,
	/// or lies right of it. The answer also names the guide for the next step.
	/// </summary>
	public interface BalancedTreeGuide
	{
		BalancedTreeGuide.Answer whereToGo(BalancedTree node);

		/// <summary>
		/// where is below 0 for the left subtree, 0 for this node and above 0 for the right subtree;
		/// next is the guide for the subtree and may be null when where is 0.
		/// </summary>
		public class Answer
		{
			public readonly int where;
			public readonly BalancedTreeGuide next;

			public Answer(int where, BalancedTreeGuide next)
			{
				this.where = where;
				this.next = next;
			}
		}
	}
}
