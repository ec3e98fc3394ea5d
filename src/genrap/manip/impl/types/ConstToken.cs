/*
 * Represents a constant that is a string, a number kept as its text, or a boolean, as an immutable
 * tagged value. A variant code selects the kind and value holds the payload: a string for the
 * first two kinds and a boxed java.lang.Boolean for the third. The create methods fix the variant,
 * the is methods test it, and the as methods return the payload only after checking that the
 * variant matches. Equality needs both the same variant and equal payloads, so a string and a
 * number with the same text are unequal.
 */
namespace genrap.manip.impl.types;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ConstToken : schema.runtime.datatypes.ImmObject
{

    private const int TYPE_HASH = -217663402;

    private int hash;

    /// <summary>
    /// 0 for string, 1 for number and 2 for bool; it is set only through the three create methods.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private ConstToken(int variant, object value)
    {
        hash = 0;
        // A null payload fails here, so createConstString(null) and createConstNumber(null) are
        // rejected before any instance exists.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static ConstToken createConstString(string value)
    {
        return new ConstToken(0, value);
    }

    public static ConstToken createConstNumber(string value)
    {
        return new ConstToken(1, value);
    }

    public static ConstToken createConstBool(bool value)
    {
        return new ConstToken(2, new java.lang.Boolean(value));
    }

    public virtual bool isConstString()
    {
        return (variant == 0 ? 1 : 0) != 0;
    }

    public virtual string asConstString()
    {
        // Calling an as method on the wrong kind fails this check rather than returning a mis-cast
        // payload.
        schema.runtime.err.SchemaException.ensure(isConstString());
        return (string) value;
    }

    public virtual bool isConstNumber()
    {
        return (variant == 1 ? 1 : 0) != 0;
    }

    public virtual string asConstNumber()
    {
        schema.runtime.err.SchemaException.ensure(isConstNumber());
        return (string) value;
    }

    public virtual bool isConstBool()
    {
        return (variant == 2 ? 1 : 0) != 0;
    }

    public virtual bool asConstBool()
    {
        schema.runtime.err.SchemaException.ensure(isConstBool());
        return ((java.lang.Boolean) value).booleanValue();
    }

    /// <summary>
    /// Passes when the variant is one of the three known kinds and throws Err.errM otherwise;
    /// matchUnpack performs the same test while also running the matching as accessor.
    /// </summary>
    public virtual void match()
    {
        if (isConstString())
        {
        }
        else if (isConstNumber())
        {
        }
        else
        {
            if (!isConstBool())
            {
                throw ocean.common.Err.errM(this);
            }
        }
    }

    public virtual void matchUnpack()
    {
        if (isConstString())
        {
            asConstString();
        }
        else if (isConstNumber())
        {
            asConstNumber();
        }
        else
        {
            if (!isConstBool())
            {
                throw ocean.common.Err.errM(this);
            }
            asConstBool();
        }
    }

    public override string ToString()
    {
        if (isConstString())
        {
            return new java.lang.StringBuffer().append("constString(").append(asConstString()).append(")").ToString();
        }
        else if (isConstNumber())
        {
            return new java.lang.StringBuffer().append("constNumber(").append(asConstNumber()).append(")").ToString();
        }
        else
        {
            if (isConstBool())
            {
                // Output looks like constBool(true); the other kinds print their text inside the
                // same kind of wrapper, for example constNumber(42).
                return new java.lang.StringBuffer().append("constBool(").append(asConstBool()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
    }

    public virtual bool eq(ConstToken obj)
    {
        if (obj == null)
        {
            return false;
        }
        if ((object) this == (object) obj)
        {
            return true;
        }
        return variant == obj.variant
            && (value != null ? (obj.value != null && value.Equals(obj.value)) : (obj.value == null));
    }

    public override bool Equals(object obj)
    {
        return obj is ConstToken && eq((ConstToken) obj);
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Seeds the hash from the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2
            // gives 2*(-77)+1601 = 1447, so equal payloads of different kinds start from different
            // seeds.
            int foo = variant * (variant - 79) + 1601;
            if (value != null)
            {
                int bar = foo;
                object obj = value;
                // String payloads are hashed through StringImpl.hashCode, and every other payload,
                // here the boxed boolean, goes through ObjectImpl.hashCode.
                foo = bar ^ (!(obj is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string) obj));
            }
            else
            {
                foo ^= -217663402;
            }
            hash = foo != 0 ? foo : -217663402;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
