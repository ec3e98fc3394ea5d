/*
 * An immutable list of AttrRef backed by an ObjectArray. Every change (add, put, insert, remove,
 * move) wraps the ObjectArray the backing array returns in a new AttrRefArray, so the receiver
 * stays as it is. Equality and the hash are delegated directly to the backing ObjectArray, with no
 * cache of their own.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrRefArray : schema.runtime.datatypes.ImmObject
	{
		public static readonly genrap.ufn.intf.types.AttrRefArray EMPTY = new genrap.ufn.intf.types.AttrRefArray();
		private readonly ObjectArray arr;
		private AttrRefArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Public route to an empty array; it holds the same ObjectArray.ZERO as EMPTY.
		/// </summary>
		public AttrRefArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.AttrRefArray obj)
		{
			// Equals reaches this only with a non-null AttrRefArray, because the is test fails for
			// null.
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.AttrRefArray) || !eq((genrap.ufn.intf.types.AttrRefArray) obj))
			{
				return false;
			}
			return true;
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual genrap.ufn.intf.types.AttrRefArray add(genrap.odl.intf.types.expr.AttrRef elem)
		{
			// add, put and insert reject a null element; remove and move take no element, so they
			// have nothing to check.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new AttrRefArray(this.arr.add(elem));
		}
		public virtual genrap.ufn.intf.types.AttrRefArray put(int i, genrap.odl.intf.types.expr.AttrRef elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new AttrRefArray(this.arr.put(i, elem));
		}
		public virtual genrap.ufn.intf.types.AttrRefArray insert(int pos, genrap.odl.intf.types.expr.AttrRef elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new AttrRefArray(this.arr.insert(pos, elem));
		}
		public virtual genrap.ufn.intf.types.AttrRefArray remove(int index)
		{
			return new AttrRefArray(this.arr.remove(index));
		}
		public virtual genrap.ufn.intf.types.AttrRefArray move(int oldpos, int newpos)
		{
			return new AttrRefArray(this.arr.move(oldpos, newpos));
		}
		[@JavaFlags(0)]
		public virtual genrap.ufn.intf.types.AttrRefArray concat(genrap.ufn.intf.types.AttrRefArray obj)
		{
			genrap.ufn.intf.types.AttrRefArray a = this;
			// Appends obj's elements one at a time, in order, and creates an intermediate array on
			// each step. For example, [a] concat [b, c] gives [a, b] and then [a, b, c]. Neither
			// input changes.
			for (int i = 0; i < obj.size(); ++i)
			{
				a = a.add(obj.get(i));
			}
			return a;
		}
		public virtual genrap.odl.intf.types.expr.AttrRef get(int ix)
		{
			return (genrap.odl.intf.types.expr.AttrRef) this.arr.get(ix);
		}
		public virtual int find(genrap.odl.intf.types.expr.AttrRef elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < this.size(); ++i)
			{
				b.append(this.get(i));
				// Adds a separator between elements but not after the last one, so an empty array
				// prints as [].
				if (i < this.size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
