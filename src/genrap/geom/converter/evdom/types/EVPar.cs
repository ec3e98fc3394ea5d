/*
 * Holds one paragraph's formatting (font, tab positions, margin, border, alignment, direction,
 * line spacing, indent, background style and a border-thickness flag) together with its element
 * list, as an immutable value. The constructor is private, so instances come only from create or
 * from a set* method, and each of these checks every reference argument with
 * SchemaException.ensure. Each set* call returns a new EVPar with one field replaced and the rest
 * carried over; apart from the cached hash, an instance never changes after construction. Equality
 * compares field by field through each field type's own eq, and GetHashCode computes its hash from
 * the fields once and then caches it.
 */
using System;
using schema.runtime.err;
using genrap.reportschema.document;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace genrap.geom.converter.evdom.types
{
	//*** Interfaces ***
	//implements schema.runtime.datatypes.ImmObject

	public class EVPar: schema.runtime.datatypes.ImmObject
	{
		
		//1. Fields
		private const int TYPE_HASH = 66364976;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so once
		/// set this value is reused on every call.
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
		private readonly EVParElems elems;
		/// <summary>
		/// The only value-typed field, so unlike the others it has no null check and is compared
		/// with == instead of eq.
		/// </summary>
		private readonly bool addBorderThickness;
		private readonly BackgroundStyle backgroundStyle;
		//2. Constructors
		private EVPar(RSFont font, RSHTabPosArray hTabPos, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, EVParElems elems, bool addBorderThickness, BackgroundStyle backgroundStyle): base()
		{
			// Starting at 0 makes the first GetHashCode call compute the hash.
			this.hash = 0;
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
		/// Public entry point for building a paragraph; because of the private constructor, every
		/// EVPar passes through here or through a setter, so every reference field has been checked
		/// for null.
		/// </summary>
		public static EVPar create(RSFont font, RSHTabPosArray hTabPos, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, EVParElems elems, bool addBorderThickness, BackgroundStyle backgroundStyle)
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
			// addBorderThickness is a bool and cannot be null, so this check holds for either
			// value.
			SchemaException.ensure(true);
			SchemaException.ensure(backgroundStyle != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		/// <summary>
		/// Getters return the stored references directly; since the fields are readonly, a caller
		/// always sees the values fixed at creation.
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
		
		public virtual EVParElems getElems()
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
		/// Copy-on-write setter: it builds a new EVPar with only font replaced and leaves the
		/// receiver untouched, so callers must keep the returned instance. The other set* methods
		/// below follow the same pattern for their own field.
		/// </summary>
		public virtual EVPar setFont(RSFont font)
		{
			SchemaException.ensure(font != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setHTabPos(RSHTabPosArray hTabPos)
		{
			SchemaException.ensure(hTabPos != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setMargin(RSMargin margin)
		{
			SchemaException.ensure(margin != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setBorder(RSParBorder border)
		{
			SchemaException.ensure(border != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setAlign(RSTextAlign align)
		{
			SchemaException.ensure(align != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setDirection(RSDirection direction)
		{
			SchemaException.ensure(direction != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setLineSpacing(RSLineSpacing lineSpacing)
		{
			SchemaException.ensure(lineSpacing != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setIndent(RSTextIndent indent)
		{
			SchemaException.ensure(indent != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setElems(EVParElems elems)
		{
			SchemaException.ensure(elems != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		/// <summary>
		/// Accepts either bool value; the ensure(true) here always holds.
		/// </summary>
		public virtual EVPar setAddBorderThickness(bool addBorderThickness)
		{
			SchemaException.ensure(true);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		public virtual EVPar setBackgroundStyle(BackgroundStyle backgroundStyle)
		{
			SchemaException.ensure(backgroundStyle != null);
			return new EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
		}
		
		/// <summary>
		/// A null or non-EVPar argument fails the is test and yields false before eq runs.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is EVPar && eq((EVPar) obj);
		}
		
		public virtual bool eq(EVPar obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An identical reference short-circuits all eleven field comparisons.
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Fields are compared in declaration order joined by &&, so the first differing field
			// ends the comparison; each helper uses the field type's eq rather than Equals.
			return eqFont(this, obj) && eqHTabPos(this, obj) && eqMargin(this, obj) && eqBorder(this, obj) && eqAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqElems(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj);
		}
		
		private static bool eqFont(EVPar o1, EVPar o2)
		{
			RSFont f1 = o1.getFont();
			RSFont f2 = o2.getFont();
			// Two nulls count as equal and a single null as unequal; otherwise the field's own eq
			// decides. Fields built through create or the setters are non-null. Every helper below
			// repeats this pattern except eqAddBorderThickness.
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqHTabPos(EVPar o1, EVPar o2)
		{
			RSHTabPosArray f1 = o1.getHTabPos();
			RSHTabPosArray f2 = o2.getHTabPos();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqMargin(EVPar o1, EVPar o2)
		{
			RSMargin f1 = o1.getMargin();
			RSMargin f2 = o2.getMargin();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqBorder(EVPar o1, EVPar o2)
		{
			RSParBorder f1 = o1.getBorder();
			RSParBorder f2 = o2.getBorder();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqAlign(EVPar o1, EVPar o2)
		{
			RSTextAlign f1 = o1.getAlign();
			RSTextAlign f2 = o2.getAlign();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqDirection(EVPar o1, EVPar o2)
		{
			RSDirection f1 = o1.getDirection();
			RSDirection f2 = o2.getDirection();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqLineSpacing(EVPar o1, EVPar o2)
		{
			RSLineSpacing f1 = o1.getLineSpacing();
			RSLineSpacing f2 = o2.getLineSpacing();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqIndent(EVPar o1, EVPar o2)
		{
			RSTextIndent f1 = o1.getIndent();
			RSTextIndent f2 = o2.getIndent();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqElems(EVPar o1, EVPar o2)
		{
			EVParElems f1 = o1.getElems();
			EVParElems f2 = o2.getElems();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		private static bool eqAddBorderThickness(EVPar o1, EVPar o2)
		{
			bool f1 = o1.getAddBorderThickness();
			bool f2 = o2.getAddBorderThickness();
			// A plain bool comparison, since this field cannot be null.
			return f1 == f2;
		}
		
		private static bool eqBackgroundStyle(EVPar o1, EVPar o2)
		{
			BackgroundStyle f1 = o1.getBackgroundStyle();
			BackgroundStyle f2 = o2.getBackgroundStyle();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}
		
		/// <summary>
		/// Produces "{font=..., hTabPos=..., ..., backgroundStyle=...}" in field declaration order,
		/// with each value rendered by StringBuffer.append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("font=");
			sb.append(getFont());
			sb.append(", ");
			sb.append("hTabPos=");
			sb.append(getHTabPos());
			sb.append(", ");
			sb.append("margin=");
			sb.append(getMargin());
			sb.append(", ");
			sb.append("border=");
			sb.append(getBorder());
			sb.append(", ");
			sb.append("align=");
			sb.append(getAlign());
			sb.append(", ");
			sb.append("direction=");
			sb.append(getDirection());
			sb.append(", ");
			sb.append("lineSpacing=");
			sb.append(getLineSpacing());
			sb.append(", ");
			sb.append("indent=");
			sb.append(getIndent());
			sb.append(", ");
			sb.append("elems=");
			sb.append(getElems());
			sb.append(", ");
			sb.append("addBorderThickness=");
			sb.append(getAddBorderThickness());
			sb.append(", ");
			sb.append("backgroundStyle=");
			sb.append(getBackgroundStyle());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed lazily on first use; the fields are readonly, so the cached
			// value stays valid for the object's lifetime.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each field's hash is shifted by its own fixed constant before being XORed in;
				// without the offsets, two fields with the same hash would cancel each other to
				// zero.
				code = code ^ (font.GetHashCode() + -606049889);
				code = code ^ (hTabPos.GetHashCode() + -2095139401);
				code = code ^ (margin.GetHashCode() + 1889193726);
				code = code ^ (border.GetHashCode() + 1587199356);
				code = code ^ (align.GetHashCode() + -1612389451);
				code = code ^ (direction.GetHashCode() + -198869969);
				code = code ^ (lineSpacing.GetHashCode() + -2128758177);
				code = code ^ (indent.GetHashCode() + 1786264060);
				code = code ^ (elems.GetHashCode() + -1608699020);
				// The flag contributes one of two fixed constants instead of a hash.
				code = code ^ (addBorderThickness ? -1606209769 : 1606209768);
				code = code ^ (backgroundStyle.GetHashCode() + 881006035);
				// A computed 0 is replaced by TYPE_HASH so the cache test above does not recompute
				// on every call; for example, if the XORs came to 0, hash becomes 66364976.
				hash = code == 0 ? TYPE_HASH : code;
			}
			return hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone on this and then returns base.MemberwiseClone's shallow copy,
		/// which shares every field reference and the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
