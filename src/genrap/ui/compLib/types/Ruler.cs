/*
 * Describes a ruler as an immutable record of a double unit, four integer measures and a required
 * HTabPosArrayOption. create and the six setters are the only routes to the private constructor.
 * Each setter copies every field but one into a new Ruler, so a caller must keep the value a
 * setter returns, and the receiver stays unchanged. Equality compares the six fields one by one
 * through private static helpers, and the hash mixes all six fields and is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Ruler : ImmObject
	{
		private const int TYPE_HASH = 79321302;
		
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash = 0;
		
		private readonly double unit;
		
		private readonly int total;
		
		private readonly int offset;
		
		private readonly int startMargin;
		
		private readonly int endMargin;
		
		private readonly HTabPosArrayOption hTabPos;
		
		private Ruler(double unit, int total, int offset, int startMargin, int endMargin, HTabPosArrayOption hTabPos):base()
		{
			this.unit = unit;
			this.total = total;
			this.offset = offset;
			this.startMargin = startMargin;
			this.endMargin = endMargin;
			this.hTabPos = hTabPos;
		}
		
		public static Ruler create(double unit, int total, int offset, int startMargin, int endMargin, HTabPosArrayOption hTabPos)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The only argument checked is hTabPos. create and setHTabPos both require it to be
			// non-null, and the other setters pass the existing field, so every Ruler has a
			// non-null hTabPos, which GetHashCode relies on.
			SchemaException.ensure(hTabPos != null);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual double getUnit()
		{
			return unit;
		}
		
		public virtual int getTotal()
		{
			return total;
		}
		
		public virtual int getOffset()
		{
			return offset;
		}
		
		public virtual int getStartMargin()
		{
			return startMargin;
		}
		
		public virtual int getEndMargin()
		{
			return endMargin;
		}
		
		public virtual HTabPosArrayOption getHTabPos()
		{
			return hTabPos;
		}
		
		public virtual Ruler setUnit(double unit)
		{
			SchemaException.ensure(true);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual Ruler setTotal(int total)
		{
			SchemaException.ensure(true);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual Ruler setOffset(int offset)
		{
			SchemaException.ensure(true);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual Ruler setStartMargin(int startMargin)
		{
			SchemaException.ensure(true);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual Ruler setEndMargin(int endMargin)
		{
			SchemaException.ensure(true);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public virtual Ruler setHTabPos(HTabPosArrayOption hTabPos)
		{
			SchemaException.ensure(hTabPos != null);
			return new Ruler(unit, total, offset, startMargin, endMargin, hTabPos);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is Ruler && eq((Ruler) obj);
		}
		
		public virtual bool eq(Ruler obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Stops at the first differing field, in the order unit, total, offset, startMargin,
			// endMargin, hTabPos.
			return Ruler.eqUnit(this, obj) && Ruler.eqTotal(this, obj) && Ruler.eqOffset(this, obj) && Ruler.eqStartMargin(this, obj) && Ruler.eqEndMargin(this, obj) && Ruler.eqHTabPos(this, obj);
		}
		
		private static bool eqUnit(Ruler o1, Ruler o2)
		{
			double v1 = o1.getUnit();
			double v2 = o2.getUnit();
			// Plain double comparison: a NaN unit never compares equal, so such a Ruler equals
			// only itself through the reference check in eq, while 0.0 and -0.0 count as equal.
			return v1 == v2;
		}
		
		private static bool eqTotal(Ruler o1, Ruler o2)
		{
			int v1 = o1.getTotal();
			int v2 = o2.getTotal();
			return v1 == v2;
		}
		
		private static bool eqOffset(Ruler o1, Ruler o2)
		{
			int v1 = o1.getOffset();
			int v2 = o2.getOffset();
			return v1 == v2;
		}
		
		private static bool eqStartMargin(Ruler o1, Ruler o2)
		{
			int v1 = o1.getStartMargin();
			int v2 = o2.getStartMargin();
			return v1 == v2;
		}
		
		private static bool eqEndMargin(Ruler o1, Ruler o2)
		{
			int v1 = o1.getEndMargin();
			int v2 = o2.getEndMargin();
			return v1 == v2;
		}
		
		private static bool eqHTabPos(Ruler o1, Ruler o2)
		{
			HTabPosArrayOption v1 = o1.getHTabPos();
			HTabPosArrayOption v2 = o2.getHTabPos();
			// The null branches cover either side lacking a value; otherwise HTabPosArrayOption.eq
			// decides.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("unit=");
			// The unit is formatted with java.lang.Double.toString. The fields print in
			// declaration order as name=value pairs, joined by ", " inside braces.
			sb.Append(java.lang.Double.toString(getUnit()));
			sb.Append(", ");
			sb.Append("total=");
			sb.Append(getTotal());
			sb.Append(", ");
			sb.Append("offset=");
			sb.Append(getOffset());
			sb.Append(", ");
			sb.Append("startMargin=");
			sb.Append(getStartMargin());
			sb.Append(", ");
			sb.Append("endMargin=");
			sb.Append(getEndMargin());
			sb.Append(", ");
			sb.Append("hTabPos=");
			sb.Append(getHTabPos());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int x = TYPE_HASH;
				// Each field is shifted by its own fixed constant before being XORed into the
				// running value, so swapping two int fields such as startMargin and endMargin
				// generally changes the hash.
				x ^= (Utilities.doubleToInt(unit) ^ Utilities.doubleToInt(unit * -2147483648.0)) + - 605604140;
				x ^= total + - 1594742796;
				x ^= offset + 1950723555;
				x ^= startMargin + 1735847264;
				x ^= endMargin + - 2111365351;
				x ^= hTabPos.GetHashCode() + - 2095139401;
				// A zero result is replaced by TYPE_HASH, so the cached value is never zero and
				// this block runs only once.
				hash = x != 0?x:TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
