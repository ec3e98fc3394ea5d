/*
 * Stores a list of long values as an immutable wrapper around an ObjectArray of boxed
 * java.lang.Long elements. Each change method forwards to the matching ObjectArray operation and
 * wraps the array it returns in a new CellHeights, so callers must keep the returned value. get
 * and find box or unbox at the boundary, and equality and hashing come from the underlying array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.geom.layout.types
{
	public class CellHeights : ImmObject
	{
		public static readonly CellHeights EMPTY = new CellHeights();

		private readonly ObjectArray arr;
		
		private CellHeights(ObjectArray arr)
		{
			this.arr = arr;
		}

		public CellHeights()
			: this(ObjectArray.ZERO)
		{

		}

		public virtual bool eq(CellHeights obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return (obj is CellHeights) && eq((CellHeights) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual CellHeights add(long elem)
		{
			return new CellHeights(arr.add(new java.lang.Long(elem)));
		}

		public virtual CellHeights put(int i, long elem)
		{
			return new CellHeights(arr.put(i, new java.lang.Long(elem)));
		}
		
		public virtual CellHeights insert(int pos, long elem)
		{
			return new CellHeights(arr.insert(pos, new java.lang.Long(elem)));
		}


		public virtual CellHeights remove(int index)
		{
			return new CellHeights(arr.remove(index));
		}

		public virtual CellHeights move(int oldpos, int newpos)
		{
			return new CellHeights(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj in order, one add per element, so each step yields a new
		/// instance. For example, [10, 20].concat([30]) gives [10, 20, 30], and concat with an
		/// empty list returns this unchanged.
		/// </summary>
		public virtual CellHeights concat(CellHeights obj)
		{
			CellHeights result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}


		public virtual long get(int ix)
		{
			return (((java.lang.Long) arr.get(ix)).longValue());
		}

		public virtual int find(long elem)
		{
			return arr.find(new java.lang.Long(elem));
		}

		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for (int i= 0; i < size(); i++)
			{
				buf.Append(this.get(i));
				if (i < size()-1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

		/**** Hash Values ****/

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
	}
}
