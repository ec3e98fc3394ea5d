/*
 * Represents one chart bar as an immutable value: position and size as four longs, plus a fill and
 * a border line style. create is the public entry point, and it rejects a null fill or line style.
 * Each set method builds a new Bar through the private constructor and leaves the receiver as it
 * was. eq compares all six fields, with fill and line style compared through their own eq.
 * GetHashCode mixes only the four numbers and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.reportschema.@base;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Bar : ImmObject
	{
		private void InitBlock()
		{
			hash = 0;
		}

		/// <summary>
		/// Seed for a cached hash. GetHashCode builds the hash field from this constant and the
		/// coordinates and sizes.
		/// </summary>
		private const int TYPE_HASH = 66547;

		/// <summary>
		/// Zero means the hash has not been computed yet; each new instance starts at zero through
		/// InitBlock.
		/// </summary>
		private int hash;

		private readonly long x;

		private readonly long y;

		private readonly long w;

		private readonly long h;

		private readonly FillColor fill;

		private readonly RSBorderLine lineStyle;

		private Bar(long x, long y, long w, long h, FillColor fill, RSBorderLine lineStyle)
		{
			InitBlock();

			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.fill = fill;
			this.lineStyle = lineStyle;
		}

		/// <summary>
		/// The coordinate and size checks are literally true, so any long is accepted, including
		/// zero or negative sizes; only a null fill or line style is rejected.
		/// </summary>
		public static Bar create(long x, long y, long w, long h, FillColor fill, RSBorderLine lineStyle)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(fill != null);
			SchemaException.ensure(lineStyle != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual long getX() { return x; }

		public virtual long getY() { return y; }

		public virtual long getW() { return w; }

		public virtual long getH() { return h; }

		public virtual FillColor getFill() { return fill; }

		public virtual RSBorderLine getLineStyle() { return lineStyle; }

		public virtual Bar setX(long x)
		{
			SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual Bar setY(long y)
		{
			SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual Bar setW(long w)
		{
			SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual Bar setH(long h)
		{
			SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual Bar setFill(FillColor fill)
		{
			SchemaException.ensure(fill != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public virtual Bar setLineStyle(RSBorderLine lineStyle)
		{
			SchemaException.ensure(lineStyle != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		/// <summary>
		/// Folds the seed and x, y, w, h into a long by multiplying by 31 and adding each value,
		/// then xors the high 32 bits into the low ones and truncates to int. Example: x=1, y=2,
		/// w=3, h=4 gives v = 61457583797 and v &gt;&gt; 32 = 14, so the hash is 1328041659.
		/// Leaving fill and line style out still keeps equal Bars hashing alike, because eq checks
		/// all four numbers too.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				unchecked
				{
					long v = TYPE_HASH;
					v = v * 31 + x;
					v = v * 31 + y;
					v = v * 31 + w;
					v = v * 31 + h;
					hash = (int)(v ^ (v >> 32));
				}
			}
			return hash;
		}

		public override bool Equals(object obj)
		{
			return obj is Bar && eq((Bar)obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true before any field is read;
		/// otherwise the &amp;&amp; chain stops at the first differing field.
		/// </summary>
		public virtual bool eq(Bar obj)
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
				return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqFill(this, obj) && eqLineStyle(this, obj);
			}
		}

		private static bool eqX(Bar o1, Bar o2)
		{
			return o1.getX() == o2.getX();
		}

		private static bool eqY(Bar o1, Bar o2)
		{
			return o1.getY() == o2.getY();
		}

		private static bool eqW(Bar o1, Bar o2)
		{
			return o1.getW() == o2.getW();
		}

		private static bool eqH(Bar o1, Bar o2)
		{
			return o1.getH() == o2.getH();
		}

		/// <summary>
		/// Two null fills count as equal and exactly one null as unequal; otherwise FillColor.eq
		/// decides.
		/// </summary>
		private static bool eqFill(Bar o1, Bar o2)
		{
			FillColor a = o1.getFill();
			FillColor b = o2.getFill();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		private static bool eqLineStyle(Bar o1, Bar o2)
		{
			RSBorderLine a = o1.getLineStyle();
			RSBorderLine b = o2.getLineStyle();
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
		/// Output looks like {x=1, y=2, w=3, h=4, fill=..., lineStyle=...}, with fill and line
		/// style in their own string forms.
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
			buf.append("fill=");
			buf.append((object)getFill());
			buf.append(", ");
			buf.append("lineStyle=");
			buf.append((object)getLineStyle());
			buf.append("}");
			return buf.ToString();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is not used; the copy returned comes from
			// base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
