/*
 * Says which horizontal tab positions to remove, as a two-case value: the shared all instance
 * (variant 0, no payload) or elems (variant 1) wrapping a LengthArray. Callers test the case with
 * isAll or isElems and read the array only through asElems. Equality and hashing combine the
 * variant with the payload.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema;
using com.ms.vjsharp.cor;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.intf.types
{
public class HTabPosToRemove : ImmObject
{
    private const int TYPE_HASH = 1503061222;
    private int hash;
    private static readonly HTabPosToRemove CONST_ALL = new HTabPosToRemove(0);
    /// <summary>
    /// Only 0 (all) and 1 (elems) are ever passed to the private constructors, so the error
    /// branches in match, matchUnpack and ToString are not reached by instances built here.
    /// </summary>
    private readonly int variant;
    private readonly Object value;
    private HTabPosToRemove(int variant)
    {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }
    private HTabPosToRemove(int variant, Object value)
    {
        hash = 0;
        // The payload is required to be non-null, which lets eq and GetHashCode use a null value
        // to recognise the all case.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static HTabPosToRemove createAll()
    {
        return CONST_ALL;
    }
    public static HTabPosToRemove createElems(LengthArray value)
    {
        return new HTabPosToRemove(1, value);
    }
    public virtual bool isAll()
    {
        return variant == 0;
    }
    public virtual bool isElems()
    {
        return variant == 1;
    }
    public virtual LengthArray asElems()
    {
        // Valid only on the elems case; the cast holds because createElems is the only path that
        // stores a value.
        SchemaException.ensure(isElems());
        return (LengthArray)value;
    }
    public virtual void match()
    {
        if (isAll())
        {}
        else if (isElems())
        {}
        else
            throw Err.errM(this);
    }
    public virtual void matchUnpack()
    {
        if (isAll())
        {}
        else if (isElems())
        {
            asElems();
        }
        else
            throw Err.errM(this);
    }
    public override String ToString()
    {
        if (isAll())
            return "all";
        if (isElems())
            return new StringBuffer().append("elems(").append(
                    (Object)(asElems())).append(")").ToString();
        throw SchemaException.err();
    }
    public virtual bool eq(HTabPosToRemove obj)
    {
        if (obj == null)
            return false;
        if ((Object)this == obj)
            return true;
        // The variants must match and the payloads must be equal; the all case has a null payload,
        // so two all values match through the null branch.
        return variant == obj.variant &&
                ((value != null ? obj.value != null && value.Equals(obj.value) :
                obj.value == null));
    }
    public override bool Equals(Object obj)
    {
        return obj is HTabPosToRemove && eq((HTabPosToRemove)obj);
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Worked example: variant 0 gives 1601, which is then XORed with TYPE_HASH because the
            // payload is null; variant 1 gives 1*(1-79)+1601 = 1523, which is XORed with the
            // array's hash.
            int temp = variant * (variant - 0x4f) + 0x641;
            if (value != null)
                temp ^= (value is String ?
                        StringImpl.hashCode((String)value) :
                        ObjectImpl.hashCode(value));
            else
                temp ^= TYPE_HASH;
            hash = temp == 0 ? TYPE_HASH : temp;
        }
        return hash;
    }
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
