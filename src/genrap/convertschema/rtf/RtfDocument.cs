/*
 * Holds an immutable pair of page settings and content elements. Instances come from create, which
 * rejects a null for either part, and each set method returns a new instance rather than changing
 * this one. Equality compares the two parts with their own eq. The hash is built from the same two
 * parts on first request and cached in the hash field. Two equal documents therefore hash alike
 * only if RtfPageSettings and RtfContentElems keep their GetHashCode in line with their eq.
 */
namespace genrap.convertschema.rtf {
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RtfDocument : ImmObject {
	
	//		TYPE
	
	private int hash;
	private readonly RtfPageSettings settings;
	private readonly RtfContentElems content;
	
	/// <summary>
	/// Private, so that values reach an instance only through create or a set method, after their
	/// null checks. hash starts at 0, which means not yet computed.
	/// </summary>
	private RtfDocument( RtfPageSettings settings, RtfContentElems content ) {
		hash = 0;
		this.settings = settings;
		this.content = content;
	}
	
	public static RtfDocument create( RtfPageSettings settings, RtfContentElems content ) {
		SchemaException.ensure( settings != null );
		SchemaException.ensure( content != null );
		return new RtfDocument( settings, content );
	}
	
	
	//		OBSERVERS
	
	public virtual RtfPageSettings getSettings() {
		return this.settings;
	}
	public virtual RtfContentElems getContent() {
		return this.content;
	}
	
	
	//		TRANSFORMERS
	
	public virtual RtfDocument setSettings( RtfPageSettings settings ) {
		SchemaException.ensure( settings != null );
		return new RtfDocument( settings, this.content );
	}
	public virtual RtfDocument setContent( RtfContentElems content ) {
		SchemaException.ensure( content != null );
		return new RtfDocument( this.settings, content );
	}
	
	
	//		EQUALITY
	
	public override bool Equals( Object obj ) {
		return obj is RtfDocument && eq( (RtfDocument) obj );
	}
	
	public virtual bool eq( RtfDocument obj ) {
		// && binds tighter than ||, so this reads as identity OR (settings equal AND content
		// equal). A match on the same reference skips both field comparisons, and a settings
		// mismatch skips the content comparison.
		return 	obj != null && (
				this == obj
				|| 	eqSettings( this, obj )
				&&	eqContent( this, obj )
			);
	}
	
	private static bool eqSettings( RtfDocument o1, RtfDocument o2 ) {
		RtfPageSettings p1 = o1.getSettings();
		RtfPageSettings p2 = o2.getSettings();
		// create and the set methods never store null here, but the null branches keep eq defined
		// for any two instances.
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	private static bool eqContent( RtfDocument o1, RtfDocument o2 ) {
		RtfContentElems p1 = o1.getContent();
		RtfContentElems p2 = o2.getContent();
		return 	p1 == null ? p2 == null :
				p2 == null ? false : p1.eq( p2 );
	}
	
	
	//		DISPLAYING
	
	public override System.String ToString() {
		java.lang.StringBuffer buff = new java.lang.StringBuffer();
		buff.append( "{" );
		// The cast selects the Object overload of append, which writes the part's ToString.
		buff.append( "settings=" ).append( (Object) getSettings() );
		buff.append( ", " );
		buff.append( "content=" ).append( (Object) getContent() );
		buff.append( "}" );
		return buff.ToString();
	}
	
	//		HASHING
	
	public override int GetHashCode() {
		// Zero marks an uncomputed hash. Because a zero result is stored as TYPE_HASH, the XOR
		// work runs at most once per instance.
		if ( hash == 0 ) {
			int result = TYPE_HASH;
			// Dereferences settings and content without a null test, which relies on create and
			// the set methods having rejected null.
			result ^= settings.GetHashCode() + -64753293;
			result ^= content.GetHashCode() + -1452141271;
			this.hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
	
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual System.Object MemberwiseClone() {
		// The object returned is the shallow copy from base.MemberwiseClone, so it shares the same
		// settings and content and carries over any hash already cached.
		com.ms.vjsharp.lang.ObjectImpl.clone( (System.Object) this );
		return base.MemberwiseClone();
	}
	
	//		datatype ID
	private const int TYPE_HASH = -1392249985;
	
}

}
