/*
 * Models a caret element kind as an immutable tagged value. An integer tag selects whitespace,
 * non-whitespace or other, and one Object slot holds the payload: a boxed Integer for the first
 * two and a CaretOtherElemKind for the third. The private constructor leaves the three factories
 * as the only way to build an instance. Callers test the tag with an is method before reading the
 * payload through the matching as method. Equality compares tag and payload, and the hash is
 * cached after the first call.
 */
namespace genrap.geom.impltypes
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;
using ocean.common;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CaretElemKind : ImmObject
{
    private const int TYPE_HASH = 935142470;

    /// <summary>
    /// Cached hash; 0 means not computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag: 0 for whiteSpace, 1 for nonwhiteSpace, 2 for other, set only by the factories.
    /// </summary>
    private readonly int variant;
    private readonly Object value;

    private CaretElemKind(int variant, Object value)
    {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static CaretElemKind createWhiteSpace(int value)
    {
        return new CaretElemKind(0, new Integer(value));
    }

    public static CaretElemKind createNonwhiteSpace(int value)
    {
        return new CaretElemKind(1, new Integer(value));
    }

    public static CaretElemKind createOther(CaretOtherElemKind value)
    {
        return new CaretElemKind(2, value);
    }

    public virtual bool isWhiteSpace()
    {
        return variant == 0;
    }

    public virtual int asWhiteSpace()
    {
        SchemaException.ensure(isWhiteSpace());
        // createWhiteSpace boxed the payload as an Integer, so after the tag check the cast
        // matches.
        return ((Integer)value).intValue();
    }

    public virtual bool isNonwhiteSpace()
    {
        return variant == 1;
    }

    public virtual int asNonwhiteSpace()
    {
        SchemaException.ensure(isNonwhiteSpace());
        return ((Integer)value).intValue();
    }

    public virtual bool isOther()
    {
        return variant == 2;
    }

    public virtual CaretOtherElemKind asOther()
    {
        SchemaException.ensure(isOther());
        return (CaretOtherElemKind)(value);
    }

    /// <summary>
    /// Throws via Err.errM for any tag outside 0 to 2; the factories produce only those three.
    /// </summary>
    public virtual void match()
    {
        if (!isWhiteSpace()) {
            if (!isNonwhiteSpace()) {
                if (!isOther()) {
                    throw Err.errM(this);
                }
            }
        }
    }

    public virtual void matchUnpack()
    {
        if (isWhiteSpace()) {
            asWhiteSpace();
            // do nothing
        } else if (isNonwhiteSpace()) {
            asNonwhiteSpace();
            // do nothing
        } else if (isOther()) {
            asOther();
            // do nothing
        } else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Renders the tag name around the payload: createWhiteSpace(3) gives "whiteSpace(3)", and
    /// createOther(createParEnd()) gives "other(parEnd)".
    /// </summary>
    public override String ToString()
    {
        if (isWhiteSpace()) {
            return "whiteSpace(" + asWhiteSpace() + ")";
        } else if (isNonwhiteSpace()) {
            return "nonwhiteSpace(" + asNonwhiteSpace() + ")";
        } else if (isOther()) {
            return "other(" + asOther() + ")";
        } else {
            throw SchemaException.err();
        }
    }

    public virtual bool eq(CaretElemKind obj)
    {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        } else {
            // Same tag and equal payloads; boxed Integers compare by value, so two separately
            // built whiteSpace(4) instances are equal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
    }

    public override bool Equals(Object obj)
    {
        return (obj is CaretElemKind) && eq((CaretElemKind)obj);
    }

    public override int GetHashCode()
    {
        if (hash == 0) {
            // Tag seed before the payload hash is XORed in: tag 0 gives 1601, tag 1 gives 1523,
            // tag 2 gives 1447.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
                result ^= (value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value));
            } else {
                result ^= TYPE_HASH;
            }
            // A zero result is stored as TYPE_HASH, so the zero sentinel never forces a
            // recomputation on later calls.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
}
