/*
 * Holds a fully specified text style as an immutable value: a font name, a size, a density,
 * foreground and background colours, bold and italic flags, and strike, sub/superscript, underline
 * and shade settings. New instances come only from create or from one of the set methods. Each of
 * these passes its reference arguments to SchemaException.ensure as non-null conditions before
 * calling the private constructor. Every setter returns a new object that copies all other fields
 * and leaves the receiver untouched. Equality compares all eleven fields, and the hash is computed
 * from the same fields on first request and then cached.
 */
namespace genrap.reportschema.document
{
	public class RSFont : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as zero,
		/// so the cache never holds zero after a computation.
		/// </summary>
		private const int TYPE_HASH = -1868529104;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed. Unlike the other fields it is not
		/// readonly, so GetHashCode can fill it on the first call.
		/// </summary>
		private int hash = 0;
		
		private readonly string fontName;
		
		private readonly genrap.reportschema.@base.Length fontSize;
		
		private readonly genrap.reportschema.@base.Length density;
		
		private readonly genrap.reportschema.@base.Color color;
		
		private readonly genrap.reportschema.@base.Color bgColor;
		
		private readonly bool bold;
		
		private readonly bool italic;
		
		private readonly genrap.reportschema.@base.Strike strike;
		
		private readonly genrap.reportschema.@base.SubSup subSup;
		
		private readonly genrap.reportschema.@base.Underline underline;
		
		private readonly genrap.reportschema.@base.Shade shade;
		
		/// <summary>
		/// Private, so only create and the set methods, which check their arguments first, can
		/// build an instance; the arguments are stored unchanged.
		/// </summary>
		private RSFont(string fontName, genrap.reportschema.@base.Length fontSize, genrap.reportschema.@base.Length density, genrap.reportschema.@base.Color color, genrap.reportschema.@base.Color bgColor, bool bold, bool italic, genrap.reportschema.@base.Strike strike, genrap.reportschema.@base.SubSup subSup, genrap.reportschema.@base.Underline underline, genrap.reportschema.@base.Shade shade)
		{
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.color = color;
			this.bgColor = bgColor;
			this.bold = bold;
			this.italic = italic;
			this.strike = strike;
			this.subSup = subSup;
			this.underline = underline;
			this.shade = shade;
		}
		
