/*
 * Holds an immutable, ordered list of UndoCmd values backed by an ObjectArray. Every edit (add,
 * put, insert, remove, move, concat) leaves this instance unchanged and returns a new UndoCmds
 * that wraps the array the edit produced. Equality and hashing delegate to the wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UndoCmds : ImmObject
	{
		private UndoCmds(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public UndoCmds() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO. Calling add on it repeatedly builds a list
		/// up without mutating anything.
		/// </summary>
		public static readonly UndoCmds EMPTY = new UndoCmds();
		private readonly ObjectArray arr;
		
		public virtual bool eq(UndoCmds obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is UndoCmds) && eq((UndoCmds) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual UndoCmds add(UndoCmd elem)
		{
			// Null commands are rejected here, as in put and insert, so elements added through
			// these methods are never null.
			SchemaException.ensure(elem != null);
			return new UndoCmds(arr.add(elem));
		}
		
		public virtual UndoCmds put(int i, UndoCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new UndoCmds(arr.put(i, elem));
		}
		
		public virtual UndoCmds insert(int pos, UndoCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new UndoCmds(arr.insert(pos, elem));
		}
		
		public virtual UndoCmds remove(int index)
		{
			return new UndoCmds(arr.remove(index));
		}
		
		public virtual UndoCmds move(int oldpos, int newpos)
		{
			return new UndoCmds(arr.move(oldpos, newpos));
		}
		
		public virtual UndoCmds concat(UndoCmds obj)
		{
			// Appends obj's commands one at a time in order, creating a new instance for each add.
			// For example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this
			// itself.
			UndoCmds res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		public virtual UndoCmd get(int ix)
		{
			return (UndoCmd) arr.get(ix);
		}
		
		public virtual int find(UndoCmd elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append((Object) get(i));
				// The separator goes only between items, so two commands print as "[a, b]" and an
				// empty list prints "[]".
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
