using System;

namespace genrap.geom.chart.intf.types.desc
{
	/// <summary>
	/// Immutable list of doubles; every change returns a new array that wraps the result of the
	/// ObjectArray operation.
	/// </summary>
	public class NumberArray:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, equivalent to calling new NumberArray().
		/// </summary>
		public static readonly NumberArray EMPTY = new NumberArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private NumberArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{

			this.arr = arr;
		}

		/// <summary>
		/// Creates an empty array
		/// </summary>
		public NumberArray():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality check method
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>true if equals otherwise false.</returns>
		public virtual bool eq(NumberArray obj)
		{

			// Throws if obj is null; Equals avoids this through its type check.
			return arr.Equals(obj.arr);
		}

		/// <summary>
		/// Object equality
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is NumberArray) && eq((NumberArray) obj);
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
		public virtual NumberArray add(double elem)
		{

			schema.runtime.err.SchemaException.ensure(true);

			// Each double is boxed as a Java Double, and get and find rely on that boxing.
			return new NumberArray(arr.add(new java.lang.Double(elem)));
		}

		/// <summary>
		/// Putting an element at a index 
		/// </summary>
		public virtual NumberArray put(int i, double elem)
		{

			schema.runtime.err.SchemaException.ensure(true);

			return new NumberArray(arr.put(i, new java.lang.Double(elem)));
		}

		/// <summary>
		/// Insert an element on a index position 
		/// </summary>
		public virtual NumberArray insert(int pos, double elem)
		{

			schema.runtime.err.SchemaException.ensure(true);

			return new NumberArray(arr.insert(pos, new java.lang.Double(elem)));
		}

		/// <summary>
		/// Removing an element by index 
		/// </summary>
		public virtual NumberArray remove(int index)
		{

			return new NumberArray(arr.remove(index));
		}

		/// <summary>
		/// Alters the index (oldpos) of an element in the array 
		/// </summary>
		public virtual NumberArray move(int oldpos, int newpos)
		{

			return new NumberArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Concatenate two array
		/// </summary>
		public virtual NumberArray concat(NumberArray obj)
		{

			// Appends one element at a time, so the result has this.size() + obj.size() elements
			// and neither input changes.
			NumberArray ret = this;
			for (int ix = 0; ix < obj.size(); ix++)
			{
				ret = ret.add(obj.get(ix));
			}
			return ret;
		}

		/// <summary>
		/// Get array element by index
		/// </summary>
		public virtual double get(int ix)
		{

			java.lang.Double val = (java.lang.Double) arr.get(ix);
			return val.doubleValue();
		}

		/// <summary>
		/// Find index of element in array.
		/// </summary>
		public virtual int find(double elem)
		{

			// Matching is done through the boxed Double by the ObjectArray.
			return arr.find(new java.lang.Double(elem));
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
				// A separator is written between elements only, for example "[1.0, 2.5]"; an empty
				// array gives "[]".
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
