/*
 * Wraps an ObjectArray of Length values as an immutable list. Each edit (add, put, insert, remove,
 * move) goes through the matching ObjectArray call and wraps the resulting array in a new
 * LengthArray, leaving the receiver unchanged. Equality and hashing delegate to the wrapped array,
 * and get casts stored elements back to Length.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.reportschema.@base;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;


namespace genrap.reportschema
{
	public class LengthArray : ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO; it can be shared because no method changes
		/// it.
		/// </summary>
		public static readonly LengthArray EMPTY = new LengthArray();
		private readonly ObjectArray arr;

		private LengthArray(ObjectArray arr) 
		{
			
			this.arr = arr;
		}

		public LengthArray(): this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(LengthArray obj) 
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) 
		{
			return obj is LengthArray && eq((LengthArray) obj);
		}

		public virtual int size() 
		{
			return arr.size();
		}

		public virtual LengthArray add(Length elem) 
		{
			// add, put and insert reject a null element, while remove and move take only indexes
			// and leave range handling to ObjectArray.
			SchemaException.ensure(elem != null);
			return new LengthArray(arr.add(elem));
		}

		public virtual LengthArray put(int i, Length elem) 
		{
			SchemaException.ensure(elem != null);
			return new LengthArray(arr.put(i, elem));
		}

		public virtual LengthArray insert(int pos, Length elem) 
		{
			SchemaException.ensure(elem != null);
			return new LengthArray(arr.insert(pos, elem));
		}

		public virtual LengthArray remove(int index) 
		{
			return new LengthArray(arr.remove(index));
		}

		public virtual LengthArray move(int oldpos, int newpos) 
		{
			return new LengthArray(arr.move(oldpos, newpos));
		}

		public virtual LengthArray concat(LengthArray obj) 
		{
			// Appends obj's elements one at a time, so [a] concat [b, c] builds [a, b] and then
			// [a, b, c]. An empty obj returns this same instance.
			LengthArray ret = this;
		
			for (int i = 0; i < obj.size(); i++) ret = ret.add(obj.get(i));
			return ret;
		}

		
		public virtual Length get(int ix) 
		{
			Length ret = (Length) (object) arr.get(ix);
		
			return ret;
		}

		public virtual int find(Length elem) 
		{
			return arr.find(elem);
		}

		public override String ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
		
			for (int i = 0; i < size(); i++) 
			{
				sb.append(get(i));
                // The separator follows every element but the last, so two elements print as "[x,
                // y]".
                if (i < size() - 1)  sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
	
		public override int GetHashCode() 
		{
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
