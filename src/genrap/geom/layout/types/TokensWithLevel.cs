/*
 * Wraps a ListObjectArray as an immutable, typed list of TokenWithLevel. add checks for null and
 * returns a new wrapper around the list produced by arr.add, without reassigning this wrapper's
 * field. get casts each element back to TokenWithLevel. EMPTY and the public constructor both
 * start from ListObjectArray.ZERO, and equality and hashing defer to the underlying list.
 */
using com.ms.vjsharp.cor;using com.ms.vjsharp.lang;
using genrap.geom.layout;
using genrap.geom;
using genrap.geom.layout.types;
using genrap.reportschema;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace genrap.geom.layout.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TokensWithLevel: ImmObject {
    /// <summary>
    /// Shared empty list, holding the same ZERO array as any new TokensWithLevel().
    /// </summary>
    public static readonly genrap.geom.layout.types.TokensWithLevel EMPTY = new genrap.geom.layout.types.TokensWithLevel();
	
    private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
    
    private TokensWithLevel(schema.runtime.@internal.datatypes.ListObjectArray arr) {
        this.arr=arr;
    
    }
	
    public TokensWithLevel(): this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) { }

    public virtual bool eq(genrap.geom.layout.types.TokensWithLevel obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  arr.Equals(obj.arr);

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TokensWithLevel&&eq((genrap.geom.layout.types.TokensWithLevel)obj);

    }			
    public virtual int size() {
        return arr.size();

    }
    
    /// <summary>
    /// Grow a list by chaining calls, for example EMPTY.add(a).add(b). Keep each call's result,
    /// because the receiver's field is not reassigned.
    /// </summary>
    public virtual genrap.geom.layout.types.TokensWithLevel add(genrap.geom.layout.types.TokenWithLevel elem) {
        SchemaException.ensure(elem!=null);
        return new genrap.geom.layout.types.TokensWithLevel(arr.add(elem));

    }
    
    /// <summary>
    /// No index check happens here, because ix goes straight to arr.get before the cast.
    /// </summary>
    public virtual genrap.geom.layout.types.TokenWithLevel get(int ix) {
        return (genrap.geom.layout.types.TokenWithLevel)arr.get(ix);

    }			
    /// <summary>
    /// Produces [e0, e1], with a comma and space between elements and none after the last. An empty
    /// list prints [].
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb=new java.lang.StringBuffer();
        sb.append("[");
        for (int i=0 ; i<size(); ++i) {
            sb.append((object)get(i));
            if ((i<size()-1)) { sb.append(", "); }
        }
        sb.append("]");
        return sb.ToString();

    }
    
    /// <summary>
    /// Equal lists give equal hashes, because both eq and this method defer to arr.
    /// </summary>
    public override int GetHashCode() {
        return arr.GetHashCode();

    }
	
    /// <summary>
    /// Shallow copy that shares arr with the original.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();

    }

}

}
