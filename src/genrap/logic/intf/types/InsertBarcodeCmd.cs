using System;

namespace genrap.logic.intf.types {

//----------------------------------------------------------------------
public class InsertBarcodeCmd : global::schema.runtime.datatypes.ImmObject {
	
	/**
	* Factory method which should be used instead of a constructor. This
	* method checks whether all invariants are satisfied and ensures return
	* value is not-null, all field are instances of appropriate classes and
	* out fields are fine too.
	*/
	public static InsertBarcodeCmd create(String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// Schema, ufn, barcode and style must all be non-null, because GetHashCode dereferences
		// each of them without a null check.
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		global::schema.runtime.err.SchemaException.ensure((ufn != null));
		global::schema.runtime.err.SchemaException.ensure((barcode != null));
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertBarcodeCmd( userId, schema, ufn, barcode, style );
	} //  end of method create
	

	//---- immutable class ----
	private int hash;
	/// <summary>
	/// Seeds the hash for this type; the per-field offsets are the same ones the other commands use
	/// for fields with the same name.
	/// </summary>
	private const int TYPE_HASH = 120971347;
	 /// <summary>
	 /// Private and unchecked; instances come only from create or the copy-with-change setters,
	 /// which have already checked their arguments.
	 /// </summary>
	 private InsertBarcodeCmd( String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style ) {
		//---- constructor ----
		hash = 0;
		this.userId = userId;
		this.schema = schema;
		this.ufn = ufn;
		this.barcode = barcode;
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
	
	/** get the value of a ufn */
	public virtual genrap.ufn.intf.types.UFNames getUfn() {
		return ufn;
	} //  end of method getUfn
	
	/** get the value of a barcode */
	public virtual genrap.reportschema.document.BarcodeDesc getBarcode() {
		return barcode;
	} //  end of method getBarcode
	
	/** get the value of a style */
	public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
		return style;
	} //  end of method getStyle
	
	/** create a new object with changed user id */
	public virtual InsertBarcodeCmd setUserId( String userId ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((userId != null));
		// A new command is returned; the receiver keeps its old user id.
		return new InsertBarcodeCmd( userId, this.schema, this.ufn, this.barcode, this.style );
	} //  end of method setUserId
	
	/** create a new object with changed schema */
	public virtual InsertBarcodeCmd setSchema( genrap.odl.intf.types.erschema.ERSchema schema ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((schema != null));
		return new InsertBarcodeCmd( this.userId, schema, this.ufn, this.barcode, this.style );
	} //  end of method setSchema
	
	/** create a new object with changed ufn */
	public virtual InsertBarcodeCmd setUfn( genrap.ufn.intf.types.UFNames ufn ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((ufn != null));
		return new InsertBarcodeCmd( this.userId, this.schema, ufn, this.barcode, this.style );
	} //  end of method setUfn
	
	/** create a new object with changed barcode */
	public virtual InsertBarcodeCmd setBarcode( genrap.reportschema.document.BarcodeDesc barcode ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((barcode != null));
		return new InsertBarcodeCmd( this.userId, this.schema, this.ufn, barcode, this.style );
	} //  end of method setBarcode
	
	/** create a new object with changed style */
	public virtual InsertBarcodeCmd setStyle( genrap.manip.intf.types.NewElemStyle style ) {
		//---- method precondition ----
		global::schema.runtime.err.SchemaException.ensure((style != null));
		return new InsertBarcodeCmd( this.userId, this.schema, this.ufn, this.barcode, style );
	} //  end of method setStyle
	
	/** equals */
	public override bool Equals( Object obj ) {
		return ( obj is InsertBarcodeCmd ) && ( eq( (InsertBarcodeCmd)obj ) );
	} //  end of method Equals
	
