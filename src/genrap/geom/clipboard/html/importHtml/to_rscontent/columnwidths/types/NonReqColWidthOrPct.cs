/*
 * Wraps a single ColWidthOrPct that may be null in an immutable value; create and setWidthOrPct
 * both accept null and return a new instance. eq treats two absent values as equal and otherwise
 * defers to ColWidthOrPct.eq, and GetHashCode caches a mix of the value.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class NonReqColWidthOrPct : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -1619350457;
		
		private int hash = 0;
		
		private readonly ColWidthOrPct widthOrPct;
		
		private NonReqColWidthOrPct(ColWidthOrPct widthOrPct)
		{
			
			this.widthOrPct = widthOrPct;
		}
		
		public static NonReqColWidthOrPct create(ColWidthOrPct widthOrPctOrNull)
		{
			return new NonReqColWidthOrPct(widthOrPctOrNull);
		}
		
		public virtual ColWidthOrPct tryGetWidthOrPct()
		{
			return widthOrPct;
		}
		
		public virtual NonReqColWidthOrPct setWidthOrPct(ColWidthOrPct widthOrPctOrNull)
		{
			// Builds a new wrapper from the argument alone, since the wrapped value is the only
			// field.
			return new NonReqColWidthOrPct(widthOrPctOrNull);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is NonReqColWidthOrPct) || !eq((NonReqColWidthOrPct) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(NonReqColWidthOrPct obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqWidthOrPct(this, obj);
		}
		
		private static bool eqWidthOrPct(NonReqColWidthOrPct o1, NonReqColWidthOrPct o2)
		{
			ColWidthOrPct a = o1.tryGetWidthOrPct();
			ColWidthOrPct b = o2.tryGetWidthOrPct();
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
			b.Append("widthOrPct=");
			// Prints widthOrPct=null for an absent value, which StringBuilder would otherwise
			// leave empty.
			b.Append((object) tryGetWidthOrPct() ?? "null");
			b.Append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// An absent value hashes as TYPE_HASH XOR the offset; a present one adds its own
				// hash to that offset first.
				h ^= widthOrPct != null ? (widthOrPct.GetHashCode() + 598534952) : 598534952;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
