/*
 * Immutable ordered list of non-null strings wrapped around an ObjectArray. Each modifier (add,
 * put, insert, remove, move) returns a new TreeNodePtr around the array that the ObjectArray call
 * returns and never reassigns this instance's readonly arr, so shared references such as EMPTY are
 * not changed through it. Equality, hashing and lookup all defer to the ObjectArray.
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
	public class TreeNodePtr : ImmObject
	{

		public static readonly TreeNodePtr EMPTY = new TreeNodePtr();


		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private TreeNodePtr(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public TreeNodePtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(TreeNodePtr obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TreeNodePtr) && eq((TreeNodePtr)obj));
		}

		public virtual int size()
		{
			int retval = arr.size();
			return retval;
		}

		public virtual TreeNodePtr add(string elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodePtr(arr.add(elem)));
		}

		public virtual TreeNodePtr put(int i, string elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodePtr(arr.put(i, elem)));
		}

		public virtual TreeNodePtr insert(int pos, string elem)
		{
			SchemaException.ensure(elem != null);
			return (new TreeNodePtr(arr.insert(pos, elem)));
		}

		public virtual TreeNodePtr remove(int index)
		{
			return (new TreeNodePtr(arr.remove(index)));
		}

		public virtual TreeNodePtr move(int oldpos, int newpos)
		{
			return new TreeNodePtr(arr.move(oldpos, newpos));
		}

		public virtual TreeNodePtr concat(TreeNodePtr obj)
		{
			TreeNodePtr retval = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Appends obj's elements one by one in order, e.g. [a, b] with [c] gives [a, b,
				// c]; an empty obj returns this same instance.
				retval = retval.add(obj.get(i));
			}

			return retval;
		}

		public virtual string get(int ix)
		{
			// The cast holds because add, put and insert accept only strings.
			return (string)arr.get(ix);
		}

		public virtual int find(string elem)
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
				s.append(get(i));
				// The separator goes only between elements, so [a, b] prints as "[a, b]" and an
				// empty list as "[]".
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
