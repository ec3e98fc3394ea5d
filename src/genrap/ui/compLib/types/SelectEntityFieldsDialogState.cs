/*
 * Holds an immutable pair of a MultiSelTreeView and a TreeNodesPtr. Instances come only from
 * create, which passes both arguments through non-null checks in SchemaException.ensure. Each
 * setter returns a new object that reuses the component it does not change. Equality compares the
 * components through their own eq methods. The hash is computed on first use and cached in the
 * hash field, so equal states give equal hashes. ToString prints both components inside braces.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;


	// Type:   SelectEntityFieldsDialogState
	// Origin: struct
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelectEntityFieldsDialogState:schema.runtime.datatypes.ImmObject
	{
		
		// private constructor SelectEntityFieldsDialogState
		
		// state component: treeView
		// type: multiSelTreeView
		private readonly genrap.ui.compLib.types.MultiSelTreeView treeView;
		
		// state component: orderList
		// type: treeNodesPtr
		private readonly genrap.ui.compLib.types.TreeNodesPtr orderList;
		
		// private constructor SelectEntityFieldsDialogState
		private SelectEntityFieldsDialogState(genrap.ui.compLib.types.MultiSelTreeView treeView, genrap.ui.compLib.types.TreeNodesPtr orderList)
		{
			// Only create and the two setters call this constructor, and each passes values
			// already checked against null, so both fields are expected to be non-null.
			this.treeView = treeView;
			this.orderList = orderList;
		}
		
		// create
		public static genrap.ui.compLib.types.SelectEntityFieldsDialogState create(genrap.ui.compLib.types.MultiSelTreeView treeView, genrap.ui.compLib.types.TreeNodesPtr orderList)
		{
			schema.runtime.err.SchemaException.ensure((treeView != null));
			schema.runtime.err.SchemaException.ensure((orderList != null));
			return new genrap.ui.compLib.types.SelectEntityFieldsDialogState(treeView, orderList);
		}
		
		// getter::treeView
		public virtual genrap.ui.compLib.types.MultiSelTreeView getTreeView()
		{
			return this.treeView;
		}
		
		// getter::orderList
		public virtual genrap.ui.compLib.types.TreeNodesPtr getOrderList()
		{
			return this.orderList;
		}
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a zero result.
		/// </summary>
		private static int TYPE_HASH = -1846655663;
		// setter::treeView
		public virtual genrap.ui.compLib.types.SelectEntityFieldsDialogState setTreeView(genrap.ui.compLib.types.MultiSelTreeView treeView)
		{
			schema.runtime.err.SchemaException.ensure((treeView != null));
			// Builds a new state around the new tree view and keeps the existing orderList; this
			// instance is left as it is, so callers must use the returned object.
			return new genrap.ui.compLib.types.SelectEntityFieldsDialogState(treeView, this.orderList);
		}
		
		// setter::orderList
		public virtual genrap.ui.compLib.types.SelectEntityFieldsDialogState setOrderList(genrap.ui.compLib.types.TreeNodesPtr orderList)
		{
			schema.runtime.err.SchemaException.ensure((orderList != null));
			return new genrap.ui.compLib.types.SelectEntityFieldsDialogState(this.treeView, orderList);
		}
		
		// equals
		public override bool Equals(object obj)
		{
			// Null or any other type fails the is test and gives false without calling eq.
			return obj is genrap.ui.compLib.types.SelectEntityFieldsDialogState && eq((genrap.ui.compLib.types.SelectEntityFieldsDialogState)obj);
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.SelectEntityFieldsDialogState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both components must match; eqOrderList runs only when the tree views are already
			// equal.
			return eqTreeView(this, obj) && eqOrderList(this, obj);
		}
		
		// eq::treeView
		private static bool eqTreeView(genrap.ui.compLib.types.SelectEntityFieldsDialogState o1, genrap.ui.compLib.types.SelectEntityFieldsDialogState o2)
		{
			genrap.ui.compLib.types.MultiSelTreeView c1 = o1.getTreeView();
			genrap.ui.compLib.types.MultiSelTreeView c2 = o2.getTreeView();
			// Two null components count as equal and a null against a non-null as unequal, so
			// c1.eq is never called on null.
			if (c1 == null)
			{
				return c2 == null;
			}
			else
			{
				return c2 != null && c1.eq(c2);
			}
		}
		
		// eq::orderList
		private static bool eqOrderList(genrap.ui.compLib.types.SelectEntityFieldsDialogState o1, genrap.ui.compLib.types.SelectEntityFieldsDialogState o2)
		{
			genrap.ui.compLib.types.TreeNodesPtr c1 = o1.getOrderList();
			genrap.ui.compLib.types.TreeNodesPtr c2 = o2.getOrderList();
			if (c1 == null)
			{
				return c2 == null;
			}
			else
			{
				return c2 != null && c1.eq(c2);
			}
		}
		
		// toString
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("treeView=");
			buf.append(getTreeView());
			buf.append(", ");
			buf.append("orderList=");
			buf.append(getOrderList());
			buf.append("}");
			return buf.ToString();
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each component hash has its own constant added before the XOR, so the two fields
				// do not contribute in the same way.
				result ^= ((this.treeView).GetHashCode() + unchecked((int)(-113157965)));
				result ^= ((this.orderList).GetHashCode() + unchecked((int)(371902908)));
				// Zero marks the cache as empty, so a zero result is replaced by TYPE_HASH;
				// otherwise the hash would be recomputed on every call.
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		// field: hash
		private int hash = 0;
		
		// clone
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// This method has no override keyword, so it hides the inherited MemberwiseClone, and
			// which version runs depends on the static type of the reference used.
			return base.MemberwiseClone();
		}
	}
}
