/*
 * Wraps a Bar with a label, a label visibility flag, a series number and two depth offsets, giving
 * the immutable element type that Bars lists hold. create requires a non-null bar and label, and
 * every set method returns a new instance with one field replaced. eq compares all six fields,
 * with bar and label compared through their own eq. GetHashCode draws only on the flag, the series
 * number and the depths, and caches what it computes.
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
	public class BarWithDepth : ImmObject
	{
		private void InitBlock()
		{
			hash = 0;
		}

		/// <summary>
		/// Seed for the hash cached by GetHashCode.
		/// </summary>
		private const int TYPE_HASH = -612461846;

		/// <summary>
		/// Cached hash, which stays zero until GetHashCode first fills it.
		/// </summary>
		private int hash;

		private readonly Bar bar;

		private readonly VCLabel label;

		private readonly bool labelVisible;

		private readonly int serieNumber;

		private readonly long x_depth;

		private readonly long y_depth;

		private BarWithDepth(Bar bar, VCLabel label, bool labelVisible, int serieNumber, long x_depth, long y_depth)
		{
			InitBlock();

			this.bar = bar;
			this.label = label;
			this.labelVisible = labelVisible;
			this.serieNumber = serieNumber;
			this.x_depth = x_depth;
			this.y_depth = y_depth;
		}

		/// <summary>
		/// bar and label must be non-null; labelVisible, serieNumber and both depths accept any
		/// value, negatives included.
		/// </summary>
		public static BarWithDepth create(Bar bar, VCLabel label, bool labelVisible, int serieNumber, long x_depth, long y_depth)
		{
			SchemaException.ensure(bar != null);
			SchemaException.ensure(label != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual Bar getBar() { return bar; }

		public virtual VCLabel getLabel() { return label; }

		public virtual bool getLabelVisible() { return labelVisible; }

		public virtual int getSerieNumber() { return serieNumber; }

		public virtual long getX_depth() { return x_depth; }

		public virtual long getY_depth() { return y_depth; }

		/// <summary>
		/// Changing the bar yields a new instance with a zero hash cache, although the hash value
		/// would not change because the bar is not hashed.
		/// </summary>
		public virtual BarWithDepth setBar(Bar bar)
		{
			SchemaException.ensure(bar != null);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual BarWithDepth setLabel(VCLabel label)
		{
			SchemaException.ensure(label != null);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual BarWithDepth setLabelVisible(bool labelVisible)
		{
			SchemaException.ensure(true);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual BarWithDepth setSerieNumber(int serieNumber)
		{
			SchemaException.ensure(true);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual BarWithDepth setX_depth(long x_depth)
		{
			SchemaException.ensure(true);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public virtual BarWithDepth setY_depth(long y_depth)
		{
			SchemaException.ensure(true);
			return new BarWithDepth(bar, label, labelVisible, serieNumber, x_depth, y_depth);
		}

		public override bool Equals(object obj)
		{
			return obj is BarWithDepth && eq((BarWithDepth)obj);
		}

		/// <summary>
		/// Each field is added after multiplying by 31 inside unchecked, so overflow wraps instead
		/// of throwing. Each depth is folded to 32 bits by xoring its high half into its low half:
		/// x_depth = 3 contributes 3, and x_depth = -1 contributes 0. bar and label are left out,
		/// which stays consistent with eq because eq also checks every field hashed here.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				unchecked
				{
					int h = TYPE_HASH;
					// true contributes 1 and false contributes 0.
					h = h * 31 + (labelVisible ? 1 : 0);
					h = h * 31 + serieNumber;
					h = h * 31 + (int)(x_depth ^ (x_depth >> 32));
					h = h * 31 + (int)(y_depth ^ (y_depth >> 32));
					hash = h;
				}
			}
			return hash;
		}

		/// <summary>
		/// Null is unequal and the same reference is equal; otherwise the comparison runs bar,
		/// label, flag, series number, then depths, stopping at the first difference.
		/// </summary>
		public virtual bool eq(BarWithDepth obj)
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
				return eqBar(this, obj) && eqLabel(this, obj) && eqLabelVisible(this, obj) && eqSerieNumber(this, obj) && eqX_depth(this, obj) && eqY_depth(this, obj);
			}
		}

		/// <summary>
		/// Two null bars count as equal and exactly one null as unequal; otherwise Bar.eq compares
		/// coordinates, sizes, fill and line style.
		/// </summary>
		private static bool eqBar(BarWithDepth o1, BarWithDepth o2)
		{
			Bar a = o1.getBar();
			Bar b = o2.getBar();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		private static bool eqLabel(BarWithDepth o1, BarWithDepth o2)
		{
			VCLabel a = o1.getLabel();
			VCLabel b = o2.getLabel();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		private static bool eqLabelVisible(BarWithDepth o1, BarWithDepth o2)
		{
			return o1.getLabelVisible() == o2.getLabelVisible();
		}

		private static bool eqSerieNumber(BarWithDepth o1, BarWithDepth o2)
		{
			return o1.getSerieNumber() == o2.getSerieNumber();
		}

		private static bool eqX_depth(BarWithDepth o1, BarWithDepth o2)
		{
			return o1.getX_depth() == o2.getX_depth();
		}

		private static bool eqY_depth(BarWithDepth o1, BarWithDepth o2)
		{
			return o1.getY_depth() == o2.getY_depth();
		}

		/// <summary>
		/// The bar prints inside its own braces, so the output nests, e.g. {bar={x=..., ...},
		/// label=..., labelVisible=..., serieNumber=..., x_depth=..., y_depth=...}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("bar=");
			buf.append((object)getBar());
			buf.append(", ");
			buf.append("label=");
			buf.append((object)getLabel());
			buf.append(", ");
			buf.append("labelVisible=");
			buf.append(getLabelVisible());
			buf.append(", ");
			buf.append("serieNumber=");
			buf.append(getSerieNumber());
			buf.append(", ");
			buf.append("x_depth=");
			buf.append(getX_depth());
			buf.append(", ");
			buf.append("y_depth=");
			buf.append(getY_depth());
			buf.append("}");
			return buf.ToString();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy comes from base.MemberwiseClone; the result of ObjectImpl.clone is ignored.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
