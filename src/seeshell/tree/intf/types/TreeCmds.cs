/*
 * Holds an immutable, ordered list of TreeCmd values on top of an ObjectArray. Each change (add,
 * put, insert, remove, move, concat) returns a new TreeCmds and leaves the receiver as it was, and
 * EMPTY is the shared starting point for building one up.
 */
using System.Text;

namespace seeshell.tree.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using schema.runtime.@internal.datatypes;

	public class TreeCmds : ImmObject
	{
		public static readonly TreeCmds EMPTY = new TreeCmds();
		private readonly ObjectArray arr;

		private TreeCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public TreeCmds()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality and hashing both delegate to the backing array, so two lists are equal when
		/// their ObjectArray contents compare equal.
		/// </summary>
		public virtual bool eq(TreeCmds obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is TreeCmds && eq((TreeCmds) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual TreeCmds add(TreeCmd elem)
		{
			// Null elements are rejected here and in put and insert, so elements stored through
			// these methods are never null.
			SchemaException.ensure(elem != null);
			return new TreeCmds(arr.add(elem));
		}

		public virtual TreeCmds put(int i, TreeCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeCmds(arr.put(i, elem));
		}

		public virtual TreeCmds insert(int pos, TreeCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeCmds(arr.insert(pos, elem));
		}

		public virtual TreeCmds remove(int index)
		{
			return new TreeCmds(arr.remove(index));
		}

		public virtual TreeCmds move(int oldpos, int newpos)
		{
			return new TreeCmds(arr.move(oldpos, newpos));
		}

		public virtual TreeCmds concat(TreeCmds obj)
		{
			// Appends obj's elements in order, one add at a time; when obj is empty the loop does
			// nothing and this same instance is returned.
			TreeCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual TreeCmd get(int ix)
		{
			return (TreeCmd) arr.get(ix);
		}

		public virtual int find(TreeCmd elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder buff = new StringBuilder();
			// Renders as a bracketed, comma-separated list, e.g. two commands give "[a, b]" and an
			// empty list gives "[]".
			buff.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buff.Append(get(i));
				if (i < size() - 1)
					buff.Append(", ");
			}
			buff.Append("]");
			return buff.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
