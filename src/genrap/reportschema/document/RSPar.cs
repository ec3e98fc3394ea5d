/*
 * Describes a paragraph as an immutable bundle of eleven settings: font, tab positions, margin,
 * border, alignment, direction, line spacing, indent, element list, a border-thickness flag and
 * background style. create checks every object-typed setting for null, and each setter returns a
 * new instance with one setting swapped while the others are carried over. eq walks the settings
 * in declaration order and stops at the first mismatch, handing each comparison to that setting's
 * own eq. GetHashCode mixes the same eleven settings into a hash that is cached after its first
 * computation.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	public class RSPar : ImmObject
	{

		private const int TYPE_HASH = 78281376;
		/// <summary>
		/// Lazily filled hash cache; 0 marks it as not yet computed, and GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		private readonly RSFont font;
		private readonly RSHTabPosArray hTabPos;
		private readonly RSMargin margin;
		private readonly RSParBorder border;
		private readonly RSTextAlign align;
		private readonly RSDirection direction;
		private readonly RSLineSpacing lineSpacing;
		private readonly RSTextIndent indent;
		private readonly RSParElems elems;
		/// <summary>
		/// The only value-typed setting, so it takes no null test and is compared and hashed by its
		/// boolean value.
		/// </summary>
		private readonly bool addBorderThickness;
		private readonly BackgroundStyle backgroundStyle;

		/// <summary>
		/// Private, so instances come only from create or the setters, each of which passes all
		/// eleven settings in this parameter order.
		/// </summary>
		private RSPar(RSFont font, RSHTabPosArray hTabPos, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness, BackgroundStyle backgroundStyle)
		{
			hash = 0;
			this.font = font;
			this.hTabPos = hTabPos;
			this.margin = margin;
			this.border = border;
			this.align = align;
			this.direction = direction;
			this.lineSpacing = lineSpacing;
			this.indent = indent;
			this.elems = elems;
			this.addBorderThickness = addBorderThickness;
			this.backgroundStyle = backgroundStyle;
		}

		/// <summary>
		/// Every object argument goes through a SchemaException.ensure non-null test before the
		/// instance is built. The flag is a bool and needs no such test.
		/// </summary>
		public static RSPar create(RSFont font, RSHTabPosArray hTabPos, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness, BackgroundStyle backgroundStyle)
		{
			SchemaException.ensure(font != null);
			SchemaException.ensure(hTabPos != null);
			SchemaException.ensure(margin != null);
			SchemaException.ensure(border != null);
			SchemaException.ensure(align != null);
			SchemaException.ensure(direction != null);
			SchemaException.ensure(lineSpacing != null);
			SchemaException.ensure(indent != null);
			SchemaException.ensure(elems != null);
			SchemaException.ensure(true);
			SchemaException.ensure(backgroundStyle != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		/// <summary>
		/// Returns the stored setting object itself; the field is readonly, so later calls return
		/// the same reference.
		/// </summary>
		public virtual RSFont getFont()
		{
			return font;
		}

		public virtual RSHTabPosArray getHTabPos()
		{
			return hTabPos;
		}

		public virtual RSMargin getMargin()
		{
			return margin;
		}

		public virtual RSParBorder getBorder()
		{
			return border;
		}

		public virtual RSTextAlign getAlign()
		{
			return align;
		}

		public virtual RSDirection getDirection()
		{
			return direction;
		}

		public virtual RSLineSpacing getLineSpacing()
		{
			return lineSpacing;
		}

		public virtual RSTextIndent getIndent()
		{
			return indent;
		}

		public virtual RSParElems getElems()
		{
			return elems;
		}

		public virtual bool getAddBorderThickness()
		{
			return addBorderThickness;
		}

		public virtual BackgroundStyle getBackgroundStyle()
		{
			return backgroundStyle;
		}

		/// <summary>
		/// Copies every other setting from this paragraph into a new one; this instance is
		/// unchanged and the copy starts with an empty hash cache, so a caller that drops the
		/// return value loses the change. The other setters follow the same copy-with-one-change
		/// pattern.
		/// </summary>
		public virtual RSPar setFont(RSFont font)
		{
			SchemaException.ensure(font != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setHTabPos(RSHTabPosArray hTabPos)
		{
			SchemaException.ensure(hTabPos != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setMargin(RSMargin margin)
		{
			SchemaException.ensure(margin != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setBorder(RSParBorder border)
		{
			SchemaException.ensure(border != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setAlign(RSTextAlign align)
		{
			SchemaException.ensure(align != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setDirection(RSDirection direction)
		{
			SchemaException.ensure(direction != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setLineSpacing(RSLineSpacing lineSpacing)
		{
			SchemaException.ensure(lineSpacing != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setIndent(RSTextIndent indent)
		{
			SchemaException.ensure(indent != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setElems(RSParElems elems)
		{
			SchemaException.ensure(elems != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setAddBorderThickness(bool addBorderThickness)
		{
			SchemaException.ensure(true);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public virtual RSPar setBackgroundStyle(BackgroundStyle backgroundStyle)
		{
			SchemaException.ensure(backgroundStyle != null);
			return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}

		public override bool Equals(object obj)
		{
			// Null and objects of other types fail the is test, so the result is false without
			// calling eq.
			return (obj is RSPar && eq((RSPar)obj));
		}

		public virtual bool eq(RSPar obj)
		{
			if (obj == null)
				return false;
			// Reference shortcut: the same instance equals itself without visiting the eleven
			// settings.
			if (this == obj)
				return true;
			// An ordered chain of && tests: comparison stops at the first differing setting. For
			// example, elems is only compared when the eight settings before it all match.
			return eqFont(this, obj) && eqHTabPos(this, obj) && eqMargin(this, obj) && eqBorder(this, obj) && eqAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqElems(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj);
		}

		/// <summary>
		/// Null-tolerant pattern shared by every object-setting helper below: two nulls are equal,
		/// a single null is unequal, and otherwise the setting's own eq decides.
		/// </summary>
		private static bool eqFont(RSPar o1, RSPar o2)
		{
			RSFont arg1 = o1.getFont();
			RSFont arg2 = o2.getFont();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqHTabPos(RSPar o1, RSPar o2)
		{
			RSHTabPosArray arg1 = o1.getHTabPos();
			RSHTabPosArray arg2 = o2.getHTabPos();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqMargin(RSPar o1, RSPar o2)
		{
			RSMargin arg1 = o1.getMargin();
			RSMargin arg2 = o2.getMargin();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqBorder(RSPar o1, RSPar o2)
		{
			RSParBorder arg1 = o1.getBorder();
			RSParBorder arg2 = o2.getBorder();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqAlign(RSPar o1, RSPar o2)
		{
			RSTextAlign arg1 = o1.getAlign();
			RSTextAlign arg2 = o2.getAlign();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqDirection(RSPar o1, RSPar o2)
		{
			RSDirection arg1 = o1.getDirection();
			RSDirection arg2 = o2.getDirection();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqLineSpacing(RSPar o1, RSPar o2)
		{
			RSLineSpacing arg1 = o1.getLineSpacing();
			RSLineSpacing arg2 = o2.getLineSpacing();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqIndent(RSPar o1, RSPar o2)
		{
			RSTextIndent arg1 = o1.getIndent();
			RSTextIndent arg2 = o2.getIndent();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqElems(RSPar o1, RSPar o2)
		{
			RSParElems arg1 = o1.getElems();
			RSParElems arg2 = o2.getElems();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		/// <summary>
		/// Plain value comparison, since a bool has no null case.
		/// </summary>
		private static bool eqAddBorderThickness(RSPar o1, RSPar o2)
		{
			bool arg1 = o1.getAddBorderThickness();
			bool arg2 = o2.getAddBorderThickness();
			return arg1 == arg2;
		}

		private static bool eqBackgroundStyle(RSPar o1, RSPar o2)
		{
			BackgroundStyle arg1 = o1.getBackgroundStyle();
			BackgroundStyle arg2 = o2.getBackgroundStyle();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		public override string ToString()
		{
			// Produces {font=..., hTabPos=..., ..., backgroundStyle=...} with the settings in
			// declaration order, each appended to the buffer after its label.
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("font=");
			res.append(getFont());
			res.append(", ");
			res.append("hTabPos=");
			res.append(getHTabPos());
			res.append(", ");
			res.append("margin=");
			res.append(getMargin());
			res.append(", ");
			res.append("border=");
			res.append(getBorder());
			res.append(", ");
			res.append("align=");
			res.append(getAlign());
			res.append(", ");
			res.append("direction=");
			res.append(getDirection());
			res.append(", ");
			res.append("lineSpacing=");
			res.append(getLineSpacing());
			res.append(", ");
			res.append("indent=");
			res.append(getIndent());
			res.append(", ");
			res.append("elems=");
			res.append(getElems());
			res.append(", ");
			res.append("addBorderThickness=");
			res.append(getAddBorderThickness());
			res.append(", ");
			res.append("backgroundStyle=");
			res.append(getBackgroundStyle());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each setting's hash is shifted by a distinct constant before the XOR. Two
				// settings whose hashes happen to match therefore do not cancel each other out, as
				// they would under a plain XOR.
				int result = TYPE_HASH;
				result ^= font.GetHashCode() + -606049889;
				result ^= hTabPos.GetHashCode() + -2095139401;
				result ^= margin.GetHashCode() + 1889193726;
				result ^= border.GetHashCode() + 1587199356;
				result ^= align.GetHashCode() + -1612389451;
				result ^= direction.GetHashCode() + -198869969;
				result ^= lineSpacing.GetHashCode() + -2128758177;
				result ^= indent.GetHashCode() + 1786264060;
				result ^= elems.GetHashCode() + -1608699020;
				// The flag adds one of two fixed constants instead of a hash: true XORs in
				// -1606209769 and false XORs in 1606209768.
				result ^= (addBorderThickness) ? -1606209769 : 1606209768;
				result ^= backgroundStyle.GetHashCode() + 881006035;
				// A zero result is replaced by TYPE_HASH so the stored value is nonzero and the
				// cache check finds it filled on later calls.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
