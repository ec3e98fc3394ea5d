/*
 * Handles tree-view selection events for a two-level tree whose state lives in a SimpleModel
 * holding a MultiSelTreeView. Each change reads the current view, builds a new TreeNodesPtr and
 * writes back a new view made with setNodesPtr. Only empty paths and paths of length two can be
 * selected; top-level nodes are refused and deeper paths throw. The anchor records the last single
 * or added pick and is where range picks start, and ranges only span siblings under one parent.
 * The public selection methods hold the monitor, and selectAsRange re-enters it through
 * selectAsSingle.
 */
using System;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.comps
{

public class TwoLevelMultiTree: TreeMM
{
	private readonly SimpleModel treeSM;//MultiSelTreeView

	private readonly ArgProc doubleClickOrNull;//ArgProc(TreeNodePtr)

	private readonly Monitor @lock;

	/// <summary>
	/// Path of the last single or additional pick, or EMPTY; selectAsRange uses it as the fixed end
	/// of a range.
	/// </summary>
	private TreeNodePtr anchor;

	public virtual void keyPressed(TreeKey key)
	{
	}//nop

	public virtual void setName(TreeNodePtr ptr, String nameToSet)
	{
	}//nop

	public TwoLevelMultiTree(SimpleModel treeSM, ArgProc doubleClickOrNull)
	{
		@lock = new Monitor();
		this.treeSM = treeSM;
		this.doubleClickOrNull = doubleClickOrNull;
		TwoLevelMultiTree t = this;
		TreeNodesPtr selection = t.getSelection();
		// The anchor starts at the first already-selected path, so a range pick right after
		// construction extends from it.
		if (selection.eq(TreeNodesPtr.EMPTY))
		{
			anchor = TreeNodePtr.EMPTY;
		}
		else
		{
			TreeNodePtr ptr = selection.get(0);
			anchor = ptr;
		}
	}

	public virtual void deselect(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		Monitor monitor;
		monitor = @lock;
		System.Threading.Monitor.Enter(monitor);
		try {
			t.tryRemoveFromSelection(ptr);
		} finally {
System.Threading.Monitor.Exit(monitor);		}
	}

	public virtual void selectAsSingle(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		Monitor monitor;
		monitor = @lock;
		System.Threading.Monitor.Enter(monitor);
		try {
			if (t.canBeSelected(ptr))
			{
				TreeNodesPtr ptrs = TreeNodesPtr.EMPTY;
				// An EMPTY path passes canBeSelected (size 0), so it clears the selection and
				// resets the anchor to EMPTY.
				if (!(ptr.eq(TreeNodePtr.EMPTY)))
				{
					ptrs = ptrs.add(ptr);
				}
				t.setSelection(ptrs);
				anchor = ptr;
			}
		} finally {
System.Threading.Monitor.Exit(monitor);		}
	}

	public virtual void selectAsAdditional(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		Monitor monitor;
		monitor = @lock;
		System.Threading.Monitor.Enter(monitor);
		try {
			// Toggles the path: a selected path is removed and still becomes the anchor; otherwise
			// it is added, and the anchor moves only if the path is selectable.
			if (t.tryRemoveFromSelection(ptr))
			{
				anchor = ptr;
			}
			else
			{
				t.addToSelection(ptr);
			}
		} finally {
System.Threading.Monitor.Exit(monitor);		}
	}

	public virtual void selectAsRange(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		Monitor monitor;
		monitor = @lock;
		System.Threading.Monitor.Enter(monitor);
		try {
			if (anchor.eq(TreeNodePtr.EMPTY))
			{
				t.selectAsSingle(ptr);
				return;
			}

			if (!(t.canBeSelected(ptr)))
			{
				return;
			}
			TreeViewNodes nodes = t.findSiblings(ptr);
			// Both leaves are looked up among the siblings of ptr. If the anchor sits under
			// another parent, anchorIx is -1 and the pick acts as a single pick.
			int anchorIx = t.findAmongSiblings(anchor, nodes);
			if (anchorIx == -1)
			{
				t.selectAsSingle(ptr);
				return;
			}
			int ix = t.findAmongSiblings(ptr, nodes);
			TreeNodesPtr selection;
			// Example: anchor at sibling index 4 and a click on index 1 give selectRange(1, 4), so
			// four leaves are selected and all others are dropped; the anchor stays put.
			if (ix < anchorIx)
			{
				selection = t.selectRange(ix, anchorIx, nodes, ptr);
			}
			else
			{
				selection = t.selectRange(anchorIx, ix, nodes, ptr);
			}
			t.setSelection(selection);
		} finally {
System.Threading.Monitor.Exit(monitor);		}
	}

	public virtual void handleDoubleClick(TreeNodePtr ptr)
	{
		ArgProc doubleClickOrNull = this.doubleClickOrNull;
		if (doubleClickOrNull != null)
		{
			doubleClickOrNull.run (ptr);
		}
	}

	public virtual bool startDrag(bool special)
	{
		return false;
	}

	public virtual void expand(TreeNodePtr ptr)
	{
	}//nop

	private int findAmongSiblings(TreeNodePtr ptr, TreeViewNodes siblings)
	{
		for (int i = 0; i < siblings.size(); i++)
		{
			// Only the last path element, the leaf id, is compared, since the list already holds
			// that leaf's siblings.
			if (siblings.get(i).getId().Equals (ptr.get(ptr.size()-1)))
			{
				{
					return i;
				}
			}
		}
		return -1;
	}

	private TreeNodesPtr selectRange(int min, int max, TreeViewNodes nodes, TreeNodePtr ptr)
	{
		TreeNodesPtr ret = TreeNodesPtr.EMPTY;
		for (int i = min; i <= max; i++)
		{
			// Each range entry reuses the clicked path with its last element swapped for a sibling
			// id, so every entry keeps the same parent: [p, c] with siblings a, b gives [p, a] and
			// [p, b].
			ret = ret.add(ptr.put(ptr.size()-1, nodes.get(i).getId()));
		}
		return ret;
	}

	private TreeViewNodes findSiblings(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		MultiSelTreeView mstv = (MultiSelTreeView) treeSM.get();
		TreeViewNodes nodes = mstv.getNodes();
		// Walks every path element except the last, descending into the matching node's children;
		// for [p, c] it returns p's children, and for a one-element path the root list.
		for (int i = 0; i < ptr.size()-1; i++)
		{
			for (int j = 0; j < nodes.size(); j++)
			{
				if (nodes.get(j).getId().Equals (ptr.get(i)))
				{
					nodes = t.getChildren(nodes.get(j));
				}
			}
		}
		return nodes;
	}

	private TreeViewNodes getChildren(TreeViewNode node)
	{
		TreeChildren ch = node.getChildren();
		// Children must already be loaded; a lazy or empty child list throws.
		if (ch.isChildren())
		{
			return ch.asChildren();
		}
		else
		if (ch.isLazy())
		{
			throw Err.err("Children are supposed to be present and eager ;-)");
		}
		else
		if (ch.isNone())
		{
			throw Err.err("Children are supposed to be present and eager ;-)");
		}
		else
		{
			throw Err.err("Invalid variant");
		}
	}

	private bool canBeSelected(TreeNodePtr ptr)
	{
		int size = ptr.size();
		switch (size)
		{
			// Size 0 is the empty path, size 1 a top-level parent, size 2 a leaf.
			case 0: {
				return true;
			}
			case 1: {
				return false;
			}
			case 2: {
				return true;
			}
			default: {
				throw Err.err("Tree is supposed to have 2 levels");
			}
		}//switch
	}

	private void addToSelection(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		if (t.canBeSelected(ptr))
		{
			TreeNodesPtr sel = t.getSelection();
			t.setSelection(sel.add(ptr));
			anchor = ptr;
		}
	}

	private bool tryRemoveFromSelection(TreeNodePtr ptr)
	{
		TwoLevelMultiTree t = this;
		TreeNodesPtr sel = t.getSelection();
		// find returns -1 when the path is not selected, and the selection is then left unchanged.
		int ix = sel.find(ptr);
		bool ret;
		if (ix != -1)
		{
			t.setSelection(sel.remove(ix));
			ret = true;
		}
		else
		{
			ret = false;
		}
		return ret;
	}

	private void setSelection(TreeNodesPtr sel)
	{
		MultiSelTreeView tree = (MultiSelTreeView) treeSM.get();
		// The view is replaced rather than changed in place, so the new value has to be set back
		// into treeSM.
		tree = tree.setNodesPtr(sel);
		treeSM.set(tree);
	}

	private TreeNodesPtr getSelection()
	{
		MultiSelTreeView tv = (MultiSelTreeView) treeSM.get();
		return tv.getNodesPtr();
	}

	public virtual void setSelectedNodes(TreeNodesPtr ptrs)
	{
	}

	public virtual void collapse(TreeNodePtr ptr)
	{
	}//nop

} // TwoLevelMultiTree

}
