/*
 * Immutable list of MinTableData over an ObjectArray, used as the table content inside
 * MinContentData. add, put and insert check for null before delegating, remove and move delegate
 * directly, and every change yields a new MinTableContent while this one stays as it was. Since
 * MinTableData items hold MinDataCells, whose rows hold MinContentData with their own
 * MinTableContent, a list can nest to any depth.
 */
using System;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinTableContent : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty list; MinContentData.create still accepts it, since only null is rejected
		/// there.
		/// </summary>
		public static readonly MinTableContent EMPTY = new MinTableContent();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private MinTableContent(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			
			this.arr = arr;
		}
		
		public MinTableContent() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(MinTableContent obj)
		{
			// Compares with the wrapped arrays' Equals; GetHashCode below uses the same array, so
			// the two agree.
			return arr.Equals((object) obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinTableContent) || !eq((MinTableContent) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual MinTableContent @add(MinTableData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinTableContent(arr.add(elem));
		}
		
		public virtual MinTableContent put(int i, MinTableData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinTableContent(arr.put(i, elem));
		}
		
		public virtual MinTableContent insert(int pos, MinTableData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MinTableContent(arr.insert(pos, elem));
		}
		
		public virtual MinTableContent @remove(int index)
		{
			return new MinTableContent(arr.remove(index));
		}
		
		public virtual MinTableContent move(int oldpos, int newpos)
		{
			return new MinTableContent(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Builds the result by repeated add on this, so obj's items follow this list's items in
		/// their original order.
		/// </summary>
		public virtual MinTableContent concat(MinTableContent obj)
		{
			MinTableContent result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual MinTableData @get(int ix)
		{
			return (MinTableData) arr.get(ix);
		}
		
		public virtual int find(MinTableData elem)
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
			return arr.GetHashCode();
		}
		
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
