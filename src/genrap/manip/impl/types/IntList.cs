/*
 * Immutable list of ints backed by a ListObjectArray of boxed java.lang.Integer values. add
 * returns a new IntList around the array that arr.add gives back, and get unboxes the element at
 * an index. Equality and hashing are left to the backing array.
 */
using System;
namespace genrap.manip.impl.types
{
	public class IntList : schema.runtime.datatypes.ImmObject
	{
		public static readonly IntList EMPTY = new IntList();
		private schema.runtime.@internal.datatypes.ListObjectArray arr;
		private IntList(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}
		public IntList() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}
		public virtual bool eq(IntList obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is IntList && this.eq((IntList)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual IntList add(int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new IntList(this.arr.add(new java.lang.Integer(elem)));
		}
		/// <summary>
		/// The index is passed straight to the backing array, which decides what happens when it is
		/// out of range.
		/// </summary>
		public virtual int get(int ix)
		{
			java.lang.Integer integer = (java.lang.Integer)this.arr.get(ix);
			return integer.intValue();
		}
		public override string ToString()
		{
			// For elements 1, 2 and 3 this builds "[1, 2, 3]"; an empty list gives "[]".
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i = i + 1)
			{
				stringBuffer.append(this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
