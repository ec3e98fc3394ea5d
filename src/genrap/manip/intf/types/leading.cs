/*
 * Three-case enumeration of one, two and three, with one shared instance per case held in a static
 * field, so each createX call returns the same object every time. The int variant alone drives the
 * isX queries, ToString, equality and hashing.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using ocean.common;

namespace genrap.manip.intf.types
{
public class Leading : ImmObject
{
    private const int TYPE_HASH = 1715012326;
    private static readonly Leading CONST_ONE = new Leading(0);
    private static readonly Leading CONST_TWO = new Leading(1);
    private static readonly Leading CONST_THREE = new Leading(2);
    private readonly int variant;
    private Leading(int variant)
    {
        this.variant = variant;
    }
    public static Leading createOne()
    {
        return CONST_ONE;
    }
    public static Leading createTwo()
    {
        return CONST_TWO;
    }
    public static Leading createThree()
    {
        return CONST_THREE;
    }
    public virtual void match()
    {
        if (isOne())
        {}
        else if (isTwo())
        {}
        else if (isThree())
        {}
        else
            throw Err.errM(this);
    }
    public virtual bool isOne()
    {
        return variant == 0;
    }
    public virtual bool isTwo()
    {
        return variant == 1;
    }
    public virtual bool isThree()
    {
        return variant == 2;
    }
    public override String ToString()
    {
        if (isOne())
            return "one";
        if (isTwo())
            return "two";
        if (isThree())
            return "three";
        throw SchemaException.err();
    }
    public virtual bool eq(Leading obj)
    {
        if (obj == null)
            return false;
        // Compares the variant only; since each case has one instance, this agrees with reference
        // equality for values made by the create methods.
        return variant == obj.variant;
    }
    public override bool Equals(Object obj)
    {
        return obj is Leading && eq((Leading)obj);
    }
    public override int GetHashCode()
    {
        // Addition binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH; for
        // variant 2 that is 2*(-77)+1601 = 1447 before the XOR. It is recomputed on each call
        // because there is no cache field.
        return variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
    }
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
