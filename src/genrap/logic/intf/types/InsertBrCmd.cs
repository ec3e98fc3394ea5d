using System;

namespace genrap.logic.intf.types {

//----------------------------------------------------------------------
public class InsertBrCmd : global::schema.runtime.datatypes.ImmObject {
	
	/**
	* Factory method which should be used instead of a constructor. This
	* method checks whether all invariants are satisfied and ensures return
	* value is not-null, all field are instances of appropriate classes and
	* out fields are fine too.
	*/
	public static InsertBrCmd create(String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// Schema and style must be non-null, since GetHashCode calls them without checking.
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertBrCmd( userId, schema, style );
	} //  end of method create
	

	//---- immutable class ----
	private int hash;
	/// <summary>
	/// The type seed keeps a line-break command from hashing like another command that has the same
	/// user, schema and style.
	/// </summary>
	private const int TYPE_HASH = -130026607;
	 /// <summary>
	 /// No validation happens here; create and the setters have already enforced non-null
	 /// arguments.
	 /// </summary>
	 private InsertBrCmd( String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style ) {
		//---- constructor ----
		hash = 0;
		this.userId = userId;
		this.schema = schema;
		this.style = style;
	} //  end of constructor
	
	/** get the value of a user id */
	public virtual string getUserId() {
		return userId;
	} //  end of method getUserId
	
	/** get the value of a schema */
	public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
		return schema;
	} //  end of method getSchema
	
	/** get the value of a style */
	public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
		return style;
	} //  end of method getStyle
	
	/** create a new object with changed user id */
	public virtual InsertBrCmd setUserId( String userId ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		return new InsertBrCmd( userId, this.schema, this.style );
	} //  end of method setUserId
	
	/** create a new object with changed schema */
	public virtual InsertBrCmd setSchema( genrap.odl.intf.types.erschema.ERSchema schema ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		// Returns a changed copy; the original command is immutable.
		return new InsertBrCmd( this.userId, schema, this.style );
	} //  end of method setSchema
	
	/** create a new object with changed style */
	public virtual InsertBrCmd setStyle( genrap.manip.intf.types.NewElemStyle style ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertBrCmd( this.userId, this.schema, style );
	} //  end of method setStyle
	
	/** equals */
	public override bool Equals( Object obj ) {
		return ( obj is InsertBrCmd ) && ( eq( (InsertBrCmd)obj ) );
	} //  end of method Equals
	
	/** custom equals */
	public virtual bool eq( InsertBrCmd obj ) {
		//---- quality preprocessor ----
		if ( obj == null ) {
			return false;
		}
		if ( this == obj ) {
			return true;
		}
		// Equality is by value across user id, schema and style, stopping at the first mismatch.
		return ( eqUserId( this, obj ) && eqSchema( this, obj ) && eqStyle( this, obj ) );
	} //  end of method eq
	
	private static bool eqUserId(InsertBrCmd o1, InsertBrCmd o2) {
		String lhs = o1.getUserId( );
		String rhs = o2.getUserId( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqUserId
	
	private static bool eqSchema(InsertBrCmd o1, InsertBrCmd o2) {
		genrap.odl.intf.types.erschema.ERSchema lhs = o1.getSchema( );
		genrap.odl.intf.types.erschema.ERSchema rhs = o2.getSchema( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqSchema
	
	private static bool eqStyle(InsertBrCmd o1, InsertBrCmd o2) {
		genrap.manip.intf.types.NewElemStyle lhs = o1.getStyle( );
		genrap.manip.intf.types.NewElemStyle rhs = o2.getStyle( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqStyle
	
	/** toString */
	public override String ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append( "{" );
		sb.append( "userId=" );
		sb.append( getUserId() );
		sb.append( ", " );
		sb.append( "schema=" );
		sb.append( getSchema() );
		sb.append( ", " );
		sb.append( "style=" );
		sb.append( getStyle() );
		sb.append( "}" );
		return sb.ToString();
	} //  end of method ToString
	
	/** hash code */
	public override int GetHashCode() {
		// The hash is cached after the first call, which is valid because every field is readonly.
		if ( hash == 0 ) {
			int hash = TYPE_HASH;
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598 );
			hash ^= ( schema.GetHashCode() + 2062515953 );
			hash ^= ( style.GetHashCode() + -1595512223 );
			// Zero is reserved to mean "not computed", so a mixed result of zero is mapped to
			// TYPE_HASH.
			this.hash = ( hash == 0 ) ? TYPE_HASH : hash;
		} //  endif
		return hash;
	} //  end of method GetHashCode
	
	public virtual Object MemberwiseClone() {
		// The J# clone helper is called for its effects only; its result is discarded.
		com.ms.vjsharp.lang.ObjectImpl.clone( this );
		return base.MemberwiseClone();
	} //  end of method MemberwiseClone
	
	private readonly String userId;
	private readonly genrap.odl.intf.types.erschema.ERSchema schema;
	private readonly genrap.manip.intf.types.NewElemStyle style;
	
} // end of class InsertBrCmd
//----------------------------------------------------------------------
} // end of namespace genrap.logic.intf.types
