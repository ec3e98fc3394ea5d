/*
 * Represents an SQL bitwise operator as one of three shared immutable values: and, or and xor.
 * Each uses a private variant code from 0 to 2. SqlBinaryOp wraps these values as its bitwise
 * payload.
 */
using System;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlBitwiseOp : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = -454541596;

// type constants

private static readonly genrap.odl_sql.sql.types.SqlBitwiseOp CONST_BITWISEAND = new SqlBitwiseOp(0);
private static readonly genrap.odl_sql.sql.types.SqlBitwiseOp CONST_BITWISEOR = new SqlBitwiseOp(1);
private static readonly genrap.odl_sql.sql.types.SqlBitwiseOp CONST_BITWISEXOR = new SqlBitwiseOp(2);

// fields

private readonly int variant;

/// <summary>
/// Only the static fields call this, so variants stay 0 to 2 and the create methods return shared
/// references.
/// </summary>
private SqlBitwiseOp(int variant)
{
this.variant = variant;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlBitwiseOp createBitwiseAnd()
{
return CONST_BITWISEAND;
}

public static genrap.odl_sql.sql.types.SqlBitwiseOp createBitwiseOr()
{
return CONST_BITWISEOR;
}

public static genrap.odl_sql.sql.types.SqlBitwiseOp createBitwiseXor()
{
return CONST_BITWISEXOR;
}

// methods for match
public virtual void match()
{
// Any code outside 0 to 2 reaches the Err.errM throw.
if (this.isBitwiseAnd()) {
} else if (this.isBitwiseOr()) {
} else if (this.isBitwiseXor()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

// methods to match constants
public virtual bool isBitwiseAnd()
{
return (this.variant == 0);
}
public virtual bool isBitwiseOr()
{
return (this.variant == 1);
}
public virtual bool isBitwiseXor()
{
return (this.variant == 2);
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
    // An unknown variant throws a SchemaException instead of returning text.
    if (this.isBitwiseAnd()) return "bitwiseAnd";
    if (this.isBitwiseOr()) return "bitwiseOr";
    if (this.isBitwiseXor()) return "bitwiseXor";
    throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlBitwiseOp obj)
{
    if (obj == null) return false;

    return (this.variant == obj.variant);
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlBitwiseOp && eq((genrap.odl_sql.sql.types.SqlBitwiseOp)obj));
}

public override int GetHashCode()
{
    // For bitwiseXor (2): 2*(-77)+1601 = 1447, XORed with TYPE_HASH.
    return this.variant * (this.variant-79) + 0x641 ^ TYPE_HASH;
}

}
}
