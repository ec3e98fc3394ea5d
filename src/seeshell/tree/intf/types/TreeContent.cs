/*
 * Bundles a tree's view state into one immutable value: the node list, the selection, an optional
 * selection anchor, the focused node and the set of expanded nodes. Instances come from create or
 * from the set* methods, and each setter copies the other four fields into a fresh object. A
 * caller therefore changes several fields by chaining calls such as
 * content.setFocusedNode(p).setSelection(s). Every field except the anchor must be non-null, and
 * equality and the cached hash both cover all five fields.
 */
using System.Text;

namespace seeshell.tree.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	

	public class TreeContent : ImmObject
	{

		private const int TYPE_HASH = -1165667621;

		/// <summary>
		/// Lazily computed hash where 0 means not yet computed; every new instance, including those
		/// made by the setters, starts at 0, so no stale value carries over.
		/// </summary>
		private int hash;

		private readonly TreeNodes nodes;

		private readonly TreeSelection selection;

		/// <summary>
		/// The only field allowed to be null, which is why its getter is named tryGet and why
		/// ToString and GetHashCode treat it separately.
		/// </summary>
		private readonly TreeNodePtr selectionAnchor;

		private readonly TreeNodePtr focusedNode;

		private readonly TreeNodePtrSet expandedNodes;

		private TreeContent(TreeNodes nodes, TreeSelection selection, TreeNodePtr selectionAnchor, TreeNodePtr focusedNode, TreeNodePtrSet expandedNodes)
		{
			this.hash = 0;
			this.nodes = nodes;
			this.selection = selection;
			this.selectionAnchor = selectionAnchor;
			this.focusedNode = focusedNode;
			this.expandedNodes = expandedNodes;
		}

		/// <summary>
		/// Enforces the non-null rule for nodes, selection, focusedNode and expandedNodes before
		/// calling the private constructor; only the anchor may be passed as null.
		/// </summary>
		public static TreeContent create(TreeNodes nodes, TreeSelection selection, TreeNodePtr selectionAnchorOrNull, TreeNodePtr focusedNode, TreeNodePtrSet expandedNodes)
		{
			SchemaException.ensure(nodes != null);
			SchemaException.ensure(selection != null);
			SchemaException.ensure(focusedNode != null);
			SchemaException.ensure(expandedNodes != null);
			return new TreeContent(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes);
		}

		public virtual TreeNodes getNodes()
		{
			return nodes;
		}

		public virtual TreeSelection getSelection()
		{
			return selection;
		}

		public virtual TreeNodePtr tryGetSelectionAnchor()
		{
			return selectionAnchor;
		}

		public virtual TreeNodePtr getFocusedNode()
		{
			return focusedNode;
		}

		public virtual TreeNodePtrSet getExpandedNodes()
		{
			return expandedNodes;
		}

		public virtual TreeContent setNodes(TreeNodes nodes)
		{
			SchemaException.ensure(nodes != null);
			return new TreeContent(nodes, selection, selectionAnchor, focusedNode, expandedNodes);
		}

		public virtual TreeContent setSelection(TreeSelection selection)
		{
			SchemaException.ensure(selection != null);
			return new TreeContent(nodes, selection, selectionAnchor, focusedNode, expandedNodes);
		}

		/// <summary>
		/// Unlike the other setters this one accepts null, which clears the anchor.
		/// </summary>
		public virtual TreeContent setSelectionAnchor(TreeNodePtr selectionAnchorOrNull)
		{
			return new TreeContent(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes);
		}

		public virtual TreeContent setFocusedNode(TreeNodePtr focusedNode)
		{
			SchemaException.ensure(focusedNode != null);
			return new TreeContent(nodes, selection, selectionAnchor, focusedNode, expandedNodes);
		}

		public virtual TreeContent setExpandedNodes(TreeNodePtrSet expandedNodes)
		{
			SchemaException.ensure(expandedNodes != null);
			return new TreeContent(nodes, selection, selectionAnchor, focusedNode, expandedNodes);
		}

		public override bool Equals(Object obj)
		{
			return obj is TreeContent && eq((TreeContent) obj);
		}

		public virtual bool eq(TreeContent obj)
		{
			// Short-circuits on null and on reference identity, then compares field by field. The
			// per-field helpers allow both sides to be null, which, given the checks in create and
			// the setters, can only happen for the anchor.
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqNodes(this, obj) && eqSelection(this, obj) && eqSelectionAnchor(this, obj) && eqFocusedNode(this, obj) && eqExpandedNodes(this, obj);
		}

		private static bool eqNodes(TreeContent o1, TreeContent o2)
		{
			TreeNodes a = o1.getNodes();
			TreeNodes b = o2.getNodes();
			return (a == null ? b == null : (b != null && a.eq(b)));
		}

		private static bool eqSelection(TreeContent o1, TreeContent o2)
		{
			TreeSelection a = o1.getSelection();
			TreeSelection b = o2.getSelection();
			return (a == null ? b == null : (b != null && a.eq(b)));
		}

		private static bool eqSelectionAnchor(TreeContent o1, TreeContent o2)
		{
			TreeNodePtr a = o1.tryGetSelectionAnchor();
			TreeNodePtr b = o2.tryGetSelectionAnchor();
			return (a == null ? b == null : (b != null && a.eq(b)));
		}

		private static bool eqFocusedNode(TreeContent o1, TreeContent o2)
		{
			TreeNodePtr a = o1.getFocusedNode();
			TreeNodePtr b = o2.getFocusedNode();
			return (a == null ? b == null : (b != null && a.eq(b)));
		}

		private static bool eqExpandedNodes(TreeContent o1, TreeContent o2)
		{
			TreeNodePtrSet a = o1.getExpandedNodes();
			TreeNodePtrSet b = o2.getExpandedNodes();
			return (a == null ? b == null : (b != null && a.eq(b)));
		}

		public override String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("{");
			buff.Append("nodes=");
			buff.Append(this.getNodes());
			buff.Append(", ");
			buff.Append("selection=");
			buff.Append(this.getSelection());
			buff.Append(", ");
			buff.Append("selectionAnchor=");
			// The cast to Object lets ?? substitute the string "null" when there is no anchor.
			buff.Append((Object) this.tryGetSelectionAnchor() ?? "null");
			buff.Append(", ");
			buff.Append("focusedNode=");
			buff.Append(this.getFocusedNode());
			buff.Append(", ");
			buff.Append("expandedNodes=");
			buff.Append(this.getExpandedNodes());
			buff.Append("}");
			return buff.ToString();
		}

		public override int GetHashCode()
		{
			// Each field's hash is offset by its own constant and XORed into a per-type seed, and
			// a missing anchor contributes the anchor constant alone. Since all fields are
			// readonly, recomputing gives the same value. A result of exactly 0 is replaced by
			// TYPE_HASH so that 0 keeps meaning "not computed" and the work is not repeated on
			// every call.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= nodes.GetHashCode() + -1600299167;
				h ^= selection.GetHashCode() + -952244676;
				h ^= (selectionAnchor != null ? selectionAnchor.GetHashCode() + 1507260433 : 1507260433);
				h ^= (focusedNode.GetHashCode() + 1723802313);
				h ^= (expandedNodes.GetHashCode() + -1886708184);
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
