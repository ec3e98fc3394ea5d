/*
 * Wraps an ObjectArray as an immutable list of MinDataRow. add, put, insert, remove and move each
 * wrap the array operation's result in a new MinDataCells and leave this one as it was. Rows enter
 * only through add, put and insert, which take MinDataRow and reject null, so get can cast every
 * element back. Equality and hashing both delegate to the wrapped array, which keeps them
 * consistent with each other.
 */
using System;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinDataCells : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO, the same start as the public constructor.
		/// </summary>
		public static readonly MinDataCells EMPTY = new MinDataCells();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private MinDataCells(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			
			this.arr = arr;
		}
		
		public MinDataCells() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(MinDataCells obj)
		{
			return arr.Equals((object) obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinDataCells) || !eq((MinDataCells) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual MinDataCells @add(MinDataRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataCells(arr.add(elem));
		}
		
		public virtual MinDataCells put(int i, MinDataRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataCells(arr.put(i, elem));
		}
		
		public virtual MinDataCells insert(int pos, MinDataRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataCells(arr.insert(pos, elem));
		}
		
		public virtual MinDataCells @remove(int index)
		{
			return new MinDataCells(arr.remove(index));
		}
		
		public virtual MinDataCells move(int oldpos, int newpos)
		{
			return new MinDataCells(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's rows one at a time through add, making one intermediate list per row. For
		/// example, [r0] concat [r1, r2] gives [r0, r1], then [r0, r1, r2]; an empty obj returns
		/// this unchanged.
		/// </summary>
		public virtual MinDataCells concat(MinDataCells obj)
		{
			MinDataCells result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual MinDataRow @get(int ix)
		{
			return (MinDataRow) arr.get(ix);
		}
		
		public virtual int find(MinDataRow elem)
		{
			return arr.find(elem);
		}
		
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			b.Append("[");
			for (int i = 0; i < size(); i++)
			{
				b.Append(get(i));
				// No separator after the last element, so an empty list prints [] and a single row
				// prints without a comma.
				if (i < size() - 1)
				{
					b.Append(", ");
				}
			}
			b.Append("]");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
