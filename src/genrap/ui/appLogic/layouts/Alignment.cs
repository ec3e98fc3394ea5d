/*
 * Holds a pair of doubles, alignX and alignY, both in readonly fields. Equality compares each
 * coordinate with ==, and the hash mixes both values into TYPE_HASH once and caches it. The
 * setters build a new Alignment that replaces one coordinate and copies the other from the
 * receiver. No range is enforced on either value.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.layouts
{
	public class Alignment : ImmObject
	{
		private const int TYPE_HASH = -523124285;
		/// <summary>
		/// Cached hash, zero until GetHashCode first computes it.
		/// </summary>
		private int hash;
		private readonly double alignX;
		private readonly double alignY;
		
		private Alignment(double alignX, double alignY)
		{
			this.hash = 0;
			this.alignX = alignX;
			this.alignY = alignY;
		}
		
		public static Alignment create(double alignX, double alignY)
		{
			// These checks pass a constant true, so any double is accepted, including negatives
			// and NaN.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Alignment(alignX, alignY);
		}
		
		public virtual double getAlignX()
		{
			return this.alignX;
		}
		
		public virtual double getAlignY()
		{
			return this.alignY;
		}
		
		public virtual Alignment setAlignX(double alignX)
		{
			SchemaException.ensure(true);
			// The parameter supplies alignX and the field supplies alignY; setAlignY does the
			// reverse.
			return new Alignment(alignX, alignY);
		}
		
		public virtual Alignment setAlignY(double alignY)
		{
			SchemaException.ensure(true);
			return new Alignment(alignX, alignY);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is Alignment) && eq((Alignment)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(Alignment obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if ((!(eqAlignX(this, obj)) || !(eqAlignY(this, obj))))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqAlignX(Alignment o1, Alignment o2)
		{
			double d1 = o1.getAlignX();
			double d2 = o2.getAlignX();
			// Uses == on doubles, so 0.0 and -0.0 compare equal, and a NaN coordinate never equals
			// another instance unless eq already returned true on the reference check.
			if (!(d1 == d2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqAlignY(Alignment o1, Alignment o2)
		{
			double d1 = o1.getAlignY();
			double d2 = o2.getAlignY();
			if (!(d1 == d2))
			{
				return false;
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append('{');
			{
				stringBuffer.append("alignX");
				stringBuffer.append('=');
				// Output has the shape {alignX=x, alignY=y}, with the text of each double left to
				// StringBuffer.append.
				stringBuffer.append(getAlignX());
				stringBuffer.append(", ");
			}
			{
				stringBuffer.append("alignY");
				stringBuffer.append('=');
				stringBuffer.append(getAlignY());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each coordinate contributes doubleToInt of itself XOR doubleToInt of itself
				// times -2147483648.0, plus a per-field constant. The X and Y constants differ by
				// one, so swapping the two values generally changes the hash.
				result ^= ((Utilities.doubleToInt(this.alignX) ^ Utilities.doubleToInt((this.alignX * -2147483648.0))) + (int)1555534659);
				result ^= ((Utilities.doubleToInt(this.alignY) ^ Utilities.doubleToInt((this.alignY * -2147483648.0))) + (int)1555534660);
				// A zero result is replaced by TYPE_HASH so that zero can keep meaning "not yet
				// computed".
				this.hash = ((result != 0) ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
