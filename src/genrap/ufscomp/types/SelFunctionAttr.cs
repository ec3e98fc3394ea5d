namespace genrap.ufscomp.types
{
using System;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.erschema;
using schema.runtime.err;
using ocean.common;

/// <mm>SelFunctionAttr</mm>
public partial class SelFunctionAttr : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = -619239613;

    /// Index of the variant.
    ///
    private readonly int variant;

    /// Value of the variant.
    ///
    private readonly object value;

    /// Cached hash code value.
    ///
    private int hash = 0;

    private SelFunctionAttr(int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    private SelFunctionAttr(int variant, object value)
    {
        // field and table always carry a non-null payload, because this check rejects null.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /// Creation method for <mm>field</mm>.
    ///
    public static SelFunctionAttr createField(AttrRef value)
    {
        // field is variant 0, table is variant 1, and none is variant 2. These numbers must stay
        // in step with isField, isTable and isNone.
        return new SelFunctionAttr(0, value);
    }

    /// Creation method for <mm>table</mm>.
    ///
    public static SelFunctionAttr createTable(AttrRefs value)
    {
        return new SelFunctionAttr(1, value);
    }

    /// Singelton constant for <mm>none</mm>.
    ///
    private static readonly SelFunctionAttr CONST_NONE = new SelFunctionAttr(2);

    /// Creation method for <mm>none</mm>.
    ///
    public static SelFunctionAttr createNone()
    {
        return CONST_NONE;
    }

    /// Test if this <mm>SelFunctionAttr</mm> value is a <mm>field</mm>.
    ///
    public virtual bool isField()
    {
        return variant == 0;
    }

    /// Get this <mm>SelFunctionAttr</mm> value if it is a <mm>field</mm>, otherwise fail.
    ///
    public virtual AttrRef asField()
    {
        SchemaException.ensure(isField());
        return (AttrRef) value;
    }

    /// Test if this <mm>SelFunctionAttr</mm> value is a <mm>table</mm>.
    ///
    public virtual bool isTable()
    {
        return variant == 1;
    }

    /// Get this <mm>SelFunctionAttr</mm> value if it is a <mm>table</mm>, otherwise fail.
    ///
    public virtual AttrRefs asTable()
    {
        SchemaException.ensure(isTable());
        return (AttrRefs) value;
    }

    /// Test if this <mm>SelFunctionAttr</mm> value is a <mm>none</mm>.
    ///
    public virtual bool isNone()
    {
        return variant == 2;
    }

    /// Match against all possible variants.
    ///
    public virtual void match()
    {
        if (isField())
        {
            ;
        }
        else if (isTable())
        {
            ;
        }
        else if (isNone())
        {
            ;
        }
        else
        {
            // This branch is reached only for a variant outside 0..2, which no creation method
            // produces.
            throw Err.errM(this);
        }
    }

    /// Match against all possible variants.
    ///
    public virtual void matchUnpack()
    {
        if (isField())
        {
            // The result is discarded; this only checks that the payload has the expected type.
            asField();
        }
        else if (isTable())
        {
            asTable();
        }
        else if (isNone())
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
        if (isField())
        {
            return "field" + '(' + asField() + ')';
        }
        if (isTable())
        {
            return "table" + '(' + asTable() + ')';
        }
        if (isNone())
        {
            return "none";
        }
        throw SchemaException.err();
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelFunctionAttr obj)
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
            // Payload equality goes through the Equals of AttrRef or AttrRefs. Any field-by-field
            // behaviour depends on those types.
            return obj.value != null && value.Equals(obj.value);
        }
        return false;
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        return obj is SelFunctionAttr && eq(((SelFunctionAttr)obj));
    }

    /// Create a hash code value.
    ///
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // The variant base values are 1601 for field, 1523 for table and 1447 for none. none
            // has no payload, so it then mixes in the type hash.
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                h ^= value is string ? ((string)value).GetHashCode() : value.GetHashCode();
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // A zero result is replaced by the type hash, because zero marks an uncomputed cache.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
