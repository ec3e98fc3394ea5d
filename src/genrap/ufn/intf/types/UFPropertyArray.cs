/*
 * An immutable list of UFProperty values kept in an ObjectArray. add, put and insert reject null
 * elements. These three, together with remove and move, return a new wrapper around the array that
 * the ObjectArray call returns. concat is built on add, and get casts stored elements back to
 * UFProperty. Equality and hashing are left entirely to the wrapped ObjectArray.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class UFPropertyArray : ImmObject
	{
		public static readonly UFPropertyArray EMPTY = new UFPropertyArray();
		private readonly ObjectArray arr;
		private UFPropertyArray(ObjectArray arr):base()
		{
			this.arr = arr;
		}
		public UFPropertyArray():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(UFPropertyArray obj)
		{
			// This defers wholly to ObjectArray.Equals, so element comparison and ordering rules
			// come from that class.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is UFPropertyArray) || !this.eq((UFPropertyArray) obj))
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
		public virtual UFPropertyArray add(UFProperty elem)
		{
			// A null element fails this check, which keeps nulls out of the list through add.
			SchemaException.ensure(elem != null);
			return new UFPropertyArray(arr.add(elem));
		}
		public virtual UFPropertyArray put(int i, UFProperty elem)
		{
			SchemaException.ensure(elem != null);
			return new UFPropertyArray(arr.put(i, elem));
		}
		public virtual UFPropertyArray insert(int pos, UFProperty elem)
		{
			SchemaException.ensure(elem != null);
			return new UFPropertyArray(arr.insert(pos, elem));
		}
		public virtual UFPropertyArray remove(int index)
		{
			return new UFPropertyArray(arr.remove(index));
		}
		public virtual UFPropertyArray move(int oldpos, int newpos)
		{
			return new UFPropertyArray(arr.move(oldpos, newpos));
		}
		public virtual UFPropertyArray concat(UFPropertyArray obj)
		{
			// Appends obj's elements one at a time through add, creating one intermediate wrapper
			// per element. When obj is empty, the result is this same instance.
			UFPropertyArray uFPropertyArray = this;
			for (int i = 0; i < obj.size(); i++)
			{
				uFPropertyArray = uFPropertyArray.add(obj.get(i));
			}
			return uFPropertyArray;
		}
		public virtual UFProperty get(int ix)
		{
			return (UFProperty) arr.get(ix);
		}
		public virtual int find(UFProperty elem)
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
				// Comparing against size() - 1 leaves the separator off the last element, so two
				// elements print as [a, b].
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
			// Unlike the dictionary types, nothing is cached here, and each call asks the wrapped
			// ObjectArray again.
			return arr.GetHashCode();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
