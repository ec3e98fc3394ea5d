/*
 * Holds an immutable ordered list of Serie values on top of an ObjectArray. add, put, insert,
 * remove and move each wrap the array's result in a new Series and leave this one as it was. add,
 * put and insert check the element for null through SchemaException.ensure. Equality and hashing
 * are delegated to the wrapped array.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.document
{
	
	public class Series : ImmObject
	{
		/// <summary>
		/// A shared empty list. The public constructor builds the same empty state from
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly Series EMPTY = new Series();
		
		private readonly ObjectArray arr;
		
		private Series(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public Series() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(Series obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result;
			if (!(obj is Series) || !this.eq((Series)obj))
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
		
		public virtual Series add(Serie elem)
		{
			if (elem == null)
				SchemaException.ensure(false);
			return new Series(arr.add(elem));
		}
		
		public virtual Series put(int i, Serie elem)
		{
			if (elem == null)
				SchemaException.ensure(false);
			return new Series(arr.put(i, elem));
		}
		
		public virtual Series insert(int pos, Serie elem)
		{
			if (elem == null)
				SchemaException.ensure(false);
			return new Series(arr.insert(pos, elem));
		}
		
		public virtual Series remove(int index)
		{
			return new Series(arr.remove(index));
		}
		
		public virtual Series move(int oldpos, int newpos)
		{
			return new Series(arr.move(oldpos, newpos));
		}
		
		public virtual Series concat(Series obj)
		{
			// Starts from this and appends each element of obj in order, so concatenating an empty
			// Series returns this very instance. For example, [a].concat([b, c]) builds [a, b] and
			// then [a, b, c].
			Series result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual Serie get(int ix)
		{
			return (Serie) arr.get(ix);
		}
		
		public virtual int find(Serie elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			for (int i = 0; i < size(); i++)
			{
				result.Append(get(i));
				// The separator goes only between elements, so [] and [x] carry no trailing comma.
				if (i < size() - 1)
				{
					result.Append(", ");
				}
			}
			result.Append("]");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
