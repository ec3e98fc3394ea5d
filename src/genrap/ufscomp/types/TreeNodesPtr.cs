/*
 * Immutable ordered list of TreeNodePtr values, built the same way as TreeNodePtr. Each modifier
 * wraps the array returned by the matching ObjectArray call in a new TreeNodesPtr and leaves this
 * instance's readonly arr in place. Elements must be non-null; find, equality and hashing defer to
 * ObjectArray, so two lists are equal exactly when their arrays compare equal.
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
	public class TreeNodesPtr : ImmObject
	{

		public static readonly TreeNodesPtr EMPTY = new TreeNodesPtr();


		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private TreeNodesPtr(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public TreeNodesPtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(TreeNodesPtr obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TreeNodesPtr) && eq((TreeNodesPtr)obj));
		}

		public virtual int size()
		{
			int retval = arr.size();
			return retval;
		}

		public virtual TreeNodesPtr add(TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodesPtr(arr.add(elem)));
		}

		public virtual TreeNodesPtr put(int i, TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodesPtr(arr.put(i, elem)));
		}

		public virtual TreeNodesPtr insert(int pos, TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodesPtr(arr.insert(pos, elem)));
		}

		public virtual TreeNodesPtr remove(int index)
		{
			return (new TreeNodesPtr(arr.remove(index)));
		}

		public virtual TreeNodesPtr move(int oldpos, int newpos)
		{
			return new TreeNodesPtr(arr.move(oldpos, newpos));
		}

		public virtual TreeNodesPtr concat(TreeNodesPtr obj)
		{
			TreeNodesPtr retval = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Each element of obj is added in order, making one intermediate list per element;
				// with an empty obj the result is this instance.
				retval = retval.add(obj.get(i));
			}

			return retval;
		}

		public virtual TreeNodePtr get(int ix)
		{
			// The cast is valid because only TreeNodePtr values enter the array.
			return (TreeNodePtr)arr.get(ix);
		}

		public virtual int find(TreeNodePtr elem)
		{
			int retval = arr.find(elem);
			return retval;
		}

		public override string ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("[");
			for (int i = 0; i < size(); i++)
			{
				// Nested elements print through TreeNodePtr.ToString, so a list holding [a, b] and
				// [c] prints as "[[a, b], [c]]".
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
