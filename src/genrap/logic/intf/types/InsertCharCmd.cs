using System;

namespace genrap.logic.intf.types {

//----------------------------------------------------------------------
public class InsertCharCmd : global::schema.runtime.datatypes.ImmObject {
	
	/**
	* Factory method which should be used instead of a constructor. This
	* method checks whether all invariants are satisfied and ensures return
	* value is not-null, all field are instances of appropriate classes and
	* out fields are fine too.
	*/
	public static InsertCharCmd create(String userId, genrap.odl.intf.types.erschema.ERSchema schema, String character, genrap.manip.intf.types.NewElemStyle style) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// A null character is rejected, but an empty string passes this check.
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		global::schema.runtime.err.SchemaException.ensure((character != null));
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertCharCmd( userId, schema, character, style );
	} //  end of method create
	

	//---- immutable class ----
	private int hash;
	/// <summary>
	/// Seeds the hash so that character commands differ from the other command types with matching
	/// fields.
	/// </summary>
	private const int TYPE_HASH = 1026482411;
	 /// <summary>
	 /// Private and unchecked; only create and the setters call it, after their null checks.
	 /// </summary>
	 private InsertCharCmd( String userId, genrap.odl.intf.types.erschema.ERSchema schema, String character, genrap.manip.intf.types.NewElemStyle style ) {
		//---- constructor ----
		hash = 0;
		this.userId = userId;
		this.schema = schema;
		this.character = character;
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
	
	/** get the value of a character */
	public virtual string getCharacter() {
		return character;
	} //  end of method getCharacter
	
	/** get the value of a style */
	public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
		return style;
	} //  end of method getStyle
	
	/** create a new object with changed user id */
	public virtual InsertCharCmd setUserId( String userId ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		return new InsertCharCmd( userId, this.schema, this.character, this.style );
	} //  end of method setUserId
	
	/** create a new object with changed schema */
	public virtual InsertCharCmd setSchema( genrap.odl.intf.types.erschema.ERSchema schema ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		return new InsertCharCmd( this.userId, schema, this.character, this.style );
	} //  end of method setSchema
	
	/** create a new object with changed character */
	public virtual InsertCharCmd setCharacter( String character ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((character != null));
		// The character is replaced in a new instance; the receiver is not modified.
		return new InsertCharCmd( this.userId, this.schema, character, this.style );
	} //  end of method setCharacter
	
	/** create a new object with changed style */
	public virtual InsertCharCmd setStyle( genrap.manip.intf.types.NewElemStyle style ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertCharCmd( this.userId, this.schema, this.character, style );
	} //  end of method setStyle
	
	/** equals */
	public override bool Equals( Object obj ) {
		return ( obj is InsertCharCmd ) && ( eq( (InsertCharCmd)obj ) );
	} //  end of method Equals
	
	/** custom equals */
	public virtual bool eq( InsertCharCmd obj ) {
		//---- quality preprocessor ----
		if ( obj == null ) {
			return false;
		}
		if ( this == obj ) {
			return true;
		}
		// Fields are compared in declaration order, and evaluation short-circuits on the first
		// difference.
		return ( eqUserId( this, obj ) && eqSchema( this, obj ) && eqCharacter( this, obj ) && eqStyle( this, obj ) );
	} //  end of method eq
	
	private static bool eqUserId(InsertCharCmd o1, InsertCharCmd o2) {
		String lhs = o1.getUserId( );
		String rhs = o2.getUserId( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqUserId
	
	private static bool eqSchema(InsertCharCmd o1, InsertCharCmd o2) {
		genrap.odl.intf.types.erschema.ERSchema lhs = o1.getSchema( );
		genrap.odl.intf.types.erschema.ERSchema rhs = o2.getSchema( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqSchema
	
	private static bool eqCharacter(InsertCharCmd o1, InsertCharCmd o2) {
		String lhs = o1.getCharacter( );
		String rhs = o2.getCharacter( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        // The character is compared with string Equals, so the comparison is ordinal and
	        // case-sensitive.
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqCharacter
	
	private static bool eqStyle(InsertCharCmd o1, InsertCharCmd o2) {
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
		sb.append( "character=" );
		sb.append( getCharacter() );
		sb.append( ", " );
		sb.append( "style=" );
		sb.append( getStyle() );
		sb.append( "}" );
		return sb.ToString();
	} //  end of method ToString
	
	/** hash code */
	public override int GetHashCode() {
		// Lazily computed and cached; zero in the field means the hash has not been computed yet.
		if ( hash == 0 ) {
			int hash = TYPE_HASH;
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598 );
			hash ^= ( schema.GetHashCode() + 2062515953 );
			// The character uses the J# string hash with its own offset, so the same text in
			// userId and character does not cancel out under XOR.
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( character ) + -1967050791 );
			hash ^= ( style.GetHashCode() + -1595512223 );
			// A zero result is replaced by TYPE_HASH so the cache never stores the "not computed"
			// marker.
			this.hash = ( hash == 0 ) ? TYPE_HASH : hash;
		} //  endif
		return hash;
	} //  end of method GetHashCode
	
	public virtual Object MemberwiseClone() {
		// The J# clone helper is called before the base copy, and its return value is unused.
		com.ms.vjsharp.lang.ObjectImpl.clone( this );
		return base.MemberwiseClone();
	} //  end of method MemberwiseClone
	
	private readonly String userId;
	private readonly genrap.odl.intf.types.erschema.ERSchema schema;
	private readonly String character;
	private readonly genrap.manip.intf.types.NewElemStyle style;
	
} // end of class InsertCharCmd
//----------------------------------------------------------------------
} // end of namespace genrap.logic.intf.types