	/** custom equals */
	public virtual bool eq( InsertBarcodeCmd obj ) {
		//---- quality preprocessor ----
		if ( obj == null ) {
			return false;
		}
		if ( this == obj ) {
			return true;
		}
		// The order of comparison matches the field order, and evaluation stops at the first field
		// that differs.
		return ( eqUserId( this, obj ) && eqSchema( this, obj ) && eqUfn( this, obj ) && eqBarcode( this, obj ) && eqStyle( this, obj ) );
	} //  end of method eq
	
	private static bool eqUserId(InsertBarcodeCmd o1, InsertBarcodeCmd o2) {
		String lhs = o1.getUserId( );
		String rhs = o2.getUserId( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.Equals( rhs );
		} //endif
	} //  end of method eqUserId
	
	private static bool eqSchema(InsertBarcodeCmd o1, InsertBarcodeCmd o2) {
		genrap.odl.intf.types.erschema.ERSchema lhs = o1.getSchema( );
		genrap.odl.intf.types.erschema.ERSchema rhs = o2.getSchema( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqSchema
	
	private static bool eqUfn(InsertBarcodeCmd o1, InsertBarcodeCmd o2) {
		genrap.ufn.intf.types.UFNames lhs = o1.getUfn( );
		genrap.ufn.intf.types.UFNames rhs = o2.getUfn( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        // UFNames and BarcodeDesc are compared by value through their eq methods, not by
	        // reference.
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqUfn
	
	private static bool eqBarcode(InsertBarcodeCmd o1, InsertBarcodeCmd o2) {
		genrap.reportschema.document.BarcodeDesc lhs = o1.getBarcode( );
		genrap.reportschema.document.BarcodeDesc rhs = o2.getBarcode( );
		if ( lhs == null ) {
			return rhs == null;
		}
		else {
	        return rhs != null && lhs.eq( rhs );
		} //endif
	} //  end of method eqBarcode
	
	private static bool eqStyle(InsertBarcodeCmd o1, InsertBarcodeCmd o2) {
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
		sb.append( "ufn=" );
		sb.append( getUfn() );
		sb.append( ", " );
		sb.append( "barcode=" );
		sb.append( getBarcode() );
		sb.append( ", " );
		sb.append( "style=" );
		sb.append( getStyle() );
		sb.append( "}" );
		return sb.ToString();
	} //  end of method ToString
	
	/** hash code */
	public override int GetHashCode() {
		// The result is computed lazily and cached; a zero in the field means the hash has not
		// been computed yet.
		if ( hash == 0 ) {
			int hash = TYPE_HASH;
			// Example: the user id hash plus 2134472598 wraps around under int overflow, which is
			// expected and harmless for hashing.
			hash ^= ( com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598 );
			hash ^= ( schema.GetHashCode() + 2062515953 );
			hash ^= ( ufn.GetHashCode() + 1227390125 );
			hash ^= ( barcode.GetHashCode() + 1557711152 );
			hash ^= ( style.GetHashCode() + -1595512223 );
			// A zero result falls back to TYPE_HASH so that it can be cached; without this, a zero
			// hash would be recomputed every time.
			this.hash = ( hash == 0 ) ? TYPE_HASH : hash;
		} //  endif
		return hash;
	} //  end of method GetHashCode
	
	public virtual Object MemberwiseClone() {
		// The J# clone helper's result is ignored; the returned copy comes from
		// base.MemberwiseClone.
		com.ms.vjsharp.lang.ObjectImpl.clone( this );
		return base.MemberwiseClone();
	} //  end of method MemberwiseClone
	
	private readonly String userId;
	private readonly genrap.odl.intf.types.erschema.ERSchema schema;
	private readonly genrap.ufn.intf.types.UFNames ufn;
	private readonly genrap.reportschema.document.BarcodeDesc barcode;
	private readonly genrap.manip.intf.types.NewElemStyle style;
	
} // end of class InsertBarcodeCmd
//----------------------------------------------------------------------
} // end of namespace genrap.logic.intf.types
