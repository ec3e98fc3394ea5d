/*
 * Holds an immutable list of InFdExtMMCmd values backed by an ObjectArray. Each edit (add, put,
 * insert, remove, move, concat) returns a new wrapper around the array produced by that edit.
 * Equality and hashing are delegated to the array, and EMPTY together with the public constructor
 * both start from ObjectArray.ZERO.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InFdExtMMCmds:ImmObject
	{
		public static readonly InFdExtMMCmds EMPTY = new InFdExtMMCmds();

		private readonly ObjectArray arr;

		private InFdExtMMCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public InFdExtMMCmds():this(ObjectArray.ZERO)
		{}

		/// <summary>
		/// obj must be non-null; Equals passes only instances that survive its type test, so it
		/// never reaches here with null.
		/// </summary>
		public virtual bool eq(InFdExtMMCmds obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			if(!(obj is InFdExtMMCmds) || !eq((InFdExtMMCmds) obj))
				return false;
			return true;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual InFdExtMMCmds add(InFdExtMMCmd elem)
		{
			// Null commands are rejected by add, put and insert, so get always returns a command.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new InFdExtMMCmds(arr.add(elem));
		}

		public virtual InFdExtMMCmds put(int i, InFdExtMMCmd elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new InFdExtMMCmds(arr.put(i, elem));
		}

		public virtual InFdExtMMCmds insert(int pos, InFdExtMMCmd elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new InFdExtMMCmds(arr.insert(pos, elem));
		}

		public virtual InFdExtMMCmds remove(int index)
		{
			return new InFdExtMMCmds(arr.remove(index));
		}

		public virtual InFdExtMMCmds move(int oldpos, int newpos)
		{
			return new InFdExtMMCmds(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so [a] concat [b, c] yields [a, b, c].
		/// The receiver is left unchanged.
		/// </summary>
		public virtual InFdExtMMCmds concat(InFdExtMMCmds obj)
		{
			InFdExtMMCmds res = this;
			for(int i = 0,l = obj.size(); i < l; i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual InFdExtMMCmd get(int ix)
		{
			return (InFdExtMMCmd) arr.get(ix);
		}

		public virtual int find(InFdExtMMCmd elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for(int i = 0,l = size(); i < l; i++)
			{
				sb.Append(get(i));
				// The separator goes after every element except the last, so three commands print
				// as [x, y, z] and an empty list prints as [].
				if(i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
