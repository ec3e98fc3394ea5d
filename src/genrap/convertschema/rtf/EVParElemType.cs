/*
 * A two-variant tagged value. Variant 0, "other", is one shared instance with no payload; variant
 * 1, "text", carries a boxed int. Callers test the tag with isOther or isText before reading the
 * payload through asText, which rejects the other variant. match and matchUnpack check the same
 * two tags in order and throw through Err.errM for any tag outside 0 and 1. Equality and hashing
 * combine the tag with the payload.
 */
using System;
using genrap;
using genrap.convertschema.rtf;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap {
namespace convertschema {
namespace rtf {


// (Def) EVParElemType
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EVParElemType : ImmObject
{
    private const int TYPE_HASH = 1509817;
    private int hash = 0;
    /// <summary>
    /// Returned by every createOther call, so two "other" values are the same reference and eq
    /// takes its identity shortcut for them.
    /// </summary>
    private static readonly EVParElemType CONST_OTHER = new EVParElemType(0);
    private readonly int variant;
    /// <summary>
    /// Null for the other variant; for text it holds an Integer.
    /// </summary>
    private readonly Object value;

    // (Ctr) EVParElemType
    private EVParElemType(int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    // (Ctr) EVParElemType
    private EVParElemType(int variant, Object value)
    {
        // The payload-carrying constructor refuses null, so isText always has a value to unbox.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // (CtrG) EVParElemType
    public static EVParElemType createOther()
    {
        return CONST_OTHER;
    }

    // (Ctr) EVParElemType
    public static EVParElemType createText(int value)
    {
        // Each call makes a new instance; for example, createText(5) holds Integer 5 under tag 1.
        return new EVParElemType(1, new Integer(value));
    }

    // (Is) EVParElemType
    public virtual bool isOther()
    {
        return variant == 0;
    }

    // (Is) EVParElemType
    public virtual bool isText()
    {
        return variant == 1;
    }

    // (As) EVParElemType
    public virtual int asText()
    {
        // Reading the payload of an "other" value is rejected here instead of failing inside the
        // cast.
        SchemaException.ensure(isText());
        return ((Integer)value).intValue();
    }

    // (Mat) EVParElemType
    public virtual void match()
    {
        // Checks only that the tag is one of the two known variants; the empty branches do
        // nothing.
        if (isOther()) ;
        else if (isText()) ;
        else throw Err.errM(this);
    }

    // (Mat) EVParElemType
    public virtual void matchUnpack()
    {
        // Same dispatch as match, but for text it also reads the payload, and asText checks the
        // tag again.
        if (isOther()) ;
        else if (isText()) asText();
        else throw Err.errM(this);
    }

    // (ToString) ToString
    public override String ToString()
    {
        if (isOther()) return "other";
        // For example, createText(5) prints as text(5).
        if (isText()) return new StringBuffer().append("text(").append(asText()).append(")").ToString();
        throw SchemaException.err();
    }

    // (Eq) eq
    public virtual bool eq(EVParElemType obj)
    {
        if (obj == null) return false;
        if (this == (object)obj) return true; 
        // Tags must match first; the payloads are then compared with Equals, with null matching
        // only null.
        return variant == obj.variant
            && (value == null ?
                obj.value == null :
                obj.value != null && value.Equals(obj.value));
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        return (obj is EVParElemType) && eq((EVParElemType)obj);
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Tag part of the hash: tag 0 gives 0*(-79)+1601 = 1601, and tag 1 gives 1*(-78)+1601
            // = 1523.
            int a = variant * (variant - 79) + 1601;
            // Text mixes in the payload's hash, while "other" has no payload and mixes in
            // TYPE_HASH instead.
            if (value != null)
            {
                Object v = value;
                    a ^= (v is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v);
            }
            else
                a ^= TYPE_HASH;
            // A zero result would look uncomputed, so it is stored as TYPE_HASH.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class EVParElemType

} // namespace rtf
} // namespace convertschema
} // namespace genrap
