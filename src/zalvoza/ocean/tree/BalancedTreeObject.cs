/*
 * Declares a tree node that returns a node for new left and right children, and exposes its
 * content.
 */
using System;

namespace zalvoza.ocean.tree
{
	public interface BalancedTreeObject
	{
		BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight);
		Object getContent();
	}
}
