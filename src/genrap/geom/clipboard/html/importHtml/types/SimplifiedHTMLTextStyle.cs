/*
 * Holds an immutable bundle of text and paragraph formatting values taken from imported HTML; most
 * of the values are optional. Callers get instances from create, which insists on a background
 * style, or from the set methods. Each set method returns a fresh copy with one value replaced, so
 * an existing instance's values never change. Equality compares all seventeen values in a fixed
 * order, treating two nulls as equal and one null as different. GetHashCode folds the same values
 * into a lazily cached hash, so equal instances hash alike as long as each value type's own hash
 * agrees with its eq.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using Vjsharp = com.ms.vjsharp.cor;
using Vjslang = com.ms.vjsharp.lang;
using Base = genrap.reportschema.@base;
using Document = genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.types {
	/// <summary>
	/// Instances behave as values: two are interchangeable when eq returns true, and after
	/// construction nothing in the class writes to any field except the hash cache.
	/// </summary>
	[Vjsharp.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedHTMLTextStyle : ImmObject {
		
		/// <summary>
		/// Seeds every hash computation and replaces a computed hash of 0, so a computed hash is
		/// never 0.
		/// </summary>
		private const int TYPE_HASH = -873047903;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Only GetHashCode writes it after
		/// construction. Every instance made by a set method starts again at 0, so it never carries
		/// over a hash that no longer matches its fields.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Like every field except bgStyle, this may be null, meaning the value was not given. Null
		/// takes part in equality and hashing as a value of its own.
		/// </summary>
		private readonly System.String fontName;
		
		private readonly Base.Length fontSize;
		
		private readonly Base.Length density;
		
		private readonly Base.Color color;
		
		/// <summary>
		/// Must be non-null. create and setBgStyle check it, the other set methods copy a value
		/// that was already checked, and GetHashCode dereferences it without a null test.
		/// </summary>
		private readonly SimplifiedHTMLBackgroundStyle bgStyle;
		
		/// <summary>
		/// Boxed so that null can mean unset, apart from true and false. It is compared with Equals
		/// rather than eq.
		/// </summary>
		private readonly java.lang.Boolean bold;
		
		private readonly java.lang.Boolean italic;
		
		private readonly Base.Strike strike;
		
		private readonly Base.SubSup subSup;
		
		private readonly Base.Underline underline;
		
		private readonly Base.Shade shade;
		
		private readonly SimplifiedHTMLMargin margin;
		
		private readonly Document.RSParBorder border;
		
		private readonly Document.RSTextAlign align;
		
		private readonly Document.RSDirection direction;
		
		private readonly Document.RSLineSpacing spacing;
		
		private readonly Document.RSTextIndent indent;
		
		/*private*/ private SimplifiedHTMLTextStyle(System.String fontName, Base.Length fontSize, Base.Length density, Base.Color color, SimplifiedHTMLBackgroundStyle bgStyle, java.lang.Boolean bold, java.lang.Boolean italic, Base.Strike strike, Base.SubSup subSup, Base.Underline underline, Base.Shade shade, SimplifiedHTMLMargin margin, Document.RSParBorder border, Document.RSTextAlign align, Document.RSDirection direction, Document.RSLineSpacing spacing, Document.RSTextIndent indent) {
			// Stores the references exactly as given, with no checks; the bgStyle rule is kept by
			// create and setBgStyle, the only callers that pass a new background style. The hash
			// starts at 0 so the first GetHashCode call computes it.
			this.hash = 0;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.color = color;
			this.bgStyle = bgStyle;
			this.bold = bold;
			this.italic = italic;
			this.strike = strike;
			this.subSup = subSup;
			this.underline = underline;
			this.shade = shade;
			this.margin = margin;
			this.border = border;
			this.align = align;
			this.direction = direction;
			this.spacing = spacing;
			this.indent = indent;
		}
		
		/*public*/ public static SimplifiedHTMLTextStyle create(System.String fontNameOrNull, Base.Length fontSizeOrNull, Base.Length densityOrNull, Base.Color colorOrNull, SimplifiedHTMLBackgroundStyle bgStyle, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, Base.Strike strikeOrNull, Base.SubSup subSupOrNull, Base.Underline underlineOrNull, Base.Shade shadeOrNull, SimplifiedHTMLMargin marginOrNull, Document.RSParBorder borderOrNull, Document.RSTextAlign alignOrNull, Document.RSDirection directionOrNull, Document.RSLineSpacing spacingOrNull, Document.RSTextIndent indentOrNull) {
			// bgStyle goes to SchemaException.ensure as a non-null condition before any instance
			// is built. Every other argument is stored even when it is null.
			SchemaException.ensure(!((System.Object)bgStyle == null));
			return new SimplifiedHTMLTextStyle(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgStyle, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull, marginOrNull, borderOrNull, alignOrNull, directionOrNull, spacingOrNull, indentOrNull);
		}
		
		/*public*/ public virtual System.String tryGetFontName() {
			// The tryGet getters return fields that create accepts as null, so callers must handle
			// a null result here. getBgStyle is the exception.
			return this.fontName;
		}
		
		/*public*/ public virtual Base.Length tryGetFontSize() {
			return this.fontSize;
		}
		
		/*public*/ public virtual Base.Length tryGetDensity() {
			return this.density;
		}
		
		/*public*/ public virtual Base.Color tryGetColor() {
			return this.color;
		}
		
		/*public*/ public virtual SimplifiedHTMLBackgroundStyle getBgStyle() {
			// Not null for any instance built through create or the set methods.
			return this.bgStyle;
		}
		
		/*public*/ public virtual java.lang.Boolean tryGetBold() {
			return this.bold;
		}
		
		/*public*/ public virtual java.lang.Boolean tryGetItalic() {
			return this.italic;
		}
		
		/*public*/ public virtual Base.Strike tryGetStrike() {
			return this.strike;
		}
		
		/*public*/ public virtual Base.SubSup tryGetSubSup() {
			return this.subSup;
		}
		
		/*public*/ public virtual Base.Underline tryGetUnderline() {
			return this.underline;
		}
		
		/*public*/ public virtual Base.Shade tryGetShade() {
			return this.shade;
		}
		
		/*public*/ public virtual SimplifiedHTMLMargin tryGetMargin() {
			return this.margin;
		}
		
		/*public*/ public virtual Document.RSParBorder tryGetBorder() {
			return this.border;
		}
		
		/*public*/ public virtual Document.RSTextAlign tryGetAlign() {
			return this.align;
		}
		
		/*public*/ public virtual Document.RSDirection tryGetDirection() {
			return this.direction;
		}
		
		/*public*/ public virtual Document.RSLineSpacing tryGetSpacing() {
			return this.spacing;
		}
		
		/*public*/ public virtual Document.RSTextIndent tryGetIndent() {
			return this.indent;
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setFontName(System.String fontNameOrNull) {
			// Each set method builds a new instance with one field replaced and all the others
			// copied by reference, leaving this instance unchanged. For example,
			// s.setFontName(null) gives a style equal to s in every other field, whose font name
			// now compares equal only to other null names.
			return new SimplifiedHTMLTextStyle(fontNameOrNull, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setFontSize(Base.Length fontSizeOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, fontSizeOrNull, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setDensity(Base.Length densityOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, densityOrNull, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setColor(Base.Color colorOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, colorOrNull, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setBgStyle(SimplifiedHTMLBackgroundStyle bgStyle) {
			// Same check as in create, so the non-null bgStyle rule also holds for styles made by
			// replacement.
			SchemaException.ensure(!((System.Object)bgStyle == null));
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setBold(java.lang.Boolean boldOrNull) {
			// Null clears the bold setting instead of meaning false; eqBold treats null and false
			// as different values.
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, boldOrNull, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setItalic(java.lang.Boolean italicOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, italicOrNull, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setStrike(Base.Strike strikeOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, strikeOrNull, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setSubSup(Base.SubSup subSupOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, subSupOrNull, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setUnderline(Base.Underline underlineOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, underlineOrNull, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setShade(Base.Shade shadeOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, shadeOrNull, this.margin, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setMargin(SimplifiedHTMLMargin marginOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, marginOrNull, this.border, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setBorder(Document.RSParBorder borderOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, borderOrNull, this.align, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setAlign(Document.RSTextAlign alignOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, alignOrNull, this.direction, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setDirection(Document.RSDirection directionOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, directionOrNull, this.spacing, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setSpacing(Document.RSLineSpacing spacingOrNull) {
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, spacingOrNull, this.indent);
		}
		
		/*public*/ public virtual SimplifiedHTMLTextStyle setIndent(Document.RSTextIndent indentOrNull) {
			// Like every set method, the result has its hash reset to 0 and computes its own hash
			// on first use.
			return new SimplifiedHTMLTextStyle(this.fontName, this.fontSize, this.density, this.color, this.bgStyle, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.margin, this.border, this.align, this.direction, this.spacing, indentOrNull);
		}
		
		/*public*/ public override Boolean Equals(System.Object obj) {
			// Only SimplifiedHTMLTextStyle instances pass the type test, so null and other types
			// give false before eq runs; otherwise the result matches eq.
			return (((obj is SimplifiedHTMLTextStyle) && this.eq((SimplifiedHTMLTextStyle)((SimplifiedHTMLTextStyle)obj))))?true:false;
		}
		
		/*public*/ public virtual Boolean eq(SimplifiedHTMLTextStyle obj) {
			// Null is never equal, and this test also keeps the field reads below from
			// dereferencing null.
			if ((System.Object)obj == null)
				return false;
			// The same reference skips the field-by-field comparison.
			if (this  == obj)
				return true;
			// Compares the fields in declaration order and stops at the first mismatch. Every
			// helper follows the same null rule, so two styles that both leave color unset still
			// compare equal.
			return (((SimplifiedHTMLTextStyle.eqFontName(this, obj) && SimplifiedHTMLTextStyle.eqFontSize(this, obj) && SimplifiedHTMLTextStyle.eqDensity(this, obj) && SimplifiedHTMLTextStyle.eqColor(this, obj) && SimplifiedHTMLTextStyle.eqBgStyle(this, obj) && SimplifiedHTMLTextStyle.eqBold(this, obj) && SimplifiedHTMLTextStyle.eqItalic(this, obj) && SimplifiedHTMLTextStyle.eqStrike(this, obj) && SimplifiedHTMLTextStyle.eqSubSup(this, obj) && SimplifiedHTMLTextStyle.eqUnderline(this, obj) && SimplifiedHTMLTextStyle.eqShade(this, obj) && SimplifiedHTMLTextStyle.eqMargin(this, obj) && SimplifiedHTMLTextStyle.eqBorder(this, obj) && SimplifiedHTMLTextStyle.eqAlign(this, obj) && SimplifiedHTMLTextStyle.eqDirection(this, obj) && SimplifiedHTMLTextStyle.eqSpacing(this, obj))?true:false) && SimplifiedHTMLTextStyle.eqIndent(this, obj));
		}
		
		/*private*/ private static Boolean eqFontName(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			// Both null compares equal and exactly one null compares unequal. Two non-null names
			// are compared as strings by content.
			System.String v1 = o1.tryGetFontName();
			System.String v2 = o2.tryGetFontName();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && Vjslang.StringImpl.equals(v1, (System.Object)v2))))?true:false);
			}
		}
		
		/*private*/ private static Boolean eqFontSize(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Length v1 = o1.tryGetFontSize();
			Base.Length v2 = o2.tryGetFontSize();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				// Length.eq runs only once both sides are known to be non-null, so v1 is never
				// dereferenced while null.
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Length)((Base.Length)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqDensity(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Length v1 = o1.tryGetDensity();
			Base.Length v2 = o2.tryGetDensity();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Length)((Base.Length)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqColor(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Color v1 = o1.tryGetColor();
			Base.Color v2 = o2.tryGetColor();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Color)((Base.Color)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqBgStyle(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			SimplifiedHTMLBackgroundStyle v1 = o1.getBgStyle();
			SimplifiedHTMLBackgroundStyle v2 = o2.getBgStyle();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				// The null branches matter only for an instance whose bgStyle is null, which
				// create and setBgStyle do not let through.
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedHTMLBackgroundStyle)((SimplifiedHTMLBackgroundStyle)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqBold(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			java.lang.Boolean v1 = o1.tryGetBold();
			java.lang.Boolean v2 = o2.tryGetBold();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				// Boxed booleans are compared with Equals, which compares the wrapped values, so
				// two separately boxed true values compare equal.
				return ((((!((System.Object)v2 == null) && v1.Equals((System.Object)((System.Object)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqItalic(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			java.lang.Boolean v1 = o1.tryGetItalic();
			java.lang.Boolean v2 = o2.tryGetItalic();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.Equals((System.Object)((System.Object)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqStrike(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Strike v1 = o1.tryGetStrike();
			Base.Strike v2 = o2.tryGetStrike();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Strike)((Base.Strike)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqSubSup(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.SubSup v1 = o1.tryGetSubSup();
			Base.SubSup v2 = o2.tryGetSubSup();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.SubSup)((Base.SubSup)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqUnderline(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Underline v1 = o1.tryGetUnderline();
			Base.Underline v2 = o2.tryGetUnderline();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Underline)((Base.Underline)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqShade(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Base.Shade v1 = o1.tryGetShade();
			Base.Shade v2 = o2.tryGetShade();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Base.Shade)((Base.Shade)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqMargin(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			SimplifiedHTMLMargin v1 = o1.tryGetMargin();
			SimplifiedHTMLMargin v2 = o2.tryGetMargin();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedHTMLMargin)((SimplifiedHTMLMargin)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqBorder(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Document.RSParBorder v1 = o1.tryGetBorder();
			Document.RSParBorder v2 = o2.tryGetBorder();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Document.RSParBorder)((Document.RSParBorder)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqAlign(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Document.RSTextAlign v1 = o1.tryGetAlign();
			Document.RSTextAlign v2 = o2.tryGetAlign();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Document.RSTextAlign)((Document.RSTextAlign)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqDirection(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Document.RSDirection v1 = o1.tryGetDirection();
			Document.RSDirection v2 = o2.tryGetDirection();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Document.RSDirection)((Document.RSDirection)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqSpacing(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Document.RSLineSpacing v1 = o1.tryGetSpacing();
			Document.RSLineSpacing v2 = o2.tryGetSpacing();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((Document.RSLineSpacing)((Document.RSLineSpacing)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqIndent(SimplifiedHTMLTextStyle o1, SimplifiedHTMLTextStyle o2) {
			Document.RSTextIndent v1 = o1.tryGetIndent();
			Document.RSTextIndent v2 = o2.tryGetIndent();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				// The last comparison in eq's chain, reached only after all sixteen earlier fields
				// have matched.
				return ((((!((System.Object)v2 == null) && v1.eq((Document.RSTextIndent)((Document.RSTextIndent)v2))))?true:false));
			}
		}
		
		/*public*/ public override System.String ToString() {
			// Builds a debug form such as {fontName=..., fontSize=..., ...}, with the fields in
			// constructor order and each value in its own string form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("fontName=");
			// fontName goes through the string overload of append; the other values are cast to
			// Object so the object overload is chosen.
			sb.append(this.tryGetFontName());
			sb.append(", ");
			sb.append("fontSize=");
			sb.append((System.Object)this.tryGetFontSize());
			sb.append(", ");
			sb.append("density=");
			sb.append((System.Object)this.tryGetDensity());
			sb.append(", ");
			sb.append("color=");
			sb.append((System.Object)this.tryGetColor());
			sb.append(", ");
			sb.append("bgStyle=");
			sb.append((System.Object)this.getBgStyle());
			sb.append(", ");
			sb.append("bold=");
			sb.append((System.Object)this.tryGetBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append((System.Object)this.tryGetItalic());
			sb.append(", ");
			sb.append("strike=");
			sb.append((System.Object)this.tryGetStrike());
			sb.append(", ");
			sb.append("subSup=");
			sb.append((System.Object)this.tryGetSubSup());
			sb.append(", ");
			sb.append("underline=");
			sb.append((System.Object)this.tryGetUnderline());
			sb.append(", ");
			sb.append("shade=");
			sb.append((System.Object)this.tryGetShade());
			sb.append(", ");
			sb.append("margin=");
			sb.append((System.Object)this.tryGetMargin());
			sb.append(", ");
			sb.append("border=");
			sb.append((System.Object)this.tryGetBorder());
			sb.append(", ");
			sb.append("align=");
			sb.append((System.Object)this.tryGetAlign());
			sb.append(", ");
			sb.append("direction=");
			sb.append((System.Object)this.tryGetDirection());
			sb.append(", ");
			sb.append("spacing=");
			sb.append((System.Object)this.tryGetSpacing());
			sb.append(", ");
			sb.append("indent=");
			sb.append((System.Object)this.tryGetIndent());
			sb.append("}");
			return sb.ToString();
		}
		
		/*public*/ public override System.Int32 GetHashCode() {
			// Computes the hash once and caches it, with 0 marking a hash not yet computed.
			if (this.hash == 0) {
				// Starts from the type's seed and XORs in one term per field. Each field adds its
				// own constant, so the same value in two different fields is less likely to cancel
				// out under XOR. A null field contributes its constant alone. The additions wrap
				// on overflow in C#'s default unchecked context.
				System.Int32 h = TYPE_HASH;
				h ^= ((!((System.Object)this.fontName == null))?Vjslang.StringImpl.hashCode(this.fontName) + -1133940534:-1133940534);
				h ^= ((!((System.Object)this.fontSize == null))?this.fontSize.GetHashCode() + -1133783488:-1133783488);
				h ^= ((!((System.Object)this.density == null))?this.density.GetHashCode() + -850954856:-850954856);
				h ^= ((!((System.Object)this.color == null))?this.color.GetHashCode() + -1610449901:-1610449901);
				// No null test here, because bgStyle must be non-null.
				h ^= this.bgStyle.GetHashCode() + 1701373212;
				h ^= ((!((System.Object)this.bold == null))?this.bold.GetHashCode() + -606169131:-606169131);
				h ^= ((!((System.Object)this.italic == null))?this.italic.GetHashCode() + 1791722368:1791722368);
				h ^= ((!((System.Object)this.strike == null))?this.strike.GetHashCode() + 2078517506:2078517506);
				h ^= ((!((System.Object)this.subSup == null))?this.subSup.GetHashCode() + 2078943550:2078943550);
				h ^= ((!((System.Object)this.underline == null))?this.underline.GetHashCode() + -263242884:-263242884);
				h ^= ((!((System.Object)this.shade == null))?this.shade.GetHashCode() + -1595893027:-1595893027);
				h ^= ((!((System.Object)this.margin == null))?this.margin.GetHashCode() + 1889193726:1889193726);
				h ^= ((!((System.Object)this.border == null))?this.border.GetHashCode() + 1587199356:1587199356);
				h ^= ((!((System.Object)this.align == null))?this.align.GetHashCode() + -1612389451:-1612389451);
				h ^= ((!((System.Object)this.direction == null))?this.direction.GetHashCode() + -198869969:-198869969);
				h ^= ((!((System.Object)this.spacing == null))?this.spacing.GetHashCode() + -120863501:-120863501);
				h ^= ((!((System.Object)this.indent == null))?this.indent.GetHashCode() + 1786264060:1786264060);
				// If the XOR gives 0, TYPE_HASH (-873047903) is stored instead; storing 0 would
				// make the cache look empty and force a recomputation on every call. Equal styles
				// share every field value under eq, so they get the same hash as long as each
				// field type's GetHashCode agrees with its eq.
				this.hash = ((h != 0)?h:TYPE_HASH);
			}
			return this.hash;
		}
		
		[Vjsharp.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[Vjsharp.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone() {
			// The result of the clone call is discarded, and the attribute declares
			// CloneNotSupportedException as thrown. base.MemberwiseClone then makes a shallow copy
			// that shares every field reference and keeps the cached hash; that hash stays valid
			// because the fields are the same.
			Vjslang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
