/*
 * Holds a TreeNodePtr together with an IdOption as an immutable value object. create requires both
 * to be non-null, so the IdOption object itself must be present even though its own contents are
 * not checked here. The set methods return copies with one field replaced. eq compares nodesPtr
 * and then selectedExprId through their eq methods. GetHashCode combines both field hashes on the
 * first call and caches the result.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using java.lang;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.repository;
using genrap.reportschema.document;
using com.ms.vjsharp.lang;
using schema.runtime;
namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SetSelectedOutlineTreeNodeCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -104346475;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly genrap.outlinecomp.types.TreeNodePtr nodesPtr;
		
		/// <summary>
		/// Must be a non-null IdOption instance, and equality goes through IdOption.eq.
		/// </summary>
		private readonly IdOption selectedExprId;
		
		/// <summary>
		/// Does no checks; create and the two setters keep both fields non-null.
		/// </summary>
		private SetSelectedOutlineTreeNodeCmd(genrap.outlinecomp.types.TreeNodePtr nodesPtr, IdOption selectedExprId)
		{
			this.hash = 0;
			this.nodesPtr = nodesPtr;
			this.selectedExprId = selectedExprId;
		}
		
		public static genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd create(genrap.outlinecomp.types.TreeNodePtr nodesPtr, IdOption selectedExprId)
		{
			schema.runtime.err.SchemaException.ensure((nodesPtr != null));
			schema.runtime.err.SchemaException.ensure((selectedExprId != null));
			return new genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd(nodesPtr, selectedExprId);
		}
		
		public virtual genrap.outlinecomp.types.TreeNodePtr getNodesPtr()
		{
			return this.nodesPtr;
		}
		
		public virtual IdOption getSelectedExprId()
		{
			return this.selectedExprId;
		}
		
		/// <summary>
		/// Keeps this selectedExprId and builds a new command with an empty hash cache.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd setNodesPtr(genrap.outlinecomp.types.TreeNodePtr nodesPtr)
		{
			schema.runtime.err.SchemaException.ensure((nodesPtr != null));
			return new genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd(nodesPtr, this.selectedExprId);
		}
		
		/// <summary>
		/// Keeps this nodesPtr, and rejects null just as create does.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd setSelectedExprId(IdOption selectedExprId)
		{
			schema.runtime.err.SchemaException.ensure((selectedExprId != null));
			return new genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd(this.nodesPtr, selectedExprId);
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test guards the cast, so null or a foreign object gives false.
			return (((obj is genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd) && this.eq(((genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// The fields are compared in order, and the comparison stops after the first mismatch.
			return ((genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd.eqNodesPtr(this, obj) && genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd.eqSelectedExprId(this, obj))?1:0) != 0;
		}
		
		private static bool eqNodesPtr(genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd o1, genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd o2)
		{
			genrap.outlinecomp.types.TreeNodePtr f1 = o1.getNodesPtr();
			genrap.outlinecomp.types.TreeNodePtr f2 = o2.getNodesPtr();
			// Null on both sides is equal and null on one side is unequal; otherwise
			// TreeNodePtr.eq decides.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqSelectedExprId(genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd o1, genrap.logic.intf.appliers.SetSelectedOutlineTreeNodeCmd o2)
		{
			IdOption f1 = o1.getSelectedExprId();
			IdOption f2 = o2.getSelectedExprId();
			// Compares the option objects with IdOption.eq, with the same null handling as for
			// nodesPtr.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Produces text such as {nodesPtr=N, selectedExprId=I}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("nodesPtr=");
			sb.append(this.getNodesPtr());
			sb.append(new System.Char[]{',', ' '});
			sb.append("selectedExprId=");
			sb.append(this.getSelectedExprId());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is filled lazily on the first call and read from the cache afterwards.
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				// Each field's hash plus its own constant is XOR-ed into the seed, and neither
				// field can be null here.
				hc ^= this.nodesPtr.GetHashCode() + -375417907;
				hc ^= this.selectedExprId.GetHashCode() + -212577861;
				// A combined 0 is replaced by TYPE_HASH, keeping 0 as the uncomputed marker.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
