/*
 * Immutable value holding a tree view's node pointer, its nodes, an editable flag and a set of
 * expanded node pointers. Instances come from create, which rejects null references. Each setter
 * returns a new instance with one field replaced, so callers chain setters rather than mutate.
 * Equality compares the four fields through their own eq methods. The hash code is computed once
 * and cached.
 */
namespace genrap.ui.compLib.types
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using Err = ocean.common.Err;
	using SSCmnTypes = seeshell.types;
	
	/// <summary> Type class for <code>MultiSelTreeView</code>
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MultiSelTreeView:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 110292220;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once a
		/// value is computed it is not recomputed.
		/// </summary>
		private int hash;
		private readonly TreeNodesPtr nodesPtr;
		private readonly TreeViewNodes nodes;
		private readonly bool isTreeEditable;
		private readonly TreeNodePtrSet expandedNodes;
		
		/// <summary>
		/// Private, so construction goes through create or the setters, which check their arguments
		/// first.
		/// </summary>
		private MultiSelTreeView(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable, TreeNodePtrSet expandedNodes)
		{
			hash = 0;
			this.nodesPtr = nodesPtr;
			this.nodes = nodes;
			this.isTreeEditable = isTreeEditable;
			this.expandedNodes = expandedNodes;
		}
		
		public static MultiSelTreeView create(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable, TreeNodePtrSet expandedNodes)
		{
			// Each reference argument must be non-null. A null makes ensure fail and no instance
			// is built.
			SchemaException.ensure(nodesPtr != null);
			SchemaException.ensure(nodes != null);
			SchemaException.ensure(true);
			SchemaException.ensure(expandedNodes != null);
			return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable, expandedNodes);
		}
		
		public virtual TreeNodesPtr getNodesPtr()
		{
			return this.nodesPtr;
		}
		
		public virtual TreeViewNodes getNodes()
		{
			return this.nodes;
		}
		
		public virtual bool getIsTreeEditable()
		{
			return this.isTreeEditable;
		}
		
		public virtual TreeNodePtrSet getExpandedNodes()
		{
			return this.expandedNodes;
		}
		
		/// <summary>
		/// Each setter copies the other three fields unchanged into a fresh instance. The receiver
		/// and its cached hash are left as they were.
		/// </summary>
		public virtual MultiSelTreeView setNodesPtr(TreeNodesPtr nodesPtr)
		{
			SchemaException.ensure(nodesPtr != null);
			return new MultiSelTreeView(nodesPtr, this.nodes, this.isTreeEditable, this.expandedNodes);
		}
		
		public virtual MultiSelTreeView setNodes(TreeViewNodes nodes)
		{
			SchemaException.ensure(nodes != null);
			return new MultiSelTreeView(this.nodesPtr, nodes, this.isTreeEditable, this.expandedNodes);
		}
		
		public virtual MultiSelTreeView setIsTreeEditable(bool isTreeEditable)
		{
			SchemaException.ensure(true);
			return new MultiSelTreeView(this.nodesPtr, this.nodes, isTreeEditable, this.expandedNodes);
		}
		
		public virtual MultiSelTreeView setExpandedNodes(TreeNodePtrSet expandedNodes)
		{
			SchemaException.ensure(expandedNodes != null);
			return new MultiSelTreeView(this.nodesPtr, this.nodes, this.isTreeEditable, expandedNodes);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is MultiSelTreeView && eq((MultiSelTreeView) obj);
		}
		
		public virtual bool eq(MultiSelTreeView obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference short-cuts the field comparisons.
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order, and evaluation stops at the first
			// mismatch.
			return eqNodesPtr(this, obj) && eqNodes(this, obj) && eqIsTreeEditable(this, obj) && eqExpandedNodes(this, obj);
		}
		
		private static bool eqNodesPtr(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			TreeNodesPtr x1 = o1.getNodesPtr();
			TreeNodesPtr x2 = o2.getNodesPtr();
			// Two nulls compare equal and a single null compares unequal. Otherwise the field
			// type's own eq decides; the next two helpers follow the same rule.
			return (x1 == null) ? (x2 == null) : (x2 != null && x1.eq(x2));
		}
		
		private static bool eqNodes(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			TreeViewNodes x1 = o1.getNodes();
			TreeViewNodes x2 = o2.getNodes();
			return (x1 == null) ? (x2 == null) : (x2 != null && x1.eq(x2));
		}
		
		private static bool eqIsTreeEditable(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			bool x1 = o1.getIsTreeEditable();
			bool x2 = o2.getIsTreeEditable();
			return x1 == x2;
		}
		
		private static bool eqExpandedNodes(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			TreeNodePtrSet x1 = o1.getExpandedNodes();
			TreeNodePtrSet x2 = o2.getExpandedNodes();
			return (x1 == null) ? (x2 == null) : (x2 != null && x1.eq(x2));
		}
		
		public override System.String ToString()
		{
			// Produces text like {nodesPtr=..., nodes=..., isTreeEditable=true,
			// expandedNodes=...}, with each field rendered by its own string form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("nodesPtr=");
			sb.append(getNodesPtr());
			sb.append(", ");
			sb.append("nodes=");
			sb.append(getNodes());
			sb.append(", ");
			sb.append("isTreeEditable=");
			sb.append(getIsTreeEditable());
			sb.append(", ");
			sb.append("expandedNodes=");
			sb.append(getExpandedNodes());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field hash is offset by its own constant before the XOR. The flag
				// contributes one of two fixed constants, so true and false give different
				// results.
				int acc = TYPE_HASH;
				acc ^= nodesPtr.GetHashCode() + - 375417907;
				acc ^= nodes.GetHashCode() + - 1600299167;
				acc ^= isTreeEditable?2086941628:- 2086941629;
				acc ^= expandedNodes.GetHashCode() + - 1886708184;
				// If the XOR happens to be 0, TYPE_HASH is stored instead, keeping 0 free as the
				// not-computed marker.
				hash = (acc != 0)?acc:TYPE_HASH;
			}
			return hash;
		}
		
		/// <exception cref=" CloneNotSupportedException">if this object does not implement
		/// java.lang.Cloneable
		/// </exception>
		/// <returns> a shallow copy of the object
		/// </returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The clone check runs before the shallow copy. The copy shares the field references
			// and the cached hash, which still matches because the fields are identical.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
