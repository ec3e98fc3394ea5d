/*
 * An immutable list of UFRelName values stored in an ObjectArray. Each change (add, put, insert,
 * remove, move) returns a new UFRelArray around the array that the ObjectArray call returns. add,
 * put and insert also refuse null elements. get casts entries back to UFRelName, and eq, Equals
 * and GetHashCode pass straight through to the wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class UFRelArray : ImmObject
	{
		public static readonly UFRelArray EMPTY = new UFRelArray();
		private readonly ObjectArray arr;
		private UFRelArray(ObjectArray arr):base()
		{
			this.arr = arr;
		}
		public UFRelArray():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(UFRelArray obj)
		{
			// Equality is whatever ObjectArray.Equals reports for the two wrapped arrays.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is UFRelArray) || !this.eq((UFRelArray) obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual UFRelArray add(UFRelName elem)
		{
			// Null elements fail this check before a new list is built.
			SchemaException.ensure(elem != null);
			return new UFRelArray(arr.add(elem));
		}
		public virtual UFRelArray put(int i, UFRelName elem)
		{
			SchemaException.ensure(elem != null);
			return new UFRelArray(arr.put(i, elem));
		}
		public virtual UFRelArray insert(int pos, UFRelName elem)
		{
			SchemaException.ensure(elem != null);
			return new UFRelArray(arr.insert(pos, elem));
		}
		public virtual UFRelArray remove(int index)
		{
			return new UFRelArray(arr.remove(index));
		}
		public virtual UFRelArray move(int oldpos, int newpos)
		{
			return new UFRelArray(arr.move(oldpos, newpos));
		}
		public virtual UFRelArray concat(UFRelArray obj)
		{
			// Each element of obj goes through add in turn, so the result has this list's elements
			// followed by obj's in index order. An empty obj returns this instance itself.
			UFRelArray uFRelArray = this;
			for (int i = 0; i < obj.size(); i++)
			{
				uFRelArray = uFRelArray.add(obj.get(i));
			}
			return uFRelArray;
		}
		public virtual UFRelName get(int ix)
		{
			return (UFRelName) arr.get(ix);
		}
		public virtual int find(UFRelName elem)
		{
			return arr.find(elem);
		}
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				// The size() - 1 test drops the separator after the last element, so the output
				// looks like [a, b].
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
			// The hash is not cached, and each call delegates to the wrapped ObjectArray.
			return arr.GetHashCode();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
