/*
 * Pairs a font name with an integer charset as an immutable value. create and setFontName reject a
 * null name, while any charset is accepted. Equality compares the name by string content and the
 * charset with ==. The hash is built from both values, cached after the first call, and never left
 * at zero.
 */
namespace genrap.convertschema.rtf {
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RtfFontSpec : ImmObject {
	
	//		TYPE
	
	private int hash;
	private readonly System.String fontName;
	private readonly int charset;
	
	private RtfFontSpec( string fontName, int charset ) {
		hash = 0;
		this.fontName = fontName;
		this.charset = charset;
	}
	
	/// <summary>
	/// Only the name is tested against null; the charset check is a constant true, so negative or
	/// zero values pass.
	/// </summary>
	public static RtfFontSpec create( string fontName, int charset ) {
		SchemaException.ensure( fontName != null );
		SchemaException.ensure( true );
		return new RtfFontSpec( fontName, charset );
	}
	
	
	//		OBSERVERS
	
	public virtual System.String getFontName() {
		return this.fontName;
	}
	public virtual int getCharset() {
		return this.charset;
	}
	
	
	//		TRANSFORMERS
	
	public virtual RtfFontSpec setFontName( string fontName ) {
		SchemaException.ensure( fontName != null );
		return new RtfFontSpec( fontName, this.charset );
	}
	public virtual RtfFontSpec setCharset( int charset ) {
		SchemaException.ensure( true );
		return new RtfFontSpec( this.fontName, charset );
	}
	
	
	//		EQUALITY
	
	public override bool Equals( Object obj ) {
		return obj is RtfFontSpec && eq( (RtfFontSpec) obj );
	}
	
	/// <summary>
	/// Reads as identity OR (names equal AND charsets equal), since &amp;&amp; binds tighter than
	/// ||.
	/// </summary>
	public virtual bool eq( RtfFontSpec obj ) {
		return 	obj != null && (
				this == obj
				|| 	eqFontName( this, obj )
				&&	eqCharset( this, obj )
			);
	}
	
	private static bool eqFontName( RtfFontSpec o1, RtfFontSpec o2 ) {
		System.String p1 = o1.getFontName();
		System.String p2 = o2.getFontName();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : com.ms.vjsharp.lang.StringImpl.equals( p1, (System.Object) p2 );
	}
	private static bool eqCharset( RtfFontSpec o1, RtfFontSpec o2 ) {
		return o1.getCharset() == o2.getCharset();
	}
	
	
	//		DISPLAYING
	
	public override System.String ToString() {
		java.lang.StringBuffer buff = new java.lang.StringBuffer();
		buff.append( "{" );
		buff.append( "fontName=" ).append( getFontName() );
		buff.append( ", " );
		// For name Mono and charset 0 this gives {fontName=Mono, charset=0}.
		buff.append( "charset=" ).append( getCharset() );
		buff.append( "}" );
		return buff.ToString();
	}
	
	//		HASHING
	
	public override int GetHashCode() {
		if ( hash == 0 ) {
			int result = TYPE_HASH;
			// Same name offset as in RtfFont's hash, but the seed differs, so the two types still
			// hash apart for the same name.
			result ^= com.ms.vjsharp.lang.StringImpl.hashCode( fontName ) + -1133940534;
			result ^= charset + -1664597508;
			// Keeps 0 meaning not yet computed, so the XOR runs only once.
			this.hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
	
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone( (System.Object) this );
		// Shallow copy: it shares the name string and carries over any cached hash.
		return base.MemberwiseClone();
	}
	
	//		datatype ID
	private const int TYPE_HASH = -1888363762;
	
}

}
