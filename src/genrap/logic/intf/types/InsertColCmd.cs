using System;

namespace genrap.logic.intf.types {

//----------------------------------------------------------------------
public class InsertColCmd : global::schema.runtime.datatypes.ImmObject {
	
	/**
	* Factory method which should be used instead of a constructor. This
	* method checks whether all invariants are satisfied and ensures return
	* value is not-null, all field are instances of appropriate classes and
	* out fields are fine too.
	*/
	public static InsertColCmd create(String userId, bool isInsertedAfter) {
		//---- method precondition ----
		schema.runtime.err.SchemaException.ensure((userId != null));
		// A bool cannot be null, so this precondition always holds.
		schema.runtime.err.SchemaException.ensure((true));
		return new InsertColCmd( userId, isInsertedAfter );
	} //  end of method create
	

	//---- immutable class ----
	private int hash;
	/// <summary>
	/// The type seed separates column commands from other commands that have the same user id.
	/// </summary>
	private const int TYPE_HASH = 455502803;
	 /// <summary>
	 /// Private; instances are built only through create or the setters, after their checks.
	 /// </summary>
	 private InsertColCmd( String userId, bool isInsertedAfter ) {
		//---- constructor ----
		hash = 0;
		this.userId = userId;
		this.isInsertedAfter = isInsertedAfter;
	} //  end of constructor
	
	/** get the value of a user id */
	public virtual string getUserId() {
		return userId;
	} //  end of method getUserId
	
	/** get the value of a isInserted info */
	public virtual bool getIsInsertedAfter() {
		return isInsertedAfter;
	} //  end of method getIsInsertedAfter
	
	/** create a new object with changed user id */
	public virtual InsertColCmd setUserId( String userId ) {
		//---- method precondition ----
		schema.runtime.err.SchemaException.ensure((userId != null));
		return new InsertColCmd( userId, this.isInsertedAfter );
	} //  end of method setUserId
	
	/** create a new object with changed isInserted info */
	public virtual InsertColCmd setIsInsertedAfter( bool isInsertedAfter ) {
		//---- method precondition ----
		schema.runtime.err.SchemaException.ensure((true));
		// Returns a copy with the flag changed; the receiver keeps its value.
		return new InsertColCmd( this.userId, isInsertedAfter );
	} //  end of method setIsInsertedAfter
	
	/** equals */
	public override bool Equals( Object obj ) {
		return ( obj is InsertColCmd ) && ( eq( (InsertColCmd)obj ) );
	} //  end of method Equals
	
	/** custom equals */
	public virtual bool eq( InsertColCmd obj ) {
		//---- quality preprocessor ----
		if ( obj == null ) {
			return false;
		}
		if ( this == obj ) {
			return true;
		}
		// Both the user id and the insert-after flag must match for two commands to be equal.
		return ( eqUserId( this, obj ) && eqIsInsertedAfter( this, obj ) );
	} //  end of method eq
	
	private static bool eqUserId(InsertColCmd o1, InsertColCmd o2) {
		String lhs = o1.getUserId( );
		String rhs = o2.getUserId( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqUserId
	
	private static bool eqIsInsertedAfter(InsertColCmd o1, InsertColCmd o2) {
		bool lhs = o1.getIsInsertedAfter( );
		bool rhs = o2.getIsInsertedAfter( );
		return lhs == rhs;
	} //  end of method eqIsInsertedAfter
	
	/** toString */
	public override String ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append( "{" );
		sb.append( "userId=" );
		sb.append( getUserId() );
		sb.append( ", " );
		sb.append( "isInsertedAfter=" );
		sb.append( getIsInsertedAfter() );
		sb.append( "}" );
		return sb.ToString();
	} //  end of method ToString
	
	/** hash code */
	public override int GetHashCode() {
		if ( hash == 0 ) {
			int hash = TYPE_HASH;
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598 );
			// The two constants differ in both sign and value, so true and false shift the hash
			// differently; the XOR with TYPE_HASH and the user id part can still land on zero,
			// which the next line handles.
			hash ^= ( isInsertedAfter ? 1940850506 : -1940850507 );
			// Zero marks the cache as empty, so a zero result is stored as TYPE_HASH instead.
			this.hash = ( hash == 0 ) ? TYPE_HASH : hash;
		} //  endif
		return hash;
	} //  end of method GetHashCode
	
	public virtual Object MemberwiseClone() {
		// The J# clone helper's return value is discarded; the copy comes from the base class.
		com.ms.vjsharp.lang.ObjectImpl.clone( this );
		return base.MemberwiseClone();
	} //  end of method MemberwiseClone
	
	private readonly String userId;
	private readonly bool isInsertedAfter;
	
} // end of class InsertColCmd
//----------------------------------------------------------------------
} // end of namespace genrap.logic.intf.types
