namespace genrap.ufscomp.types
{
using System;
using schema.runtime.err;
using ocean.common;

/// <mm>SelEntityKind</mm>
public partial class SelEntityKind : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = 1282771441;

    /// Index of the variant.
    ///
    private readonly int variant;

    /// Value of the variant.
    ///
    private readonly object value;

    /// Cached hash code value.
    ///
    private int hash = 0;

    /// <summary>
    /// The no-value constructor leaves value null. Value-carrying variants must use the other
    /// constructor, which rejects null.
    /// </summary>
    private SelEntityKind(int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SelEntityKind(int variant, object value)
    {
        // Because of this check, the stack and param variants always hold a non-null value, and
        // asStack/asParam never return null.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /// Creation method for <mm>stack</mm>.
    ///
    public static SelEntityKind createStack(SelEntityStackKind value)
    {
        // Variant indices 0 (stack), 1 (param) and 2 (other) are what isStack, isParam and isOther
        // test. Renumbering one side without the other breaks both matching and equality.
        return new SelEntityKind(0, value);
    }

    /// Creation method for <mm>param</mm>.
    ///
    public static SelEntityKind createParam(string value)
    {
        return new SelEntityKind(1, value);
    }

    /// Singelton constant for <mm>other</mm>.
    ///
    private static readonly SelEntityKind CONST_OTHER = new SelEntityKind(2);

    /// Creation method for <mm>other</mm>.
    ///
    public static SelEntityKind createOther()
    {
        return CONST_OTHER;
    }

    public static SelEntityKind mkStack(string ident, int itemIx, bool isGroupingDetails)
    {
        return createStack(SelEntityStackKind.create(ident, itemIx, isGroupingDetails));
    }

    /// Test if this <mm>SelEntityKind</mm> value is a <mm>stack</mm>.
    ///
    public virtual bool isStack()
    {
        return variant == 0;
    }

    /// Get this <mm>SelEntityKind</mm> value if it is a <mm>stack</mm>, otherwise fail.
    ///
    public virtual SelEntityStackKind asStack()
    {
        SchemaException.ensure(isStack());
        return (SelEntityStackKind) value;
    }

    /// Test if this <mm>SelEntityKind</mm> value is a <mm>param</mm>.
    ///
    public virtual bool isParam()
    {
        return variant == 1;
    }

    /// Get this <mm>SelEntityKind</mm> value if it is a <mm>param</mm>, otherwise fail.
    ///
    public virtual string asParam()
    {
        SchemaException.ensure(isParam());
        return (string) value;
    }

    /// Test if this <mm>SelEntityKind</mm> value is a <mm>other</mm>.
    ///
    public virtual bool isOther()
    {
        return variant == 2;
    }

    /// Match against all possible variants.
    ///
    public virtual void match()
    {
        if (isStack())
        {
            ;
        }
        else if (isParam())
        {
            ;
        }
        else if (isOther())
        {
            ;
        }
        else
        {
            // This branch is reached only if variant lies outside 0..2, which none of the creation
            // methods produce.
            throw Err.errM(this);
        }
    }

    /// Match against all possible variants.
    ///
    public virtual void matchUnpack()
    {
        if (isStack())
        {
            // The unpack result is discarded, so this only asserts that the payload cast succeeds.
            asStack();
        }
        else if (isParam())
        {
            asParam();
        }
        else if (isOther())
        {
            ;
        }
        else
        {
            throw Err.errM(this);
        }
    }

    /// Create a string representation.
    ///
    public override string ToString()
    {
        if (isStack())
        {
            return "stack" + '(' + asStack() + ')';
        }
        if (isParam())
        {
            return "param" + '(' + asParam() + ')';
        }
        if (isOther())
        {
            return "other";
        }
        throw SchemaException.err();
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelEntityKind obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        if (variant == obj.variant)
        {
            if (value == null)
            {
                return obj.value == null;
            }
            // Same variant with the same payload compares equal by value. For stack payloads this
            // uses SelEntityStackKind.Equals, which is structural.
            return obj.value != null && value.Equals(obj.value);
        }
        return false;
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        return obj is SelEntityKind && eq(((SelEntityKind)obj));
    }

    /// Create a hash code value.
    ///
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // The base value differs per variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2
            // gives 2*(-77)+1601 = 1447.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                h ^= value is string ? ((string)value).GetHashCode() : value.GetHashCode();
            }
            else
            {
                // Payload-free variants mix in the type hash instead of a value hash.
                h ^= TYPE_HASH;
            }
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
