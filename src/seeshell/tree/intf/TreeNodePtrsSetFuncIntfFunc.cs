/*
 * Declares add, remove and membership test on a tree node pointer set, each taking the set as an
 * argument.
 */
using seeshell.tree.intf.types;

namespace seeshell.tree.intf
{
	public interface TreeNodePtrsSetFuncIntfFunc
	{
        TreeNodePtrSet add( TreeNodePtrSet nds, TreeNodePtr ptr );
        TreeNodePtrSet remove( TreeNodePtrSet nds, TreeNodePtr ptr );
        bool contains( TreeNodePtrSet nds, TreeNodePtr ptr );
	}
}
