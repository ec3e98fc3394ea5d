/*
 * Holds a sequence of doubles as an immutable value on top of ObjectArray, which stores each
 * number boxed as a java.lang.Double. Each editing method (add, put, insert, remove, move) wraps
 * the array returned by the matching ObjectArray call in a new NumberArray, and the receiver keeps
 * its own reference. get unboxes values on the way out, and eq, Equals and GetHashCode defer to
 * ObjectArray.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NumberArray
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, wrapping the same ObjectArray.ZERO as the public no-argument
		/// constructor.
		/// </summary>
		public static readonly genrap.renderschema.NumberArray EMPTY = new genrap.renderschema.NumberArray(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private NumberArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public NumberArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		//#region eq

		public virtual bool eq(genrap.renderschema.NumberArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.NumberArray 
				&& eq((genrap.renderschema.NumberArray)obj)
					? true : false;
		}

		//#endregion

		//#region array

		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual genrap.renderschema.NumberArray add(double elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// Boxing here is what lets get cast every element back to java.lang.Double.
			return new genrap.renderschema.NumberArray(arr.add(new java.lang.Double(elem)));
		}
		
		public virtual genrap.renderschema.NumberArray put(int i, double elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.NumberArray(arr.put(i, new java.lang.Double(elem)));
		}
		
		public virtual genrap.renderschema.NumberArray insert(int pos, double elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.NumberArray(arr.insert(pos, new java.lang.Double(elem)));
		}
		
		public virtual genrap.renderschema.NumberArray remove(int index)
		{
			return new genrap.renderschema.NumberArray(arr.remove(index));
		}
		
		public virtual genrap.renderschema.NumberArray move(int oldpos, int newpos)
		{
			return new genrap.renderschema.NumberArray(arr.move(oldpos, newpos));
		}
		
		public virtual genrap.renderschema.NumberArray concat(genrap.renderschema.NumberArray obj)
		{
			// Starts from the receiver and appends obj's elements one add at a time. An empty obj
			// returns this very instance, and [1, 2] concat [3] takes a single add to reach [1, 2,
			// 3].
			genrap.renderschema.NumberArray res = this;
			for (int _i = 0; _i < obj.size(); _i++)
			{
				res = res.add((double)obj.get(_i));
			}
			return res;
		}
		
		public virtual double get(int ix)
		{
			// The cast holds because add, put and insert box every number as java.lang.Double.
			java.lang.Double res = (java.lang.Double)arr.get(ix);
			return res.doubleValue();
		}
		
		public virtual int find(double elem)
		{
			return arr.find(new java.lang.Double(elem));
		}

		//#endregion

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int _i = 0; _i < size(); _i++)
			{
				buf.append("").append(get(_i));
				// A separator follows every element except the last: for three elements it is
				// appended after indices 0 and 1 only.
				if (_i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		//#region hash

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.NumberArray res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.NumberArray)base.MemberwiseClone();
			return res;
		}
		//#endregion
	}
}
