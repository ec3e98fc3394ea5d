/*
 * Describes a bar chart region as an immutable value: a rectangle of four longs together with the
 * SplitBars it holds. create rejects a null SplitBars, and each set method returns a fresh region
 * with one field changed. Equality covers all five fields, with SplitBars compared through its own
 * eq. The hash also covers all five fields and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BarChartRgn : ImmObject
	{
		private void InitBlock()
		{
			hash = 0;
		}

		/// <summary>
		/// Seed for the cached hash computed in GetHashCode.
		/// </summary>
		private const int TYPE_HASH = 1388099886;

		/// <summary>
		/// Lazily filled hash cache; zero stands for not yet computed.
		/// </summary>
		private int hash;

		private readonly long x;

		private readonly long y;

		private readonly long w;

		private readonly long h;

		private readonly SplitBars splitBars;

		private BarChartRgn(long x, long y, long w, long h, SplitBars splitBars)
		{
			InitBlock();

			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.splitBars = splitBars;
		}

		/// <summary>
		/// Only the SplitBars reference is really checked; the four coordinate checks pass a
		/// literal true.
		/// </summary>
		public static BarChartRgn create(long x, long y, long w, long h, SplitBars splitBars)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(splitBars != null);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public virtual long getX() { return x; }

		public virtual long getY() { return y; }

		public virtual long getW() { return w; }

		public virtual long getH() { return h; }

		public virtual SplitBars getSplitBars() { return splitBars; }

		public virtual BarChartRgn setX(long x)
		{
			SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public virtual BarChartRgn setY(long y)
		{
			SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public virtual BarChartRgn setW(long w)
		{
			SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public virtual BarChartRgn setH(long h)
		{
			SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public virtual BarChartRgn setSplitBars(SplitBars splitBars)
		{
			SchemaException.ensure(splitBars != null);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public override bool Equals(object obj)
		{
			return obj is BarChartRgn && eq((BarChartRgn)obj);
		}

		/// <summary>
		/// For each field in turn, the running value is multiplied by 31 and the field's hash is
		/// added. A long's hash xors its two 32-bit halves, so x = 5 adds 5. Because SplitBars
		/// takes part, its GetHashCode has to agree with its eq for equal regions to hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result = result * 31 + x.GetHashCode();
				result = result * 31 + y.GetHashCode();
				result = result * 31 + w.GetHashCode();
				result = result * 31 + h.GetHashCode();
				result = result * 31 + (splitBars == null ? 0 : splitBars.GetHashCode());
				hash = result;
			}
			return hash;
		}

		/// <summary>
		/// Null is never equal and the same reference always is; other regions are compared field
		/// by field, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(BarChartRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqSplitBars(this, obj);
			}
		}

		private static bool eqX(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getX() == o2.getX();
		}

		private static bool eqY(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getY() == o2.getY();
		}

		private static bool eqW(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getW() == o2.getW();
		}

		private static bool eqH(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getH() == o2.getH();
		}

		/// <summary>
		/// Both null counts as equal and exactly one null as unequal; otherwise SplitBars.eq
		/// decides.
		/// </summary>
		private static bool eqSplitBars(BarChartRgn o1, BarChartRgn o2)
		{
			SplitBars a = o1.getSplitBars();
			SplitBars b = o2.getSplitBars();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		/// <summary>
		/// Renders {x=..., y=..., w=..., h=..., splitBars=...}, with the last part in the
		/// SplitBars' own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("x=");
			buf.append(getX());
			buf.append(", ");
			buf.append("y=");
			buf.append(getY());
			buf.append(", ");
			buf.append("w=");
			buf.append(getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(getH());
			buf.append(", ");
			buf.append("splitBars=");
			buf.append((object)getSplitBars());
			buf.append("}");
			return buf.ToString();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded; base.MemberwiseClone supplies the copy.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
