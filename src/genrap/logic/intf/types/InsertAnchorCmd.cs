using System;

namespace genrap.logic.intf.types {

//----------------------------------------------------------------------
public class InsertAnchorCmd : global::schema.runtime.datatypes.ImmObject {
	
	/**
	* Factory method which should be used instead of a constructor. This
	* method checks whether all invariants are satisfied and ensures return
	* value is not-null, all field are instances of appropriate classes and
	* out fields are fine too.
	*/
	public static InsertAnchorCmd create(String userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// All four fields must be non-null, since GetHashCode calls GetHashCode on each of them
		// without a null check.
		global::schema.runtime.err.SchemaException.ensure((anchor != null));
		global::schema.runtime.err.SchemaException.ensure((style != null));
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		return new InsertAnchorCmd( userId, anchor, style, schema );
	} //  end of method create
	

	//---- immutable class ----
	private int hash;
	/// <summary>
	/// Seeds the hash so that objects of different command types with equal fields still tend to
	/// hash differently.
	/// </summary>
	private const int TYPE_HASH = 1323459436;
	 /// <summary>
	 /// The constructor is private and runs no checks, so every instance must come through create
	 /// or a setter, which have already rejected null arguments.
	 /// </summary>
	 private InsertAnchorCmd( String userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema ) {
		//---- constructor ----
		hash = 0;
		this.userId = userId;
		this.anchor = anchor;
		this.style = style;
		this.schema = schema;
	} //  end of constructor
	
	/** get the value of a user id */
	public virtual string getUserId() {
		return userId;
	} //  end of method getUserId
	
	/** get the value of a anchor desc */
	public virtual genrap.reportschema.document.RSAnchorData getAnchor() {
		return anchor;
	} //  end of method getAnchor
	
	/** get the value of a style */
	public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
		return style;
	} //  end of method getStyle
	
	/** get the value of a schema */
	public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
		return schema;
	} //  end of method getSchema
	
	/** create a new object with changed user id */
	public virtual InsertAnchorCmd setUserId( String userId ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// Copy-with-change: the current object is left untouched and a new instance is built from
		// the other fields as they stand.
		return new InsertAnchorCmd( userId, this.anchor, this.style, this.schema );
	} //  end of method setUserId
	
	/** create a new object with changed anchor desc */
	public virtual InsertAnchorCmd setAnchor( genrap.reportschema.document.RSAnchorData anchor ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((anchor != null));
		return new InsertAnchorCmd( this.userId, anchor, this.style, this.schema );
	} //  end of method setAnchor
	
	/** create a new object with changed style */
	public virtual InsertAnchorCmd setStyle( genrap.manip.intf.types.NewElemStyle style ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertAnchorCmd( this.userId, this.anchor, style, this.schema );
	} //  end of method setStyle
	
	/** create a new object with changed schema */
	public virtual InsertAnchorCmd setSchema( genrap.odl.intf.types.erschema.ERSchema schema ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		return new InsertAnchorCmd( this.userId, this.anchor, this.style, schema );
	} //  end of method setSchema
	
	/** equals */
	public override bool Equals( Object obj ) {
		return ( obj is InsertAnchorCmd ) && ( eq( (InsertAnchorCmd)obj ) );
	} //  end of method Equals
	
	/** custom equals */
	public virtual bool eq( InsertAnchorCmd obj ) {
		//---- quality preprocessor ----
		if ( obj == null ) {
			return false;
		}
		if ( this == obj ) {
			return true;
		}
		// The field comparisons short-circuit in declaration order, so a cheap user id mismatch
		// skips the deeper anchor, style and schema comparisons.
		return ( eqUserId( this, obj ) && eqAnchor( this, obj ) && eqStyle( this, obj ) && eqSchema( this, obj ) );
	} //  end of method eq
	
	private static bool eqUserId(InsertAnchorCmd o1, InsertAnchorCmd o2) {
		String lhs = o1.getUserId( );
		String rhs = o2.getUserId( );
		// The null branches cannot be reached through create, but they keep the comparison total
		// if a subclass getter returns null.
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqUserId
	
	private static bool eqAnchor(InsertAnchorCmd o1, InsertAnchorCmd o2) {
		genrap.reportschema.document.RSAnchorData lhs = o1.getAnchor( );
		genrap.reportschema.document.RSAnchorData rhs = o2.getAnchor( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        // Anchor, style and schema are compared by their own eq methods, so equality is by
	        // value rather than by reference.
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqAnchor
	
	private static bool eqStyle(InsertAnchorCmd o1, InsertAnchorCmd o2) {
		genrap.manip.intf.types.NewElemStyle lhs = o1.getStyle( );
		genrap.manip.intf.types.NewElemStyle rhs = o2.getStyle( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqStyle
	
	private static bool eqSchema(InsertAnchorCmd o1, InsertAnchorCmd o2) {
		genrap.odl.intf.types.erschema.ERSchema lhs = o1.getSchema( );
		genrap.odl.intf.types.erschema.ERSchema rhs = o2.getSchema( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqSchema
	
	/** toString */
	public override String ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append( "{" );
		sb.append( "userId=" );
		sb.append( getUserId() );
		sb.append( ", " );
		sb.append( "anchor=" );
		sb.append( getAnchor() );
		sb.append( ", " );
		sb.append( "style=" );
		sb.append( getStyle() );
		sb.append( ", " );
		sb.append( "schema=" );
		sb.append( getSchema() );
		sb.append( "}" );
		return sb.ToString();
	} //  end of method ToString
	
	/** hash code */
	public override int GetHashCode() {
		// A hash of zero means "not yet computed", so the value is worked out once and cached; the
		// fields are readonly, which keeps the cache valid.
		if ( hash == 0 ) {
			// This local shadows the cached field, so the field is written only once, after the
			// whole value has been mixed.
			int hash = TYPE_HASH;
			// Each field adds its own fixed offset before the XOR, so two fields holding equal
			// hashes do not cancel each other out.
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598 );
			hash ^= ( anchor.GetHashCode() + 1557203973 );
			hash ^= ( style.GetHashCode() + -1595512223 );
			hash ^= ( schema.GetHashCode() + 2062515953 );
			// A mixed result of exactly zero is replaced by TYPE_HASH; otherwise zero would look
			// uncomputed and be recomputed on every call.
			this.hash = ( hash == 0 ) ? TYPE_HASH : hash;
		} //  endif
		return hash;
	} //  end of method GetHashCode
	
	public virtual Object MemberwiseClone() {
		// The J# clone helper is called before the base copy, and its return value is discarded.
		com.ms.vjsharp.lang.ObjectImpl.clone( this );
		return base.MemberwiseClone();
	} //  end of method MemberwiseClone
	
	private readonly String userId;
	private readonly genrap.reportschema.document.RSAnchorData anchor;
	private readonly genrap.manip.intf.types.NewElemStyle style;
	private readonly genrap.odl.intf.types.erschema.ERSchema schema;
	
} // end of class InsertAnchorCmd
//----------------------------------------------------------------------
} // end of namespace genrap.logic.intf.types
