/*
 * Wraps an ObjectArray as an immutable list of non-null strings. Each editing method passes the
 * call to the wrapped array and returns a new wrapper around the result, leaving this instance
 * pointing at its original array. Equality and the hash both delegate to the wrapped array, and
 * EMPTY is a shared instance over ObjectArray.ZERO.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using genrap.config;

namespace genrap.config
{
	public class UFPropertyRefArray:ImmObject
	{
		
		public static readonly UFPropertyRefArray EMPTY;
		private readonly ObjectArray arr;
		
		private UFPropertyRefArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public UFPropertyRefArray():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UFPropertyRefArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is UFPropertyRefArray) && eq((UFPropertyRefArray) obj))?true:false;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert each reject null, which is what lets get cast every element to
		/// String.
		/// </summary>
		public virtual UFPropertyRefArray add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new UFPropertyRefArray(arr.add(elem));
		}
		
		public virtual UFPropertyRefArray put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new UFPropertyRefArray(arr.put(i, elem));
		}
		
		public virtual UFPropertyRefArray insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new UFPropertyRefArray(arr.insert(pos, elem));
		}
		
		public virtual UFPropertyRefArray remove(int index)
		{
			return new UFPropertyRefArray(arr.remove(index));
		}
		
		public virtual UFPropertyRefArray move(int oldpos, int newpos)
		{
			return new UFPropertyRefArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the other list's elements one by one through add, creating a new wrapper per
		/// element. An empty argument returns this same instance.
		/// </summary>
		public virtual UFPropertyRefArray concat(UFPropertyRefArray obj)
		{
			UFPropertyRefArray res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		public virtual System.String get(int ix)
		{
			return (System.String) arr.get(ix);
		}
		
		public virtual int find(System.String elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Example: elements a and b give [a, b], and an empty list gives [].
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int x = 0; x < size(); x++)
			{
				buf.Append(get(x));
				if (x < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		static UFPropertyRefArray()
		{
			EMPTY = new UFPropertyRefArray();
		}
	}
}
