/*
 * Models a four-way caret element kind (parEnd, emptyContent, beforeOrAfterElem, element) as an
 * immutable enumeration of shared instances. Each factory returns one preallocated static, so
 * repeated calls yield the same object, and the is methods test its integer tag. Equality, hash
 * and text all derive from that tag alone.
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
public class CaretOtherElemKind : ImmObject
{
    private const int TYPE_HASH = 1076445264;
    /// <summary>
    /// Tags 0 to 3 are the only values the private constructor receives.
    /// </summary>
    private static readonly CaretOtherElemKind CONST_PAREND = new CaretOtherElemKind(0);
    private static readonly CaretOtherElemKind CONST_EMPTYCONTENT = new CaretOtherElemKind(1);
    private static readonly CaretOtherElemKind CONST_BEFOREORAFTERELEM = new CaretOtherElemKind(2);
    private static readonly CaretOtherElemKind CONST_ELEMENT = new CaretOtherElemKind(3);

    private readonly int variant;

    private CaretOtherElemKind(int variant)
    {
        this.variant = variant;
    }

    public static CaretOtherElemKind createParEnd()
    {
        return CONST_PAREND;
    }

    public static CaretOtherElemKind createEmptyContent()
    {
        return CONST_EMPTYCONTENT;
    }

    public static CaretOtherElemKind createBeforeOrAfterElem()
    {
        return CONST_BEFOREORAFTERELEM;
    }

    public static CaretOtherElemKind createElement()
    {
        return CONST_ELEMENT;
    }
    /// <summary>
    /// Passes for tags 0 to 3 and otherwise throws via Err.errM.
    /// </summary>
    public virtual void match()
    {
        if (!isParEnd()) {
            if (!isEmptyContent()) {
                if (!isBeforeOrAfterElem()) {
                    if (!isElement()) {
                        throw Err.errM(this);
                    }
                }
            }
        }
    }

    public virtual bool isParEnd()
    {
        return variant == 0;
    }

    public virtual bool isEmptyContent()
    {
        return variant == 1;
    }

    public virtual bool isBeforeOrAfterElem()
    {
        return variant == 2;
    }

    public virtual bool isElement()
    {
        return variant == 3;
    }

    /// <summary>
    /// Returns the tag's name, which matches the factory name without its create prefix.
    /// </summary>
    public override String ToString()
    {
        if (isParEnd()) {
            return "parEnd";
        } else if (isEmptyContent()) {
            return "emptyContent";
        } else if (isBeforeOrAfterElem()) {
            return "beforeOrAfterElem";
        } else if (isElement()) {
            return "element";
        } else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// Compares tags rather than references, so a clone of a shared instance still equals it.
    /// </summary>
    public virtual bool eq(CaretOtherElemKind obj)
    {
        if (obj == null) {
            return false;
        } else {
            return variant == obj.variant;
        }
    }

    public override bool Equals(Object obj)
    {
        return (obj is CaretOtherElemKind) && eq((CaretOtherElemKind)obj);
    }

    public override int GetHashCode()
    {
        // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH; for
        // example, element (tag 3) gives 1373 ^ TYPE_HASH.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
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
