/*
 * Wraps a ListObjectArray as an immutable, typed list of TokensWithLevel, so it holds a list of
 * token lists. It follows the same pattern as TokensWithLevel. add checks for null and returns a
 * new wrapper, and get casts elements back. EMPTY and the public constructor start from
 * ListObjectArray.ZERO, and equality and hashing defer to the underlying list.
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
public class TokensWithLevelArray: ImmObject {
    /// <summary>
    /// Shared starting point for building arrays with add.
    /// </summary>
    public static readonly genrap.geom.layout.types.TokensWithLevelArray EMPTY = new genrap.geom.layout.types.TokensWithLevelArray();

    private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

    private TokensWithLevelArray(schema.runtime.@internal.datatypes.ListObjectArray arr) {
        this.arr=arr;

    }			
    public TokensWithLevelArray(): this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) { }

    public virtual bool eq(genrap.geom.layout.types.TokensWithLevelArray obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  arr.Equals(obj.arr);

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TokensWithLevelArray&&eq((genrap.geom.layout.types.TokensWithLevelArray)obj);

    }			
    public virtual int size() {
        return arr.size();

    }
    
    /// <summary>
    /// Keep the result, because this instance's arr field is not reassigned. A null element fails
    /// the ensure check.
    /// </summary>
    public virtual genrap.geom.layout.types.TokensWithLevelArray add(genrap.geom.layout.types.TokensWithLevel elem) {
        SchemaException.ensure(elem!=null);
        return new genrap.geom.layout.types.TokensWithLevelArray(arr.add(elem));

    }
    
    /// <summary>
    /// Within this class, add is the only way elements get in, and it accepts only TokensWithLevel,
    /// which matches this cast.
    /// </summary>
    public virtual genrap.geom.layout.types.TokensWithLevel get(int ix) {
        return (genrap.geom.layout.types.TokensWithLevel)arr.get(ix);

    }			
    /// <summary>
    /// Each element prints with its own ToString, so nested lists show as [[a, b], [c]]. An empty
    /// array prints [].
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
    /// Defers to arr, matching eq, which also compares arr.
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
