/*
 * Holds a partial text style as an immutable value with the same eleven properties as RSFont, but
 * any of them may be null, including bold and italic, which are stored as boxed java.lang.Boolean.
 * create and the set methods pass their arguments straight to the private constructor with no
 * checks. Each setter returns a new object that copies the other ten fields. The tryGet methods
 * return fields exactly as stored, null included. Equality and the cached hash treat null as a
 * value of its own, so two modifiers match only when the same fields are null and the rest compare
 * equal.
 */
namespace genrap.reportschema.document
{
	public class RSFontModifier : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for the cached hash and the value stored when the mixed result is zero; it differs
		/// from RSFont's seed.
		/// </summary>
		private const int TYPE_HASH = 1560131879;
		
		/// <summary>
		/// Lazily filled hash cache, where zero means not computed yet.
		/// </summary>
		private int hash = 0;
		
		private readonly string fontName;
		
		private readonly genrap.reportschema.@base.Length fontSize;
		
		private readonly genrap.reportschema.@base.Length density;
		
		private readonly genrap.reportschema.@base.Color color;
		
		private readonly genrap.reportschema.@base.Color bgColor;
		
		/// <summary>
		/// Boxed so that the field can hold null as well as true and false; a plain bool could not
		/// hold that third state.
		/// </summary>
		private readonly java.lang.Boolean bold;
		
		private readonly java.lang.Boolean italic;
		
		private readonly genrap.reportschema.@base.Strike strike;
		
		private readonly genrap.reportschema.@base.SubSup subSup;
		
		private readonly genrap.reportschema.@base.Underline underline;
		
		private readonly genrap.reportschema.@base.Shade shade;
		
