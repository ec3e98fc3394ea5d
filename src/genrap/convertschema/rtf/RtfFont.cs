/*
 * Holds an immutable set of character formatting values: a font name, sizes, colours, on/off
 * styles, strike, sub/superscript, underline and shade kinds, and a charset index. create and
 * every set method pass through the private constructor, and each set method copies all the other
 * values into a new instance. eq compares the seventeen values one by one, from fontName down to
 * charsetIndex. GetHashCode XORs a term for each of the same values into a seed and caches the
 * result, so equality and hashing cover the same fields.
 */
namespace genrap.convertschema.rtf {
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RtfFont : ImmObject {
	
	//		TYPE
	
	private int hash;
	private readonly System.String fontName;
	private readonly Length fontSize;
	private readonly Length density;
	private readonly Color color;
	/// <summary>
	/// Kept as a separate flag beside color, and color is still required to be non-null. Both
	/// values take part in eq and in the hash.
	/// </summary>
	private readonly bool colorIsDefault;
	private readonly Color bgColor;
	private readonly bool bold;
	private readonly bool italic;
	private readonly Strike strike;
	private readonly SubSup subSup;
	private readonly Underline underline;
	private readonly Shade shade;
	private readonly bool hidden;
	private readonly bool uppercase;
	private readonly bool emboss;
	private readonly bool engrave;
	/// <summary>
	/// Any int is accepted, negative ones included. No range check is made here.
	/// </summary>
	private readonly int charsetIndex;
	
	/// <summary>
	/// Stores the arguments as given, with no checks. Callers are create and the set methods, which
	/// test the reference arguments first.
	/// </summary>
	private RtfFont( string fontName, Length fontSize, Length density, Color color, bool colorIsDefault, Color bgColor, bool bold, bool italic, Strike strike, SubSup subSup, Underline underline, Shade shade, bool hidden, bool uppercase, bool emboss, bool engrave, int charsetIndex ) {
		hash = 0;
		this.fontName = fontName;
		this.fontSize = fontSize;
		this.density = density;
		this.color = color;
		this.colorIsDefault = colorIsDefault;
		this.bgColor = bgColor;
		this.bold = bold;
		this.italic = italic;
		this.strike = strike;
		this.subSup = subSup;
		this.underline = underline;
		this.shade = shade;
		this.hidden = hidden;
		this.uppercase = uppercase;
		this.emboss = emboss;
		this.engrave = engrave;
		this.charsetIndex = charsetIndex;
	}
	
	/// <summary>
	/// Each reference argument is tested against null, in parameter order. The bool and int
	/// arguments are passed to ensure as a constant true, so any value of theirs is accepted. A
	/// font needs all nine object values present; none of them is optional.
	/// </summary>
	public static RtfFont create( string fontName, Length fontSize, Length density, Color color, bool colorIsDefault, Color bgColor, bool bold, bool italic, Strike strike, SubSup subSup, Underline underline, Shade shade, bool hidden, bool uppercase, bool emboss, bool engrave, int charsetIndex ) {
		SchemaException.ensure( fontName != null );
		SchemaException.ensure( fontSize != null );
		SchemaException.ensure( density != null );
		SchemaException.ensure( color != null );
		SchemaException.ensure( true );
		SchemaException.ensure( bgColor != null );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( strike != null );
		SchemaException.ensure( subSup != null );
		SchemaException.ensure( underline != null );
		SchemaException.ensure( shade != null );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		return new RtfFont( fontName, fontSize, density, color, colorIsDefault, bgColor, bold, italic, strike, subSup, underline, shade, hidden, uppercase, emboss, engrave, charsetIndex );
	}
	
	
	//		OBSERVERS
	
	public virtual System.String getFontName() {
		return this.fontName;
	}
	public virtual Length getFontSize() {
		return this.fontSize;
	}
	public virtual Length getDensity() {
		return this.density;
	}
	public virtual Color getColor() {
		return this.color;
	}
	public virtual bool getColorIsDefault() {
		return this.colorIsDefault;
	}
	public virtual Color getBgColor() {
		return this.bgColor;
	}
	public virtual bool getBold() {
		return this.bold;
	}
	public virtual bool getItalic() {
		return this.italic;
	}
	public virtual Strike getStrike() {
		return this.strike;
	}
	public virtual SubSup getSubSup() {
		return this.subSup;
	}
	public virtual Underline getUnderline() {
		return this.underline;
	}
	public virtual Shade getShade() {
		return this.shade;
	}
	public virtual bool getHidden() {
		return this.hidden;
	}
	public virtual bool getUppercase() {
		return this.uppercase;
	}
	public virtual bool getEmboss() {
		return this.emboss;
	}
	public virtual bool getEngrave() {
		return this.engrave;
	}
	public virtual int getCharsetIndex() {
		return this.charsetIndex;
	}
	
	
	//		TRANSFORMERS
	
	public virtual RtfFont setFontName( string fontName ) {
		SchemaException.ensure( fontName != null );
		return new RtfFont( fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setFontSize( Length fontSize ) {
		SchemaException.ensure( fontSize != null );
		return new RtfFont( this.fontName, fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setDensity( Length density ) {
		SchemaException.ensure( density != null );
		return new RtfFont( this.fontName, this.fontSize, density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setColor( Color color ) {
		SchemaException.ensure( color != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	/// <summary>
	/// Only the flag changes; the stored color is carried over as it is.
	/// </summary>
	public virtual RtfFont setColorIsDefault( bool colorIsDefault ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setBgColor( Color bgColor ) {
		SchemaException.ensure( bgColor != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setBold( bool bold ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setItalic( bool italic ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setStrike( Strike strike ) {
		SchemaException.ensure( strike != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setSubSup( SubSup subSup ) {
		SchemaException.ensure( subSup != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setUnderline( Underline underline ) {
		SchemaException.ensure( underline != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setShade( Shade shade ) {
		SchemaException.ensure( shade != null );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, shade, this.hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setHidden( bool hidden ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, hidden, this.uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setUppercase( bool uppercase ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, uppercase, this.emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setEmboss( bool emboss ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, emboss, this.engrave, this.charsetIndex );
	}
	public virtual RtfFont setEngrave( bool engrave ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, engrave, this.charsetIndex );
	}
	/// <summary>
	/// Stored exactly as passed. A value of 0 or a negative index is not rejected.
	/// </summary>
	public virtual RtfFont setCharsetIndex( int charsetIndex ) {
		SchemaException.ensure( true );
		return new RtfFont( this.fontName, this.fontSize, this.density, this.color, this.colorIsDefault, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade, this.hidden, this.uppercase, this.emboss, this.engrave, charsetIndex );
	}
	
	
	//		EQUALITY
	
	public override bool Equals( Object obj ) {
		return obj is RtfFont && eq( (RtfFont) obj );
	}
	
	public virtual bool eq( RtfFont obj ) {
		// && binds tighter than ||, so this reads as identity OR all field comparisons. The chain
		// stops at the first field that differs, so putting cheap tests first shortens mismatches.
		return 	obj != null && (
				this == obj
				|| 	eqFontName( this, obj )
				&&	eqFontSize( this, obj )
				&&	eqDensity( this, obj )
				&&	eqColor( this, obj )
				&&	eqColorIsDefault( this, obj )
				&&	eqBgColor( this, obj )
				&&	eqBold( this, obj )
				&&	eqItalic( this, obj )
				&&	eqStrike( this, obj )
				&&	eqSubSup( this, obj )
				&&	eqUnderline( this, obj )
				&&	eqShade( this, obj )
				&&	eqHidden( this, obj )
				&&	eqUppercase( this, obj )
				&&	eqEmboss( this, obj )
				&&	eqEngrave( this, obj )
				&&	eqCharsetIndex( this, obj )
			);
	}
	
	/// <summary>
	/// The null branches cannot be reached for instances from create or the set methods, since
	/// fontName is never null there. They keep the comparer total anyway. Strings are compared
	/// through the string helper, not with ==.
	/// </summary>
	private static bool eqFontName( RtfFont o1, RtfFont o2 ) {
		System.String p1 = o1.getFontName();
		System.String p2 = o2.getFontName();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : com.ms.vjsharp.lang.StringImpl.equals( p1, (System.Object) p2 );
	}
	/// <summary>
	/// Length, Color, Strike, SubSup, Underline and Shade values are compared by their own eq. Font
	/// equality is only as fine-grained as those types make it.
	/// </summary>
	private static bool eqFontSize( RtfFont o1, RtfFont o2 ) {
		Length p1 = o1.getFontSize();
		Length p2 = o2.getFontSize();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqDensity( RtfFont o1, RtfFont o2 ) {
		Length p1 = o1.getDensity();
		Length p2 = o2.getDensity();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqColor( RtfFont o1, RtfFont o2 ) {
		Color p1 = o1.getColor();
		Color p2 = o2.getColor();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	/// <summary>
	/// Plain value comparison, used for every bool field and for charsetIndex.
	/// </summary>
	private static bool eqColorIsDefault( RtfFont o1, RtfFont o2 ) {
		return o1.getColorIsDefault() == o2.getColorIsDefault();
	}
	private static bool eqBgColor( RtfFont o1, RtfFont o2 ) {
		Color p1 = o1.getBgColor();
		Color p2 = o2.getBgColor();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqBold( RtfFont o1, RtfFont o2 ) {
		return o1.getBold() == o2.getBold();
	}
	private static bool eqItalic( RtfFont o1, RtfFont o2 ) {
		return o1.getItalic() == o2.getItalic();
	}
	private static bool eqStrike( RtfFont o1, RtfFont o2 ) {
		Strike p1 = o1.getStrike();
		Strike p2 = o2.getStrike();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqSubSup( RtfFont o1, RtfFont o2 ) {
		SubSup p1 = o1.getSubSup();
		SubSup p2 = o2.getSubSup();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqUnderline( RtfFont o1, RtfFont o2 ) {
		Underline p1 = o1.getUnderline();
		Underline p2 = o2.getUnderline();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqShade( RtfFont o1, RtfFont o2 ) {
		Shade p1 = o1.getShade();
		Shade p2 = o2.getShade();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqHidden( RtfFont o1, RtfFont o2 ) {
		return o1.getHidden() == o2.getHidden();
	}
	private static bool eqUppercase( RtfFont o1, RtfFont o2 ) {
		return o1.getUppercase() == o2.getUppercase();
	}
	private static bool eqEmboss( RtfFont o1, RtfFont o2 ) {
		return o1.getEmboss() == o2.getEmboss();
	}
	private static bool eqEngrave( RtfFont o1, RtfFont o2 ) {
		return o1.getEngrave() == o2.getEngrave();
	}
	private static bool eqCharsetIndex( RtfFont o1, RtfFont o2 ) {
		return o1.getCharsetIndex() == o2.getCharsetIndex();
	}
	
	
	//		DISPLAYING
	
	public override System.String ToString() {
		// Produces text such as {fontName=Serif, fontSize=..., bold=true, ..., charsetIndex=0}.
		// Every field is listed in declaration order.
		java.lang.StringBuffer buff = new java.lang.StringBuffer();
		buff.append( "{" );
		buff.append( "fontName=" ).append( getFontName() );
		buff.append( ", " );
		buff.append( "fontSize=" ).append( (Object) getFontSize() );
		buff.append( ", " );
		buff.append( "density=" ).append( (Object) getDensity() );
		buff.append( ", " );
		buff.append( "color=" ).append( (Object) getColor() );
		buff.append( ", " );
		// The bool overload of append writes true or false.
		buff.append( "colorIsDefault=" ).append( getColorIsDefault() );
		buff.append( ", " );
		buff.append( "bgColor=" ).append( (Object) getBgColor() );
		buff.append( ", " );
		buff.append( "bold=" ).append( getBold() );
		buff.append( ", " );
		buff.append( "italic=" ).append( getItalic() );
		buff.append( ", " );
		buff.append( "strike=" ).append( (Object) getStrike() );
		buff.append( ", " );
		buff.append( "subSup=" ).append( (Object) getSubSup() );
		buff.append( ", " );
		buff.append( "underline=" ).append( (Object) getUnderline() );
		buff.append( ", " );
		buff.append( "shade=" ).append( (Object) getShade() );
		buff.append( ", " );
		buff.append( "hidden=" ).append( getHidden() );
		buff.append( ", " );
		buff.append( "uppercase=" ).append( getUppercase() );
		buff.append( ", " );
		buff.append( "emboss=" ).append( getEmboss() );
		buff.append( ", " );
		buff.append( "engrave=" ).append( getEngrave() );
		buff.append( ", " );
		buff.append( "charsetIndex=" ).append( getCharsetIndex() );
		buff.append( "}" );
		return buff.ToString();
	}
	
	//		HASHING
	
	public override int GetHashCode() {
		// Zero marks an uncomputed hash. Values cannot change after construction, so the cached
		// result stays valid for the life of the instance.
		if ( hash == 0 ) {
			int result = TYPE_HASH;
			// Each object field adds its own offset before the XOR, so equal values held in
			// different fields give different terms.
			result ^= com.ms.vjsharp.lang.StringImpl.hashCode( fontName ) + -1133940534;
			result ^= fontSize.GetHashCode() + -1133783488;
			result ^= density.GetHashCode() + -850954856;
			result ^= color.GetHashCode() + -1610449901;
			// Each bool adds one of two constants that are bitwise complements of each other. For
			// example, colorIsDefault gives 1485592859 when false and -1485592860, which is
			// ~1485592859, when true, so flipping the flag flips every bit of its term.
			result ^= !colorIsDefault ? 1485592859 : -1485592860;
			result ^= bgColor.GetHashCode() + 1686435534;
			result ^= !bold ? 606169130 : -606169131;
			result ^= !italic ? -1791722369 : 1791722368;
			result ^= strike.GetHashCode() + 2078517506;
			result ^= subSup.GetHashCode() + 2078943550;
			result ^= underline.GetHashCode() + -263242884;
			result ^= shade.GetHashCode() + -1595893027;
			result ^= !hidden ? -1753016059 : 1753016058;
			result ^= !uppercase ? -987244419 : 987244418;
			result ^= !emboss ? -1670774118 : 1670774117;
			result ^= !engrave ? -287709101 : 287709100;
			// The index joins by addition, like the object hashes. charsetIndex 0 contributes
			// exactly the offset.
			result ^= charsetIndex + -1116351434;
			// A zero result would look uncomputed and force a recount on every call, so it is
			// stored as TYPE_HASH instead.
			this.hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
	
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone() {
		// Gives back the shallow copy from base.MemberwiseClone. The copy shares the same field
		// objects and keeps any hash already cached.
		com.ms.vjsharp.lang.ObjectImpl.clone( (System.Object) this );
		return base.MemberwiseClone();
	}
	
	//		datatype ID
	private const int TYPE_HASH = -1116733261;
	
}

}
