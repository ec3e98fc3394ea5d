/*
 * Holds an immutable width and height, both Length values. create and both setters check for null
 * through SchemaException.ensure and return a new Size, keeping the other dimension from the
 * receiver. eq treats the same reference as equal and otherwise compares width, then height, with
 * Length.eq. GetHashCode combines both lengths once and caches the result in a field.
 */
using System;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.reportschema.document
{
	public class Size : ImmObject
	{
		private const int TYPE_HASH = 2577441;
		
		/// <summary>
		/// 0 marks the hash as not computed yet.
		/// </summary>
		private int hash;
		
		private readonly Length width;
		
		private readonly Length height;
		
		private Size(Length width, Length height)
		{
			hash = 0;
			this.width = width;
			this.height = height;
		}
		
		public static Size create(Length width, Length height)
		{
			if (width == null)
				SchemaException.ensure(false);
			if (height == null)
				SchemaException.ensure(false);
			return new Size(width, height);
		}
		
		public virtual Length getWidth()
		{
			return width;
		}
		
		public virtual Length getHeight()
		{
			return height;
		}
		
		public virtual Size setWidth(Length width)
		{
			if (width == null)
				SchemaException.ensure(false);
			return new Size(width, height);
		}
		
		public virtual Size setHeight(Length height)
		{
			if (height == null)
				SchemaException.ensure(false);
			// The current width is kept, so only the height changes.
			return new Size(width, height);
		}
		
        public override bool Equals(System.Object obj)
        {
            bool result;
            if (!(obj is Size) || !this.eq((Size)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

		
		public virtual bool eq(Size obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Width is compared first, and height is skipped when the widths differ.
			if (!eqWidth(this, obj) || !eqHeight(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqWidth(Size o1, Size o2)
		{
			Length v1 = o1.getWidth();
			Length v2 = o2.getWidth();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			
			return true;
		}
		
		private static bool eqHeight(Size o1, Size o2)
		{
			Length v1 = o1.getHeight();
			Length v2 = o2.getHeight();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("width=");
			result.Append(getWidth());
			result.Append(", ");
			result.Append("height=");
			result.Append(getHeight());
			result.Append("}");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Width and height get different offsets, so a size and its transpose (width and
				// height swapped) generally hash differently.
				result ^= (width.GetHashCode() + -1592165770);
				result ^= (height.GetHashCode() + 1749473911);
				// A zero result is stored as TYPE_HASH, so the cached value is never the
				// not-computed marker.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
