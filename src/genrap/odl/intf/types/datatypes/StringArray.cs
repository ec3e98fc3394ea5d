/*
 * Wraps an ObjectArray as an immutable list of strings: every change returns a new StringArray
 * around the array that the ObjectArray operation returns. add, put and insert reject null
 * elements. Equality and hashing are delegated to the wrapped ObjectArray.
 */
using System;

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.datatypes
{
	public class StringArray : ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO, the same backing array the public
		/// constructor uses.
		/// </summary>
		public static readonly StringArray EMPTY = new StringArray();

		private readonly ObjectArray arr;

		private StringArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public StringArray()
			: this(ObjectArray.ZERO)
		{
		}


		public virtual bool eq(StringArray obj)
		{
			return arr.Equals(obj.arr);
		}

        public override bool Equals(object obj)
        {
			return obj is StringArray && eq((StringArray) obj);
		}


		public virtual int size()
		{
			return arr.size();
		}

		public virtual StringArray add(string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StringArray(arr.add(elem));
		}

		public virtual StringArray put(int i, string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StringArray(arr.put(i, elem));
		}

		public virtual StringArray insert(int pos, string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StringArray(arr.insert(pos, elem));
		}

		public virtual StringArray remove(int index)
		{
			return new StringArray(arr.remove(index));
		}

		public virtual StringArray move(int oldpos, int newpos)
		{
			return new StringArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time with add; when obj is empty the loop does not run
		/// and this same instance is returned.
		/// </summary>
		public virtual StringArray concat(StringArray obj)
		{
			StringArray acc = this;
			for (int i = 0; i < obj.size(); i++)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual string get(int ix)
		{
			return (string) arr.get(ix);
		}

		public virtual int find(string elem)
		{
			return arr.find(elem);
		}


        /// <summary>
        /// Separators go only between elements, so elements a and b print as [a, b] and an empty
        /// array prints as [].
        /// </summary>
        public override string ToString()
        {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder();
			__sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				__sb.Append(get(i));
				if (i < size() - 1)
				{
					__sb.Append(", ");
				}
			}
			__sb.Append("]");
			return __sb.ToString();
		}

        public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
