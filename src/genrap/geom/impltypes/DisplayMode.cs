/*
 * Models the display mode (headerFooter, mainContent or document) as an immutable three-value
 * enumeration backed by shared static instances. The factories return the preallocated objects,
 * and the is methods, equality, hash and text all depend only on the integer tag.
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
public class DisplayMode : ImmObject
{
    private const int TYPE_HASH = -912966299;
    /// <summary>
    /// Tags 0, 1 and 2; every factory call hands out one of these same objects.
    /// </summary>
    private static readonly DisplayMode CONST_HEADERFOOTER = new DisplayMode(0);
    private static readonly DisplayMode CONST_MAINCONTENT = new DisplayMode(1);
    private static readonly DisplayMode CONST_DOCUMENT = new DisplayMode(2);

    private readonly int variant;

    private DisplayMode(int variant)
    {
        this.variant = variant;
    }

    public static DisplayMode createHeaderFooter()
    {
        return CONST_HEADERFOOTER;
    }

    public static DisplayMode createMainContent()
    {
        return CONST_MAINCONTENT;
    }

    public static DisplayMode createDocument()
    {
        return CONST_DOCUMENT;
    }

    /// <summary>
    /// Throws via Err.errM unless the tag is 0, 1 or 2.
    /// </summary>
    public virtual void match()
    {
        if (!isHeaderFooter()) {
            if (!isMainContent()) {
                if (!isDocument()) {
                    throw Err.errM(this);
                }
            }
        }
    }

    public virtual bool isHeaderFooter()
    {
        return variant == 0;
    }

    public virtual bool isMainContent()
    {
        return variant == 1;
    }

    public virtual bool isDocument()
    {
        return variant == 2;
    }

    public override String ToString()
    {
        if (isHeaderFooter()) {
            return "headerFooter";
        } else if (isMainContent()) {
            return "mainContent";
        } else if (isDocument()) {
            return "document";
        } else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// Compares tags, so equal modes match even when they are distinct objects such as clones.
    /// </summary>
    public virtual bool eq(DisplayMode obj)
    {
        if (obj == null) {
            return false;
        } else {
            return variant == obj.variant;
        }
    }

    public override bool Equals(Object obj)
    {
        return (obj is DisplayMode) && eq((DisplayMode)obj);
    }

    public override int GetHashCode()
    {
        // XOR applies after the addition: headerFooter hashes to 1601 ^ TYPE_HASH, mainContent to
        // 1523 ^ TYPE_HASH and document to 1447 ^ TYPE_HASH.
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
