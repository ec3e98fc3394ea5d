/*
 * Immutable pair holding an RtfRowSpanStateTable and an RtfColSpanStateTable. create and both
 * setters refuse null tables, so every instance holds two non-null tables. A setter returns a new
 * pair that reuses the untouched table of the original. Equality compares each table by its own
 * eq, and the hash is computed on first use and then cached.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfSpanChangeResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1681953093;
		/// <summary>
		/// Hash cache; it stays zero until GetHashCode first runs.
		/// </summary>
		private int hash;
		private readonly RtfRowSpanStateTable rowSpan;
		private readonly RtfColSpanStateTable colSpan;
		
		public static RtfSpanChangeResult create(RtfRowSpanStateTable rowSpan, RtfColSpanStateTable colSpan)
		{
			schema.runtime.err.SchemaException.ensure(rowSpan != null);
			schema.runtime.err.SchemaException.ensure(colSpan != null);
			return new RtfSpanChangeResult(rowSpan, colSpan);
		}
		
		private RtfSpanChangeResult(RtfRowSpanStateTable rowSpan, RtfColSpanStateTable colSpan)
		{
			hash = 0;
			this.rowSpan = rowSpan;
			this.colSpan = colSpan;
		}
		
		public virtual RtfRowSpanStateTable getRowSpan()
		{
			return rowSpan;
		}
		
		public virtual RtfColSpanStateTable getColSpan()
		{
			return colSpan;
		}
		
		public virtual RtfSpanChangeResult setRowSpan(RtfRowSpanStateTable rowSpan)
		{
			schema.runtime.err.SchemaException.ensure(rowSpan != null);
			return new RtfSpanChangeResult(rowSpan, colSpan);
		}
		
		public virtual RtfSpanChangeResult setColSpan(RtfColSpanStateTable colSpan)
		{
			schema.runtime.err.SchemaException.ensure(colSpan != null);
			return new RtfSpanChangeResult(rowSpan, colSpan);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfSpanChangeResult && eq((RtfSpanChangeResult) obj);
		}
		
		public virtual bool eq(RtfSpanChangeResult obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqRowSpan(this, obj) && eqColSpan(this, obj);
		}
		
		/// <summary>
		/// eq tests reference identity first, so this only runs for distinct pairs. It compares the
		/// row tables by content through their eq.
		/// </summary>
		private static bool eqRowSpan(RtfSpanChangeResult o1, RtfSpanChangeResult o2)
		{
			RtfRowSpanStateTable f1 = o1.getRowSpan();
			RtfRowSpanStateTable f2 = o2.getRowSpan();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		private static bool eqColSpan(RtfSpanChangeResult o1, RtfSpanChangeResult o2)
		{
			RtfColSpanStateTable f1 = o1.getColSpan();
			RtfColSpanStateTable f2 = o2.getColSpan();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("rowSpan=");
			s.Append(getRowSpan());
			s.Append(", ");
			s.Append("colSpan=");
			s.Append(getColSpan());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// XORs each table's hash, offset by its own constant, into TYPE_HASH. Table hashes come
		/// from their backing arrays, so pairs with equal contents hash alike. A zero result is
		/// stored as TYPE_HASH so that zero still marks the cache as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= rowSpan.GetHashCode() + - 1017149196;
				result ^= colSpan.GetHashCode() + - 1454961254;
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
