/*
 * Holds table-level formatting state as an immutable record: a required background style, plus an
 * alignment, indent, border, width and text style that may each be null. Instances come from
 * create, which rejects a null background style. Every set method returns a fresh copy with one
 * field replaced and leaves the original untouched. Equality compares the fields pairwise through
 * each type's eq, where null matches only null. The hash is computed on first request and cached
 * in the only mutable field.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.geom.clipboard.html.importHtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling TableContext basic types.
	/// </summary>
	public class TableContext : ImmObject
	{
		/// <summary>
		/// Cached hash, where 0 means not yet computed. MemberwiseClone copies it along, which is
		/// harmless because every field it is derived from is readonly.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = -1716215263;
		private readonly SimplifiedHTMLBackgroundStyle bgStyle;
		// nullable
		private readonly RSHAlign hAlign;
		// nullable
		private readonly Length indent;
		// nullable
		private readonly SimplifiedTableBorderCSSStyle border;
		// nullable
		private readonly Length width;
		// nullable
		private readonly SimplifiedHTMLTextStyle textStyle;

		/// <summary>
		/// Does no checking itself. A non-null background style is guaranteed by create and
		/// setBgStyle, and the other set methods pass through the existing, already-checked value.
		/// </summary>
		private TableContext(SimplifiedHTMLBackgroundStyle bgStyle, RSHAlign hAlign, Length indent, SimplifiedTableBorderCSSStyle border, Length width, SimplifiedHTMLTextStyle textStyle)
		{
			hash = 0;
			this.bgStyle = bgStyle;
			this.hAlign = hAlign;
			this.indent = indent;
			this.border = border;
			this.width = width;
			this.textStyle = textStyle;
		}

		public static TableContext create(SimplifiedHTMLBackgroundStyle bgStyle, RSHAlign hAlignOrNull, Length indentOrNull, SimplifiedTableBorderCSSStyle borderOrNull, Length widthOrNull, SimplifiedHTMLTextStyle textStyleOrNull)
		{
			// Only the background style is mandatory. GetHashCode later calls its GetHashCode
			// without a null test, so this check must stay.
			SchemaException.ensure(bgStyle != null);
			return new TableContext(bgStyle, hAlignOrNull, indentOrNull, borderOrNull, widthOrNull, textStyleOrNull);
		}

		public virtual SimplifiedHTMLBackgroundStyle getBgStyle()
		{
			return bgStyle;
		}

		public virtual RSHAlign tryGetHAlign()
		{
			return hAlign;
		}

		public virtual Length tryGetIndent()
		{
			return indent;
		}

		public virtual SimplifiedTableBorderCSSStyle tryGetBorder()
		{
			return border;
		}

		public virtual Length tryGetWidth()
		{
			return width;
		}

		public virtual SimplifiedHTMLTextStyle tryGetTextStyle()
		{
			return textStyle;
		}

		/// <summary>
		/// Repeats the null check from create because this is the other way a new background style
		/// enters an instance.
		/// </summary>
		public virtual TableContext setBgStyle(SimplifiedHTMLBackgroundStyle bgStyle)
		{
			SchemaException.ensure(bgStyle != null);
			return new TableContext(bgStyle, this.hAlign, this.indent, this.border, this.width, this.textStyle);
		}

		/// <summary>
		/// Passing null clears the alignment; the other nullable set methods work the same way for
		/// their own fields.
		/// </summary>
		public virtual TableContext setHAlign(RSHAlign hAlignOrNull)
		{
			return new TableContext(this.bgStyle, hAlignOrNull, this.indent, this.border, this.width, this.textStyle);
		}

		public virtual TableContext setIndent(Length indentOrNull)
		{
			return new TableContext(this.bgStyle, this.hAlign, indentOrNull, this.border, this.width, this.textStyle);
		}

		public virtual TableContext setBorder(SimplifiedTableBorderCSSStyle borderOrNull)
		{
			return new TableContext(this.bgStyle, this.hAlign, this.indent, borderOrNull, this.width, this.textStyle);
		}

		public virtual TableContext setWidth(Length widthOrNull)
		{
			return new TableContext(this.bgStyle, this.hAlign, this.indent, this.border, widthOrNull, this.textStyle);
		}

		public virtual TableContext setTextStyle(SimplifiedHTMLTextStyle textStyleOrNull)
		{
			return new TableContext(this.bgStyle, this.hAlign, this.indent, this.border, this.width, textStyleOrNull);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TableContext) && eq((TableContext) obj));
		}

		public virtual bool eq(TableContext obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return (eqBgStyle(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqBorder(this, obj) && eqWidth(this, obj) && eqTextStyle(this, obj));
		}

		/// <summary>
		/// All six helpers follow the same pattern: null equals only null, and otherwise both
		/// values must be non-null and agree through the field type's eq. An instance built through
		/// create never has a null bgStyle, so the null branch is not taken for contexts made that
		/// way.
		/// </summary>
		private static bool eqBgStyle(TableContext o1, TableContext o2)
		{
			bool rs23;
			SimplifiedHTMLBackgroundStyle b1 = o1.getBgStyle();
			SimplifiedHTMLBackgroundStyle b2 = o2.getBgStyle();
			bool rs21 = (b1 == null);
			if (rs21)
			{
				rs23 = (b2 == null);
			}
			else
			{
				bool rs24 = ((b2 != null) && b1.eq(b2));
				rs23 = rs24;
			}
			return (rs23);
		}

		private static bool eqHAlign(TableContext o1, TableContext o2)
		{
			bool rs27;
			RSHAlign b1 = o1.tryGetHAlign();
			RSHAlign b2 = o2.tryGetHAlign();
			bool rs25 = (b1 == null);
			if (rs25)
			{
				rs27 = (b2 == null);
			}
			else
			{
				bool rs28 = ((b2 != null) && b1.eq(b2));
				rs27 = rs28;
			}
			return (rs27);
		}

		private static bool eqIndent(TableContext o1, TableContext o2)
		{
			bool rs31;
			Length b1 = o1.tryGetIndent();
			Length b2 = o2.tryGetIndent();
			bool rs29 = (b1 == null);
			if (rs29)
			{
				rs31 = (b2 == null);
			}
			else
			{
				bool rs32 = ((b2 != null) && b1.eq(b2));
				rs31 = rs32;
			}
			return (rs31);
		}

		private static bool eqBorder(TableContext o1, TableContext o2)
		{
			bool rs35;
			SimplifiedTableBorderCSSStyle b1 = o1.tryGetBorder();
			SimplifiedTableBorderCSSStyle b2 = o2.tryGetBorder();
			bool rs33 = (b1 == null);
			if (rs33)
			{
				rs35 = (b2 == null);
			}
			else
			{
				bool rs36 = ((b2 != null) && b1.eq(b2));
				rs35 = rs36;
			}
			return (rs35);
		}

		private static bool eqWidth(TableContext o1, TableContext o2)
		{
			bool rs39;
			Length b1 = o1.tryGetWidth();
			Length b2 = o2.tryGetWidth();
			bool rs37 = (b1 == null);
			if (rs37)
			{
				rs39 = (b2 == null);
			}
			else
			{
				bool rs40 = ((b2 != null) && b1.eq(b2));
				rs39 = rs40;
			}
			return (rs39);
		}

		private static bool eqTextStyle(TableContext o1, TableContext o2)
		{
			bool rs43;
			SimplifiedHTMLTextStyle b1 = o1.tryGetTextStyle();
			SimplifiedHTMLTextStyle b2 = o2.tryGetTextStyle();
			bool rs41 = (b1 == null);
			if (rs41)
			{
				rs43 = (b2 == null);
			}
			else
			{
				bool rs44 = ((b2 != null) && b1.eq(b2));
				rs43 = rs44;
			}
			return (rs43);
		}

		/// <summary>
		/// Lists all six fields in declaration order inside braces, as {bgStyle=..., hAlign=...,
		/// indent=..., border=..., width=..., textStyle=...}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("bgStyle=");
			sb.append(this.getBgStyle());
			sb.append(", ");
			sb.append("hAlign=");
			sb.append(this.tryGetHAlign());
			sb.append(", ");
			sb.append("indent=");
			sb.append(this.tryGetIndent());
			sb.append(", ");
			sb.append("border=");
			sb.append(this.tryGetBorder());
			sb.append(", ");
			sb.append("width=");
			sb.append(this.tryGetWidth());
			sb.append(", ");
			sb.append("textStyle=");
			sb.append(this.tryGetTextStyle());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Computed lazily. If two threads race here, both compute the same value from the same
			// readonly inputs.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= bgStyle.GetHashCode() + 1701373212;
				// Each nullable field contributes its own constant when null and its hash plus
				// that constant otherwise. As a result, a null field and a field whose hash is 0
				// contribute the same value.
				h ^= ((hAlign == null) ? 1716318413 : hAlign.GetHashCode() + 1716318413);
				h ^= ((indent == null) ? 1786264060 : indent.GetHashCode() + 1786264060);
				h ^= ((border == null) ? 1587199356 : border.GetHashCode() + 1587199356);
				h ^= ((width == null) ? -1592165770 : width.GetHashCode() + -1592165770);
				h ^= ((textStyle == null) ? -284913356 : textStyle.GetHashCode() + -284913356);
				// A result of exactly 0 is stored as TYPE_HASH instead, because 0 marks an empty
				// cache and would otherwise force a recomputation on every call.
				hash = ((h == 0) ? TYPE_HASH : h);
			}
			return hash;
		}

		/// <summary>
		/// Hides object.MemberwiseClone. It calls ObjectImpl.clone on this instance first, then
		/// returns the shallow copy from the base method, so the copy shares every field object and
		/// the cached hash with the original.
		/// </summary>
		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
