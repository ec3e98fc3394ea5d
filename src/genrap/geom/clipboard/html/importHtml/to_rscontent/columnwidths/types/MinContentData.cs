/*
 * Pairs a required ColWidth with a required MinTableContent in an immutable value. create and both
 * set methods reject null through SchemaException.ensure, and each set method returns a new
 * instance. Because MinTableContent holds MinTableData, whose cells hold rows of MinContentData,
 * these types nest recursively. Equality goes through eq field by field, and the hash is mixed
 * once and cached.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinContentData : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1576581681;
		
		/// <summary>
		/// 0 means not yet computed; see GetHashCode for how 0 is kept out of the cache.
		/// </summary>
		private int hash = 0;
		
		private readonly ColWidth width;
		
		private readonly MinTableContent tableContent;
		
		private MinContentData(ColWidth width, MinTableContent tableContent)
		{
			
			this.width = width;
			this.tableContent = tableContent;
		}
		
		public static MinContentData create(ColWidth width, MinTableContent tableContent)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			schema.runtime.err.SchemaException.ensure(tableContent != null);
			return new MinContentData(width, tableContent);
		}
		
		public virtual ColWidth getWidth()
		{
			return width;
		}
		
		public virtual MinTableContent getTableContent()
		{
			return tableContent;
		}
		
		public virtual MinContentData setWidth(ColWidth width)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			return new MinContentData(width, tableContent);
		}
		
		public virtual MinContentData setTableContent(MinTableContent tableContent)
		{
			schema.runtime.err.SchemaException.ensure(tableContent != null);
			return new MinContentData(width, tableContent);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinContentData) || !eq((MinContentData) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(MinContentData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields are non-null for every instance, so the comparisons reach ColWidth.eq
			// and MinTableContent.eq.
			if (!eqWidth(this, obj) || !eqTableContent(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqWidth(MinContentData o1, MinContentData o2)
		{
			ColWidth a = o1.getWidth();
			ColWidth b = o2.getWidth();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqTableContent(MinContentData o1, MinContentData o2)
		{
			MinTableContent a = o1.getTableContent();
			MinTableContent b = o2.getTableContent();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			b.Append("{");
			b.Append("width=");
			b.Append(getWidth());
			b.Append(", ");
			b.Append("tableContent=");
			b.Append(getTableContent());
			b.Append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// No null test is needed here because create and the set methods guarantee both
				// fields.
				h ^= width.GetHashCode() + - 1592165770;
				h ^= tableContent.GetHashCode() + - 313566693;
				// A zero mix becomes TYPE_HASH, so the cached value is never 0 and the computation
				// runs once per instance.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual new object MemberwiseClone()
		{
			// Shallow copy: the clone shares width, tableContent and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
