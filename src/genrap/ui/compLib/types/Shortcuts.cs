/*
 * Holds an immutable list of Shortcut values backed by a ListObjectArray. add appends through the
 * array and wraps the returned array in a new Shortcuts. A list is therefore built by chaining add
 * calls from EMPTY or the public constructor, both of which start from ListObjectArray.ZERO.
 * Equality and hashing are left to the array.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;


	// Type:   Shortcuts
	// Origin: list
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Shortcuts:schema.runtime.datatypes.ImmObject
	{
		
		// private constructor shortcuts
		private Shortcuts(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		// public constructor shortcuts
		public Shortcuts():this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.Shortcuts obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// ListObjectArray.Equals decides how elements are compared and whether order matters.
			return this.arr.Equals(obj.arr);
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.Shortcuts && eq((genrap.ui.compLib.types.Shortcuts)obj);
		}
		
		// field: arr
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
		
		// size
		public virtual int size()
		{
			return this.arr.size();
		}
		
		// add
		public virtual genrap.ui.compLib.types.Shortcuts add(genrap.ui.compLib.types.Shortcut elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Null elements are turned away by ensure, so every stored element is a Shortcut; this
			// instance keeps its own arr reference.
			return new genrap.ui.compLib.types.Shortcuts(this.arr.add(elem));
		}
		
		// get
		public virtual genrap.ui.compLib.types.Shortcut get(int ix)
		{
			// Index checking is left to ListObjectArray.get; the cast holds because add stores
			// only Shortcut values.
			genrap.ui.compLib.types.Shortcut tmp = (genrap.ui.compLib.types.Shortcut)this.arr.get(ix);
			return (Shortcut)tmp;
		}
		
		// toString
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// A separator follows every element except the last: an empty list prints [], and
			// EMPTY.add(createNone()).add(createNone()) prints [none, none].
			for (int i = 0; i < size(); ++i)
			{
				buf.append(this.get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		// hashCode
		public override int GetHashCode()
		{
			// Delegating to the same array that eq compares keeps equal lists on equal hashes.
			return this.arr.GetHashCode();
		}
		
		// EMPTY
		public static readonly genrap.ui.compLib.types.Shortcuts EMPTY = new genrap.ui.compLib.types.Shortcuts();
		
		// clone
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
