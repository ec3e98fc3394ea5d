/*
 * Wraps an ObjectArray of UFSchemaElem values as an immutable list. add, put, insert, remove, move
 * and concat each return a new wrapper around the array that the ObjectArray call returns, leaving
 * this wrapper unchanged. Equality and hashing both delegate to the wrapped array.
 */
namespace genrap.ufn.intf.types
{
	using System;
	using System.Text;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;

	public class UFSchemaElemArray : ImmObject
	{
		private UFSchemaElemArray(ObjectArray arr)
		{
			
			this.arr = arr;
			return ;
		}
		
		/// <summary>
		/// Wraps ObjectArray.ZERO; EMPTY is the shared instance built this way.
		/// </summary>
		public UFSchemaElemArray()
			: this(ObjectArray.ZERO)
		{
			
			return ;
		}
		
		public virtual bool eq(UFSchemaElemArray obj)
		{
			// obj must be non-null, because its arr is read directly.
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			int local2;
			if (!(obj is UFSchemaElemArray) || !this.eq((UFSchemaElemArray)obj))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// add, put and insert pass a null element to SchemaException.ensure as a failed check;
		/// remove and move take only indexes.
		/// </summary>
		public virtual UFSchemaElemArray add(UFSchemaElem elem)
		{
			int local2;
			if (elem == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaElemArray(this.arr.add(elem));
		}
		
		public virtual UFSchemaElemArray put(int i, UFSchemaElem elem)
		{
			int local2;
			if (elem == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaElemArray(this.arr.put(i, elem));
		}
		
		public virtual UFSchemaElemArray insert(int pos, UFSchemaElem elem)
		{
			int local2;
			if (elem == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaElemArray(this.arr.insert(pos, elem));
		}
		
		public virtual UFSchemaElemArray remove(int index)
		{
			return new UFSchemaElemArray(this.arr.remove(index));
		}
		
		public virtual UFSchemaElemArray move(int oldpos, int newpos)
		{
			return new UFSchemaElemArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so each step builds a new wrapper.
		/// When obj is empty, this instance itself is returned.
		/// </summary>
		public virtual UFSchemaElemArray concat(UFSchemaElemArray obj)
		{
			UFSchemaElemArray local3 = this;
			for (int local4 = 0; local4 < obj.size(); local4++)
			{
				local3 = local3.add(obj.get(local4));
			}
			return local3;
		}
		
		public virtual UFSchemaElem get(int ix)
		{
			return (UFSchemaElem)this.arr.get(ix);
		}
		
		public virtual int find(UFSchemaElem elem)
		{
			return this.arr.find(elem);
		}
		
		public override string ToString()
		{
			StringBuilder local2 = new StringBuilder();
			local2.Append("[");
			for (int local3 = 0; local3 < this.size(); local3++)
			{
				local2.Append(this.get(local3));
				// The separator goes only between elements: two elements give [a, b], and none
				// give [].
				if (local3 < this.size() - 1)
				{
					local2.Append(", ");
				}
			}
			local2.Append("]");
			return local2.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly UFSchemaElemArray EMPTY = new UFSchemaElemArray();

		private readonly ObjectArray arr;
	}
}
