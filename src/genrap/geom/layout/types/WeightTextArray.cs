/*
 * Wraps a ListObjectArray as an immutable, typed list of WeightText values from the geometry
 * document. add rejects null and returns a new wrapper around the list from arr.add, and get casts
 * elements back. EMPTY and the public constructor both begin from ListObjectArray.ZERO. Equality
 * and hashing defer to the underlying list.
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
public class WeightTextArray: ImmObject {
    /// <summary>
    /// Shared empty instance to start building from.
    /// </summary>
    public static readonly genrap.geom.layout.types.WeightTextArray EMPTY = new genrap.geom.layout.types.WeightTextArray();

    private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

    private WeightTextArray(schema.runtime.@internal.datatypes.ListObjectArray arr) {
        this.arr=arr;

    }			
    public WeightTextArray(): this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) { }

    public virtual bool eq(genrap.geom.layout.types.WeightTextArray obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  arr.Equals(obj.arr);

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.WeightTextArray&&eq((genrap.geom.layout.types.WeightTextArray)obj);

    }			
    public virtual int size() {
        return arr.size();

    }
    
    /// <summary>
    /// Chain calls such as EMPTY.add(w1).add(w2) and keep the last result, because the receiver's
    /// arr field stays as it was.
    /// </summary>
    public virtual genrap.geom.layout.types.WeightTextArray add(genrap.geom.geom_doc.WeightText elem) {
        SchemaException.ensure(elem!=null);
        return new genrap.geom.layout.types.WeightTextArray(arr.add(elem));

    }
    
    /// <summary>
    /// No index check happens here, because ix goes straight to arr.get.
    /// </summary>
    public virtual genrap.geom.geom_doc.WeightText get(int ix) {
        return (genrap.geom.geom_doc.WeightText)arr.get(ix);

    }			
    /// <summary>
    /// Prints the elements inside brackets, separated by a comma and space, for example [w1, w2]. A
    /// size of 0 prints [].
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
    /// Consistent with eq, since both rely only on arr.
    /// </summary>
    public override int GetHashCode() {
        return arr.GetHashCode();

    }
	
    /// <summary>
    /// Returns a shallow copy that shares arr with the original.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();

    }

}

}
