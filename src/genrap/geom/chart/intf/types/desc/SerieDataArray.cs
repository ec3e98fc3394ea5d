using System;

namespace genrap.geom.chart.intf.types.desc
{
	/// <summary>
	/// Immutable list of SerieData; each change returns a new wrapper and the source array is
	/// unchanged.
	/// </summary>
	public class SerieDataArray:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, equivalent to calling new SerieDataArray().
		/// </summary>
		public static readonly SerieDataArray EMPTY = new SerieDataArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private SerieDataArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{

			this.arr = arr;
		}

		/// <summary>
		/// Creates an empty array
		/// </summary>
		public SerieDataArray():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public virtual bool eq(SerieDataArray obj)
		{

			// Throws if obj is null; Equals checks the type first.
			return arr.Equals(obj.arr);
		}

		/// <summary>
		/// Object equality
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is SerieDataArray) && eq((SerieDataArray) obj);
		}

		/// <summary>
		/// Get the size for this collection
		/// </summary>
		public virtual int size()
		{

			return arr.size();
		}

		/// <summary>
		/// Adding an element to the end of the array 
		/// </summary>
		public virtual SerieDataArray add(SerieData elem)
		{

			// Null elements are rejected on add, put and insert, so get never returns null for a
			// stored element.
			schema.runtime.err.SchemaException.ensure(elem != null);

			return new SerieDataArray(arr.add(elem));
		}

		/// <summary>
		/// Putting an element at a index 
		/// </summary>
		public virtual SerieDataArray put(int i, SerieData elem)
		{

			schema.runtime.err.SchemaException.ensure(elem != null);

			return new SerieDataArray(arr.put(i, elem));
		}

		/// <summary>
		/// Insert an element on a index position 
		/// </summary>
		public virtual SerieDataArray insert(int pos, SerieData elem)
		{

			schema.runtime.err.SchemaException.ensure(elem != null);

			return new SerieDataArray(arr.insert(pos, elem));
		}

		/// <summary>
		/// Removing an element by index 
		/// </summary>
		public virtual SerieDataArray remove(int index)
		{

			return new SerieDataArray(arr.remove(index));
		}

		/// <summary>
		/// Alters the index (oldpos) of an element in the array 
		/// </summary>
		public virtual SerieDataArray move(int oldpos, int newpos)
		{

			return new SerieDataArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Concatenate two array
		/// </summary>
		public virtual SerieDataArray concat(SerieDataArray obj)
		{

			// Builds the result with repeated add calls, so each element is checked for null
			// again.
			SerieDataArray ret = this;
			for (int ix = 0; ix < obj.size(); ix++)
			{
				ret = ret.add(obj.get(ix));
			}
			return ret;
		}

		/// <summary>
		/// Get array element by index
		/// </summary>
		public virtual SerieData get(int ix)
		{

			// The cast holds because only SerieData values are ever stored.
			SerieData ret = (SerieData) arr.get(ix);

			return ret;
		}

		/// <summary>
		/// Find index of element in array.
		/// </summary>
		public virtual int find(SerieData elem)
		{

			// Matching depends on how ObjectArray compares elements.
			return arr.find(elem);
		}

		/// <summary>
		/// Object to string conversion method
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int ix = 0; ix < size(); ix++)
			{
				buf.append(get(ix));
				// The separator is written between elements only; an empty array prints "[]".
				if (ix < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{

			return arr.GetHashCode();
		}

		public new virtual object MemberwiseClone()
		{

			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