		/// <summary>
		/// Private, so instances come only through create and the setters; each argument is stored
		/// unchanged.
		/// </summary>
		private RSFontModifier(string fontName, genrap.reportschema.@base.Length fontSize, genrap.reportschema.@base.Length density, genrap.reportschema.@base.Color color, genrap.reportschema.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, genrap.reportschema.@base.Strike strike, genrap.reportschema.@base.SubSup subSup, genrap.reportschema.@base.Underline underline, genrap.reportschema.@base.Shade shade)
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
		/// Unlike RSFont.create there are no checks, so calling create with eleven nulls yields a
		/// modifier whose every tryGet method returns null.
		/// </summary>
		public static RSFontModifier create(string fontNameOrNull, genrap.reportschema.@base.Length fontSizeOrNull, genrap.reportschema.@base.Length densityOrNull, genrap.reportschema.@base.Color colorOrNull, genrap.reportschema.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, genrap.reportschema.@base.Strike strikeOrNull, genrap.reportschema.@base.SubSup subSupOrNull, genrap.reportschema.@base.Underline underlineOrNull, genrap.reportschema.@base.Shade shadeOrNull)
		{
			return new RSFontModifier(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
		}
		
		/// <summary>
		/// Returns the stored value or null, so callers must test the result before using it.
		/// </summary>
		public virtual string tryGetFontName()
		{
			return fontName;
		}
		
		public virtual genrap.reportschema.@base.Length tryGetFontSize()
		{
			return fontSize;
		}
		
		public virtual genrap.reportschema.@base.Length tryGetDensity()
		{
			return density;
		}
		
		public virtual genrap.reportschema.@base.Color tryGetColor()
		{
			return color;
		}
		
		public virtual genrap.reportschema.@base.Color tryGetBgColor()
		{
			return bgColor;
		}
		
		public virtual java.lang.Boolean tryGetBold()
		{
			return bold;
		}
		
		public virtual java.lang.Boolean tryGetItalic()
		{
			return italic;
		}
		
		public virtual genrap.reportschema.@base.Strike tryGetStrike()
		{
			return strike;
		}
		
		public virtual genrap.reportschema.@base.SubSup tryGetSubSup()
		{
			return subSup;
		}
		
		public virtual genrap.reportschema.@base.Underline tryGetUnderline()
		{
			return underline;
		}
		
		public virtual genrap.reportschema.@base.Shade tryGetShade()
		{
			return shade;
		}
		
		/// <summary>
		/// Copy-with-change: passing null clears just that field in the new object. For example,
		/// m.setFontName(null) keeps m's colour but drops its font name, and m itself keeps both.
		/// </summary>
		public virtual RSFontModifier setFontName(string fontNameOrNull)
		{
			return new RSFontModifier(fontNameOrNull, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setFontSize(genrap.reportschema.@base.Length fontSizeOrNull)
		{
			return new RSFontModifier(fontName, fontSizeOrNull, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setDensity(genrap.reportschema.@base.Length densityOrNull)
		{
			return new RSFontModifier(fontName, fontSize, densityOrNull, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setColor(genrap.reportschema.@base.Color colorOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, colorOrNull, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setBgColor(genrap.reportschema.@base.Color bgColorOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColorOrNull, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setBold(java.lang.Boolean boldOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, boldOrNull, italic, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setItalic(java.lang.Boolean italicOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italicOrNull, strike, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setStrike(genrap.reportschema.@base.Strike strikeOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strikeOrNull, subSup, underline, shade);
		}
		
		public virtual RSFontModifier setSubSup(genrap.reportschema.@base.SubSup subSupOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSupOrNull, underline, shade);
		}
		
		public virtual RSFontModifier setUnderline(genrap.reportschema.@base.Underline underlineOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underlineOrNull, shade);
		}
		
		public virtual RSFontModifier setShade(genrap.reportschema.@base.Shade shadeOrNull)
		{
			return new RSFontModifier(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shadeOrNull);
		}
		
		/// <summary>
		/// Only RSFontModifier objects can compare equal, so a modifier never equals an RSFont,
		/// even one with identical values.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is RSFontModifier && this.eq((RSFontModifier) obj));
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise fields are
		/// checked in declaration order, and evaluation stops at the first mismatch.
		/// </summary>
		public virtual bool eq(RSFontModifier obj)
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
		/// Both null counts as equal and exactly one null as unequal; otherwise ordinal,
		/// case-sensitive string.Equals decides.
		/// </summary>
		private static bool eqFontName(RSFontModifier o1, RSFontModifier o2)
		{
			string v1 = o1.tryGetFontName();
			string v2 = o2.tryGetFontName();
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
		/// Uses the same null rule, with the component's eq method deciding between two non-null
		/// values; the density, colour, strike, sub/superscript, underline and shade helpers repeat
		/// it.
		/// </summary>
		private static bool eqFontSize(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Length v1 = o1.tryGetFontSize();
			genrap.reportschema.@base.Length v2 = o2.tryGetFontSize();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqDensity(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Length v1 = o1.tryGetDensity();
			genrap.reportschema.@base.Length v2 = o2.tryGetDensity();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqColor(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Color v1 = o1.tryGetColor();
			genrap.reportschema.@base.Color v2 = o2.tryGetColor();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqBgColor(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Color v1 = o1.tryGetBgColor();
			genrap.reportschema.@base.Color v2 = o2.tryGetBgColor();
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
		/// The casts to object make each null test a reference comparison on the boxed Boolean.
		/// Non-null values go to Equals, and null never matches true or false, so all three states
		/// stay distinct.
		/// </summary>
		private static bool eqBold(RSFontModifier o1, RSFontModifier o2)
		{
			java.lang.Boolean v1 = o1.tryGetBold();
			java.lang.Boolean v2 = o2.tryGetBold();
			return
			(
				(object)v1==null?
					(object)v2==null
				:
					(object)v2!=null
				 && v1.Equals((object)v2)
			);
		}
		
		private static bool eqItalic(RSFontModifier o1, RSFontModifier o2)
		{
			java.lang.Boolean v1 = o1.tryGetItalic();
			java.lang.Boolean v2 = o2.tryGetItalic();
			return
			(
				(object)v1==null?
					(object)v2==null
				:
					(object)v2!=null
				 && v1.Equals((object)v2)
			);
		}
		
		private static bool eqStrike(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Strike v1 = o1.tryGetStrike();
			genrap.reportschema.@base.Strike v2 = o2.tryGetStrike();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqSubSup(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.SubSup v1 = o1.tryGetSubSup();
			genrap.reportschema.@base.SubSup v2 = o2.tryGetSubSup();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqUnderline(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Underline v1 = o1.tryGetUnderline();
			genrap.reportschema.@base.Underline v2 = o2.tryGetUnderline();
			return
			(
				v1==null?
					v2==null
				:
					v2!=null
				 && v1.eq(v2)
			);
		}
		
		private static bool eqShade(RSFontModifier o1, RSFontModifier o2)
		{
			genrap.reportschema.@base.Shade v1 = o1.tryGetShade();
			genrap.reportschema.@base.Shade v2 = o2.tryGetShade();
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
		/// Uses the same layout as RSFont.ToString, but every value, including the Booleans, is
		/// appended through the object overload because any of them may be null.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("fontName=");
			sb.append(tryGetFontName());
			sb.append(", ");
			sb.append("fontSize=");
			sb.append((object) tryGetFontSize());
			sb.append(", ");
			sb.append("density=");
			sb.append((object) tryGetDensity());
			sb.append(", ");
			sb.append("color=");
			sb.append((object) tryGetColor());
			sb.append(", ");
			sb.append("bgColor=");
			sb.append((object) tryGetBgColor());
			sb.append(", ");
			sb.append("bold=");
			sb.append((object) tryGetBold());
			sb.append(", ");
			sb.append("italic=");
			sb.append((object) tryGetItalic());
			sb.append(", ");
			sb.append("strike=");
			sb.append((object) tryGetStrike());
			sb.append(", ");
			sb.append("subSup=");
			sb.append((object) tryGetSubSup());
			sb.append(", ");
			sb.append("underline=");
			sb.append((object) tryGetUnderline());
			sb.append(", ");
			sb.append("shade=");
			sb.append((object) tryGetShade());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Computed once and then cached in hash. A null field contributes only its constant, and a
		/// non-null field contributes its hash plus that same constant. For example, a modifier
		/// with only bold set mixes TYPE_HASH with ten bare constants and with bold's hash plus
		/// -606169131. A field whose hash is zero therefore mixes in the same bits as a null one.
		/// </summary>
		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int _hash = TYPE_HASH;
				_hash ^= (fontName == null?-1133940534:com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534);
				_hash ^= (fontSize == null?-1133783488:fontSize.GetHashCode() + -1133783488);
				_hash ^= (density == null?-850954856:density.GetHashCode() + -850954856);
				_hash ^= (color == null?-1610449901:color.GetHashCode() + -1610449901);
				_hash ^= (bgColor == null?1686435534:bgColor.GetHashCode() + 1686435534);
				// bold and italic are boxed, so they use the null-tested form as well; each offset
				// equals RSFont's constant for the true case.
				_hash ^= ((object)bold == null?-606169131:bold.GetHashCode() + -606169131);
				_hash ^= ((object)italic == null?1791722368:italic.GetHashCode() + 1791722368);
				_hash ^= (strike == null?2078517506:strike.GetHashCode() + 2078517506);
				_hash ^= (subSup == null?2078943550:subSup.GetHashCode() + 2078943550);
				_hash ^= (underline == null?-263242884:underline.GetHashCode() + -263242884);
				_hash ^= (shade == null?-1595893027:shade.GetHashCode() + -1595893027);
				// A zero result is swapped for TYPE_HASH, so the cache is never left holding its
				// not-computed marker.
				hash = _hash == 0?TYPE_HASH:_hash;
			}
			return hash;
		}
		
		/// <summary>
		/// Public virtual method that hides object.MemberwiseClone. ObjectImpl.clone runs first and
		/// the attribute lists CloneNotSupportedException as thrown; only after that is a shallow
		/// copy made, which carries over every field, including the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
