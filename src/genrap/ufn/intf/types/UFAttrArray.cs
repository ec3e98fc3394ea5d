/*
 * An immutable ordered list of UFAttrName values held in an ObjectArray. add, put and insert
 * reject null elements. Each of them, like remove and move, wraps the ObjectArray returned by the
 * backing call in a new UFAttrArray and never reassigns this instance's readonly field. eq, Equals
 * and GetHashCode all delegate to the backing array, so equality and hashing follow ObjectArray's
 * rules.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFAttrArray : ImmObject
	{

		
		
		/// <summary>
		/// A shared empty list; the parameterless constructor wraps the same ObjectArray.ZERO.
		/// </summary>
		public static readonly UFAttrArray EMPTY = new UFAttrArray(ObjectArray.ZERO);

		public UFAttrArray() : this(ObjectArray.ZERO)
		{

		}
		
		private readonly ObjectArray arr;

		private UFAttrArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public virtual bool eq(UFAttrArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is UFAttrArray && eq((UFAttrArray) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual UFAttrArray add(UFAttrName elem)
		{
			SchemaException.ensure(elem != null);
			return new UFAttrArray(arr.add(elem));
		}
		public virtual UFAttrArray put(int i, UFAttrName elem)
		{
			SchemaException.ensure(elem != null);
			return new UFAttrArray(arr.put(i, elem));
		}
		public virtual UFAttrArray insert(int pos, UFAttrName elem)
		{
			SchemaException.ensure(elem != null);
			return new UFAttrArray(arr.insert(pos, elem));
		}
		public virtual UFAttrArray remove(int index)
		{
			return new UFAttrArray(arr.remove(index));
		}
		public virtual UFAttrArray move(int oldpos, int newpos)
		{
			return new UFAttrArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, so each one gets add's null check. For
		/// example, [a] concat [b, c] goes [a] → [a, b] → [a, b, c]. An empty obj returns this same
		/// instance.
		/// </summary>
		public virtual UFAttrArray concat(UFAttrArray obj)
		{
			UFAttrArray ret = this;
			for (int ix = 0; ix < obj.size(); ix++)
			{
				ret = ret.add(obj.get(ix));
			}
			return ret;
		}

		public virtual UFAttrName get(int ix)
		{
			// Elements enter through add, put and insert, which take only UFAttrName, so this cast
			// matches what those methods store.
			return (UFAttrName)arr.get(ix);
		}
		
		public virtual int find(UFAttrName elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int ix = 0; ix < size(); ix++)
			{
				sb.append(get(ix));
				// A separator goes after every element but the last, so [a, b] prints as "[a, b]"
				// and an empty list as "[]".
				if (ix < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
