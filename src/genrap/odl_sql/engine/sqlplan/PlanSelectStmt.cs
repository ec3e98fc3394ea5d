/*
 * Represents a plan's SELECT part as a two-case value: either a wrapped SelectStmt (variant 0) or
 * nothing (variant 1). Both constructors are private, so instances come only from createStmt and
 * createEmpty. Every case check (isStmt, isEmpty, asStmt, match, ToString) reads the same variant
 * field. Equality and hashing combine the variant with the held value, and the hash is computed
 * once and then cached.
 */
using ocean;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class PlanSelectStmt : ImmObject {
    private const int TYPE_HASH = 759686925;
    private int hash;
    /// <summary>
    /// Case tag: 0 means a wrapped statement and 1 means empty. It decides which accessor is valid.
    /// </summary>
    private readonly int variant;
    private readonly Object value;

    #region Constants



    /// <summary>
    /// A single shared empty instance. Every createEmpty call returns this same object, so eq on
    /// two empties succeeds at its reference check.
    /// </summary>
    private static readonly PlanSelectStmt CONST_EMPTY = new PlanSelectStmt(1);

    #endregion

    #region Constructors and creator methods

    private PlanSelectStmt(int variant)
{

     
        hash = 0; this.variant = variant;
        value = null;
    
}
private PlanSelectStmt(int variant, Object value)
{

        
        // A wrapped case must carry a value, so a null SelectStmt passed to createStmt fails here.
        hash = 0; SchemaException.ensure(value != null); this.variant = variant;
        this.value = value;
    
}


    public static  PlanSelectStmt createStmt(genrap.odl_sql.sql.types.SelectStmt value) {
        return new PlanSelectStmt( 0 , value );
    }

    public static  PlanSelectStmt createEmpty() {
        return CONST_EMPTY;
    }

    #endregion

    #region Variant selectors

    public virtual bool isStmt() {
        return variant ==  0 ;
    }
    /// <summary>
    /// On the empty case this fails the ensure instead of returning null.
    /// </summary>
    public virtual genrap.odl_sql.sql.types.SelectStmt asStmt() {
        SchemaException.ensure( isStmt() );
        return (genrap.odl_sql.sql.types.SelectStmt) value ;
    }

    public virtual bool isEmpty() {
        return variant ==  1 ;
    }


    #endregion

    #region Unpacking & Matching

    /// <summary>
    /// Only confirms that the tag is one of the two known cases and reports anything else through
    /// Err.errM.
    /// </summary>
    public virtual void match() {
        if (isStmt()) {
        } else if (isEmpty()) {
        } else {
            throw Err.errM(this);
        }
    }

    public virtual void matchUnpack() {
        if (isStmt()) {
            asStmt();
        } else if (isEmpty()) {
        } else {
            throw Err.errM(this);
        }
    }


    #endregion

    #region Print method

    public  override String ToString() {
        if (isStmt()) {
            return new System.Text.StringBuilder().Append("stmt(").Append(asStmt()).Append(")").ToString();
        } else if (isEmpty()) {
            return "empty";
        }
        throw SchemaException.err();
    }

    #endregion

    #region Comparison and hashing methods

    public virtual bool eq(PlanSelectStmt obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        // Two instances are equal when their tags match and their values are either both null or
        // Equals each other.
        return variant == obj.variant
            && (value == null ? obj.value == null : ( obj.value != null && value.Equals(obj.value) ) )
        ;
    }

    public  override bool Equals(Object obj) {
        return obj is PlanSelectStmt && eq((PlanSelectStmt) obj);
    }

    public  override int GetHashCode() {
        // Zero means the hash is not computed yet. A computed zero is stored as TYPE_HASH so the
        // cache holds. The base term is 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1.
        if (hash == 0) {
            int h = variant*(variant-79)+1601;
            if (value != null) h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            else h ^= TYPE_HASH;
            hash = h == 0 ? TYPE_HASH : h;
        }
        return hash;
    }

    #endregion

    #region Clone 

    public  virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    #endregion

}
}
