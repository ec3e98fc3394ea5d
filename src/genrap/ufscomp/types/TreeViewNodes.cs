/*
 * Immutable, append-only list of TreeViewNode values on a ListObjectArray. add rejects null and
 * returns a new TreeViewNodes around the array that ListObjectArray.add returns, get reads by
 * index, and equality and hashing defer to the array. EMPTY and the public constructor both start
 * from ListObjectArray.ZERO.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.datatypes;
using genrap.ufn.intf.types;

namespace genrap.ufscomp.types
{
	public class TreeViewNodes : ImmObject
	{

		public static readonly TreeViewNodes EMPTY = new TreeViewNodes();


		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

		private TreeViewNodes(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}

		public TreeViewNodes() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(TreeViewNodes obj)
		{
			if (obj == null)
			{
				return false; // (optimization)
			}

			if (this == obj)
			{
				return true; // (copy)
			}

			// The null and same-reference cases are settled before deferring to the array's
			// Equals.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TreeViewNodes) && eq((TreeViewNodes)obj));
		}

		public virtual int size()
		{
			int retval = arr.size();
			return retval;
		}

		public virtual TreeViewNodes add(TreeViewNode elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeViewNodes(arr.add(elem)));
		}

		public virtual TreeViewNode get(int ix)
		{
			return (TreeViewNode)arr.get(ix);
		}

		public override string ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("[");
			// Prints as "[{...}, {...}]", one TreeViewNode.ToString per element, or "[]" when
			// empty.
			for (int i = 0; i < size(); i++)
			{
				s.append(get(i));
				if (i < (size() - 1))
				{
					s.append(", ");
				}
			}

			s.append("]");
			return s.ToString();
		}

		public override int GetHashCode()
		{
			int retval = arr.GetHashCode();
			return retval;
		}
	}
}