		/// <summary>
		/// Public entry point for a new font. Reference arguments are checked for non-null in
		/// parameter order before the object is built, so when several are null the fontName check
		/// is reached first, then fontSize, and so on.
		/// </summary>
		public static RSFont create(string fontName, genrap.reportschema.@base.Length fontSize, genrap.reportschema.@base.Length density, genrap.reportschema.@base.Color color, genrap.reportschema.@base.Color bgColor, bool bold, bool italic, genrap.reportschema.@base.Strike strike, genrap.reportschema.@base.SubSup subSup, genrap.reportschema.@base.Underline underline, genrap.reportschema.@base.Shade shade)
		{
			schema.runtime.err.SchemaException.ensure((fontName != null));
			schema.runtime.err.SchemaException.ensure((fontSize != null));
			schema.runtime.err.SchemaException.ensure((density != null));
			schema.runtime.err.SchemaException.ensure((color != null));
			schema.runtime.err.SchemaException.ensure((bgColor != null));
			// bold and italic are bool values that cannot be null, so the check for each of them
			// is given the constant true.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure((strike != null));
			schema.runtime.err.SchemaException.ensure((subSup != null));
			schema.runtime.err.SchemaException.ensure((underline != null));
			schema.runtime.err.SchemaException.ensure((shade != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual string getFontName()
		{
			return fontName;
		}
		
		public virtual genrap.reportschema.@base.Length getFontSize()
		{
			return fontSize;
		}
		
		public virtual genrap.reportschema.@base.Length getDensity()
		{
			return density;
		}
		
		public virtual genrap.reportschema.@base.Color getColor()
		{
			return color;
		}
		
		public virtual genrap.reportschema.@base.Color getBgColor()
		{
			return bgColor;
		}
		
		public virtual bool getBold()
		{
			return bold;
		}
		
		public virtual bool getItalic()
		{
			return italic;
		}
		
		public virtual genrap.reportschema.@base.Strike getStrike()
		{
			return strike;
		}
		
		public virtual genrap.reportschema.@base.SubSup getSubSup()
		{
			return subSup;
		}
		
		public virtual genrap.reportschema.@base.Underline getUnderline()
		{
			return underline;
		}
		
		public virtual genrap.reportschema.@base.Shade getShade()
		{
			return shade;
		}
		
		/// <summary>
		/// Copy-with-change: checks the one new value, then builds a new RSFont from it and all
		/// current fields. For example, f.setBold(true).setItalic(true) yields two new objects,
		/// while f keeps its original flags.
		/// </summary>
		public virtual RSFont setFontName(string fontName)
		{
			schema.runtime.err.SchemaException.ensure((fontName != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setFontSize(genrap.reportschema.@base.Length fontSize)
		{
			schema.runtime.err.SchemaException.ensure((fontSize != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setDensity(genrap.reportschema.@base.Length density)
		{
			schema.runtime.err.SchemaException.ensure((density != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setColor(genrap.reportschema.@base.Color color)
		{
			schema.runtime.err.SchemaException.ensure((color != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setBgColor(genrap.reportschema.@base.Color bgColor)
		{
			schema.runtime.err.SchemaException.ensure((bgColor != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		/// <summary>
		/// A bool cannot be null, so only the constant true is checked before copying.
		/// </summary>
		public virtual RSFont setBold(bool bold)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setItalic(bool italic)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setStrike(genrap.reportschema.@base.Strike strike)
		{
			schema.runtime.err.SchemaException.ensure((strike != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setSubSup(genrap.reportschema.@base.SubSup subSup)
		{
			schema.runtime.err.SchemaException.ensure((subSup != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setUnderline(genrap.reportschema.@base.Underline underline)
		{
			schema.runtime.err.SchemaException.ensure((underline != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFont setShade(genrap.reportschema.@base.Shade shade)
		{
			schema.runtime.err.SchemaException.ensure((shade != null));
			return new RSFont(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		/// <summary>
		/// Only RSFont objects reach eq, tested with is so subclasses are included; null or any
		/// other type yields false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is RSFont && this.eq((RSFont) obj));
		}
		
		/// <summary>
		/// A null argument gives false, and the same reference gives true with no field checks.
		/// Otherwise fields are compared in declaration order and &amp;&amp; stops at the first
		/// difference, so fonts that differ only in shade are compared on all ten earlier fields
		/// first.
		/// </summary>
		public virtual bool eq(RSFont obj)
		{
			return
			(
				(obj != null) &&
				((System.Object) this == (System.Object) obj || (
					eqFontName(this, obj)
					&& eqFontSize(this, obj)
					&& eqDensity(this, obj)
					&& eqColor(this, obj)
					&& eqBgColor(this, obj)
					&& eqBold(this, obj)
					&& eqItalic(this, obj)
					&& eqStrike(this, obj)
					&& eqSubSup(this, obj)
					&& eqUnderline(this, obj)
					&& eqShade(this, obj)
				))
			);
		}
		
		/// <summary>
		/// Two nulls match and exactly one null does not; otherwise string.Equals decides, which is
		/// ordinal and case-sensitive, so "Serif" and "serif" differ.
		/// </summary>
		private static bool eqFontName(RSFont o1, RSFont o2)
		{
			string v1 = o1.getFontName();
			string v2 = o2.getFontName();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.Equals(v2)
			);
		}
		
		/// <summary>
		/// Uses the same null pattern as eqFontName, but the component's own eq method decides
		/// between two non-null values; the density, colour, strike, sub/superscript, underline and
		/// shade helpers follow it too.
		/// </summary>
		private static bool eqFontSize(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Length v1 = o1.getFontSize();
			genrap.reportschema.@base.Length v2 = o2.getFontSize();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqDensity(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Length v1 = o1.getDensity();
			genrap.reportschema.@base.Length v2 = o2.getDensity();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqColor(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Color v1 = o1.getColor();
			genrap.reportschema.@base.Color v2 = o2.getColor();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqBgColor(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Color v1 = o1.getBgColor();
			genrap.reportschema.@base.Color v2 = o2.getBgColor();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		/// <summary>
		/// Plain value comparison, because bool fields need no null handling.
		/// </summary>
		private static bool eqBold(RSFont o1, RSFont o2)
		{
			bool v1 = o1.getBold();
			bool v2 = o2.getBold();
			return
			(
				v1==v2
			);
		}
		
		private static bool eqItalic(RSFont o1, RSFont o2)
		{
			bool v1 = o1.getItalic();
			bool v2 = o2.getItalic();
			return
			(
				v1==v2
			);
		}
		
		private static bool eqStrike(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Strike v1 = o1.getStrike();
			genrap.reportschema.@base.Strike v2 = o2.getStrike();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqSubSup(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.SubSup v1 = o1.getSubSup();
			genrap.reportschema.@base.SubSup v2 = o2.getSubSup();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqUnderline(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Underline v1 = o1.getUnderline();
			genrap.reportschema.@base.Underline v2 = o2.getUnderline();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqShade(RSFont o1, RSFont o2)
		{
			genrap.reportschema.@base.Shade v1 = o1.getShade();
			genrap.reportschema.@base.Shade v2 = o2.getShade();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		/// <summary>
		/// Builds a {name=value, ...} string with fields in declaration order. Reference fields are
		/// cast to object so StringBuffer uses its object overload, while bold and italic go
		/// through the boolean overload.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("fontName=");
			sb.append(getFontName());
			sb.append(", ");
			sb.append("fontSize=");
			sb.append((object) getFontSize());
			sb.append(", ");
			sb.append("density=");
			sb.append((object) getDensity());
			sb.append(", ");
			sb.append("color=");
			sb.append((object) getColor());
			sb.append(", ");
			sb.append("bgColor=");
			sb.append((object) getBgColor());
			sb.append(", ");
			sb.append("bold=");
			sb.append(getBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append(getItalic());
			sb.append(", ");
			sb.append("strike=");
			sb.append((object) getStrike());
			sb.append(", ");
			sb.append("subSup=");
			sb.append((object) getSubSup());
			sb.append(", ");
			sb.append("underline=");
			sb.append((object) getUnderline());
			sb.append(", ");
			sb.append("shade=");
			sb.append((object) getShade());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Computed lazily on the first call and then cached in hash. TYPE_HASH is XORed with each
		/// field's hash plus a per-field constant, so two fields with identical hashes still
		/// contribute different bits. Reference fields are dereferenced with no null test, which
		/// relies on the non-null checks in create and the setters.
		/// </summary>
		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int _hash = TYPE_HASH;
				// The name is hashed through StringImpl.hashCode rather than string.GetHashCode,
				// which is the same call RSFontModifier makes for its name.
				_hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534);
				_hash ^= (fontSize.GetHashCode() + -1133783488);
				_hash ^= (density.GetHashCode() + -850954856);
				_hash ^= (color.GetHashCode() + -1610449901);
				_hash ^= (bgColor.GetHashCode() + 1686435534);
				// The two constants for each flag are bitwise complements (~606169130 is
				// -606169131), so toggling bold flips every bit of its contribution; italic uses
				// the same scheme with 1791722368.
				_hash ^= (bold?-606169131:606169130);
				_hash ^= (italic?1791722368:-1791722369);
				_hash ^= (strike.GetHashCode() + 2078517506);
				_hash ^= (subSup.GetHashCode() + 2078943550);
				_hash ^= (underline.GetHashCode() + -263242884);
				_hash ^= (shade.GetHashCode() + -1595893027);
				// Zero is the not-computed marker, so a mix that lands on exactly zero is replaced
				// by TYPE_HASH; without this, such a font would recompute its hash on every call.
				hash = _hash == 0?TYPE_HASH:_hash;
			}
			return hash;
		}
		
		/// <summary>
		/// Public virtual method that hides object.MemberwiseClone. ObjectImpl.clone runs first and
		/// the attribute declares CloneNotSupportedException, so an exception there stops the call
		/// before the shallow copy is made. The copy carries over every field, including the cached
		/// hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
