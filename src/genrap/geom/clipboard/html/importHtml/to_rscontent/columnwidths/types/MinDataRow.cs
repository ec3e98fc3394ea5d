/*
 * Immutable list of MinContentData held in an ObjectArray, one level below MinDataCells, which
 * stores these rows. Each change method returns a new MinDataRow around the array operation's
 * result. add, put and insert reject null and are the only way elements enter, so get's cast to
 * MinContentData holds. eq and GetHashCode both defer to the array.
 */
using System;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinDataRow : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty row on ObjectArray.ZERO, a starting point for building a row with add.
		/// </summary>
		public static readonly MinDataRow EMPTY = new MinDataRow();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private MinDataRow(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			
			this.arr = arr;
		}
		
		public MinDataRow() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(MinDataRow obj)
		{
			return arr.Equals((object) obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinDataRow) || !eq((MinDataRow) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual MinDataRow @add(MinContentData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataRow(arr.add(elem));
		}
		
		public virtual MinDataRow put(int i, MinContentData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataRow(arr.put(i, elem));
		}
		
		public virtual MinDataRow insert(int pos, MinContentData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinDataRow(arr.insert(pos, elem));
		}
		
		public virtual MinDataRow @remove(int index)
		{
			return new MinDataRow(arr.remove(index));
		}
		
		public virtual MinDataRow move(int oldpos, int newpos)
		{
			return new MinDataRow(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Each appended element passes add's null check again; with obj empty, the loop does
		/// nothing and this is returned.
		/// </summary>
		public virtual MinDataRow concat(MinDataRow obj)
		{
			MinDataRow result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual MinContentData @get(int ix)
		{
			return (MinContentData) arr.get(ix);
		}
		
		public virtual int find(MinContentData elem)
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
			// Matches eq, which also compares only the wrapped array.
			return arr.GetHashCode();
		}
		
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
