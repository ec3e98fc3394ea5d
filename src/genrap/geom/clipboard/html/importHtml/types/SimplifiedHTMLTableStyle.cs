/*
 * Holds the table styling read during HTML import as an immutable value. The background style is
 * required, while alignment, indent, border and width are optional, with null meaning unset.
 * create rejects a null background, and each set method returns a new instance with one field
 * replaced, leaving the receiver unchanged. Equality compares the five fields pairwise through
 * their own eq methods. The hash is computed on the first call and cached in the hash field.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedHTMLTableStyle : ImmObject
	{
		/// <summary>
		/// Seeds the hash, and also replaces a computed hash that comes out as zero, so zero can
		/// keep meaning "not computed yet".
		/// </summary>
		private const int TYPE_HASH = -367302138;

		/// <summary>
		/// Cached hash, zero until GetHashCode first runs; every other field is readonly, so the
		/// cached value never goes stale.
		/// </summary>
		private int hash;
		private readonly SimplifiedHTMLBackgroundStyle bgStyle;
		private readonly RSHAlign hAlign;
		private readonly Length indent;
		private readonly SimplifiedTableBorderCSSStyle border;
		private readonly Length width;

		private SimplifiedHTMLTableStyle(SimplifiedHTMLBackgroundStyle bgStyle, RSHAlign hAlign, Length indent, SimplifiedTableBorderCSSStyle border, Length width)
		{
			hash = 0;
			this.bgStyle = bgStyle;
			this.hAlign = hAlign;
			this.indent = indent;
			this.border = border;
			this.width = width;
		}

		/// <summary>
		/// Only the background is checked; the other four arguments may be null, and the matching
		/// tryGet methods then return null.
		/// </summary>
		public static SimplifiedHTMLTableStyle create(SimplifiedHTMLBackgroundStyle bgStyle, RSHAlign hAlignOrNull, Length indentOrNull, SimplifiedTableBorderCSSStyle borderOrNull, Length widthOrNull)
		{
			SchemaException.ensure(bgStyle != null);
			return new SimplifiedHTMLTableStyle(bgStyle, hAlignOrNull, indentOrNull, borderOrNull, widthOrNull);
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

		/// <summary>
		/// Repeats the non-null check from create, because set methods call the private constructor
		/// directly.
		/// </summary>
		public virtual SimplifiedHTMLTableStyle setBgStyle(SimplifiedHTMLBackgroundStyle bgStyle)
		{
			SchemaException.ensure(bgStyle != null);
			return new SimplifiedHTMLTableStyle(bgStyle, hAlign, indent, border, width);
		}

		/// <summary>
		/// Takes no null check, so passing null clears the alignment; setIndent, setBorder and
		/// setWidth behave the same way.
		/// </summary>
		public virtual SimplifiedHTMLTableStyle setHAlign(RSHAlign hAlignOrNull)
		{
			return new SimplifiedHTMLTableStyle(bgStyle, hAlignOrNull, indent, border, width);
		}

		public virtual SimplifiedHTMLTableStyle setIndent(Length indentOrNull)
		{
			return new SimplifiedHTMLTableStyle(bgStyle, hAlign, indentOrNull, border, width);
		}

		public virtual SimplifiedHTMLTableStyle setBorder(SimplifiedTableBorderCSSStyle borderOrNull)
		{
			return new SimplifiedHTMLTableStyle(bgStyle, hAlign, indent, borderOrNull, width);
		}

		public virtual SimplifiedHTMLTableStyle setWidth(Length widthOrNull)
		{
			return new SimplifiedHTMLTableStyle(bgStyle, hAlign, indent, border, widthOrNull);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			// A null obj or one of another type fails the is test, so eq is only reached with a
			// SimplifiedHTMLTableStyle.
			return obj is SimplifiedHTMLTableStyle && eq((SimplifiedHTMLTableStyle)obj);
		}

		public virtual System.Boolean eq(SimplifiedHTMLTableStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first field that differs, checking background, then alignment, indent,
			// border and width.
			return eqBgStyle(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqBorder(this, obj) && eqWidth(this, obj);
		}

		private static System.Boolean eqBgStyle(SimplifiedHTMLTableStyle o1, SimplifiedHTMLTableStyle o2)
		{
			SimplifiedHTMLBackgroundStyle v1 = o1.getBgStyle();
			SimplifiedHTMLBackgroundStyle v2 = o2.getBgStyle();
			// Treats two nulls as equal and one null as unequal, and otherwise defers to the
			// field's own eq; the background is never null on any construction path, so only the
			// last branch applies here.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static System.Boolean eqHAlign(SimplifiedHTMLTableStyle o1, SimplifiedHTMLTableStyle o2)
		{
			RSHAlign v1 = o1.tryGetHAlign();
			RSHAlign v2 = o2.tryGetHAlign();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static System.Boolean eqIndent(SimplifiedHTMLTableStyle o1, SimplifiedHTMLTableStyle o2)
		{
			Length v1 = o1.tryGetIndent();
			Length v2 = o2.tryGetIndent();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static System.Boolean eqBorder(SimplifiedHTMLTableStyle o1, SimplifiedHTMLTableStyle o2)
		{
			SimplifiedTableBorderCSSStyle v1 = o1.tryGetBorder();
			SimplifiedTableBorderCSSStyle v2 = o2.tryGetBorder();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static System.Boolean eqWidth(SimplifiedHTMLTableStyle o1, SimplifiedHTMLTableStyle o2)
		{
			Length v1 = o1.tryGetWidth();
			Length v2 = o2.tryGetWidth();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("bgStyle=");
			sb.append((System.Object)getBgStyle());
			sb.append(", ");
			sb.append("hAlign=");
			sb.append((System.Object)tryGetHAlign());
			sb.append(", ");
			sb.append("indent=");
			sb.append((System.Object)tryGetIndent());
			sb.append(", ");
			sb.append("border=");
			sb.append((System.Object)tryGetBorder());
			sb.append(", ");
			sb.append("width=");
			sb.append((System.Object)tryGetWidth());
			sb.append("}");
			return sb.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Needs no null test, because create and setBgStyle are the only ways a background
				// enters, and both require it to be non-null.
				h ^= (1701373212 + bgStyle.GetHashCode());
				// Each optional field XORs in its own constant when null, or that constant plus
				// the field's hash when set.
				h ^= hAlign == null ? 1716318413 : 1716318413 + hAlign.GetHashCode();
				h ^= indent == null ? 1786264060 : 1786264060 + indent.GetHashCode();
				h ^= border == null ? 1587199356 : 1587199356 + border.GetHashCode();
				h ^= width == null ? -1592165770 : -1592165770 + width.GetHashCode();
				// A zero result is swapped for TYPE_HASH so the cache test above does not
				// recompute the hash on every call.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone helper on this, then returns the shallow copy made by the
			// base MemberwiseClone, which carries the cached hash along.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
