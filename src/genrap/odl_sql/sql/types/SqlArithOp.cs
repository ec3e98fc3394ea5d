/*
 * Represents an SQL arithmetic operator as one of five shared immutable values: add, subtract,
 * multiply, divide and modulo. Each has a private variant code from 0 to 4. Callers get instances
 * from the create methods and test them with the is methods, and equality and hashing look only at
 * that code.
 */
using System;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlArithOp : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = -1342239681;

// type constants

private static readonly genrap.odl_sql.sql.types.SqlArithOp CONST_ADD = new SqlArithOp(0);
private static readonly genrap.odl_sql.sql.types.SqlArithOp CONST_SUBTRACT = new SqlArithOp(1);
private static readonly genrap.odl_sql.sql.types.SqlArithOp CONST_MULTIPLY = new SqlArithOp(2);
private static readonly genrap.odl_sql.sql.types.SqlArithOp CONST_DIVIDE = new SqlArithOp(3);
private static readonly genrap.odl_sql.sql.types.SqlArithOp CONST_MODULO = new SqlArithOp(4);

// fields

private readonly int variant;

/// <summary>
/// Only the static fields call this, so every instance carries a variant from 0 to 4, and the
/// create methods return those shared references.
/// </summary>
private SqlArithOp(int variant)
{
this.variant = variant;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlArithOp createAdd()
{
return CONST_ADD;
}

public static genrap.odl_sql.sql.types.SqlArithOp createSubtract()
{
return CONST_SUBTRACT;
}

public static genrap.odl_sql.sql.types.SqlArithOp createMultiply()
{
return CONST_MULTIPLY;
}

public static genrap.odl_sql.sql.types.SqlArithOp createDivide()
{
return CONST_DIVIDE;
}

public static genrap.odl_sql.sql.types.SqlArithOp createModulo()
{
return CONST_MODULO;
}

// methods for match
public virtual void match()
{
// Checks the variant against each operator in order. Only a code outside 0 to 4 falls through to
// the Err.errM throw.
if (this.isAdd()) {
} else if (this.isSubtract()) {
} else if (this.isMultiply()) {
} else if (this.isDivide()) {
} else if (this.isModulo()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

// methods to match constants
public virtual bool isAdd()
{
return (this.variant == 0);
}
public virtual bool isSubtract()
{
return (this.variant == 1);
}
public virtual bool isMultiply()
{
return (this.variant == 2);
}
public virtual bool isDivide()
{
return (this.variant == 3);
}
public virtual bool isModulo()
{
return (this.variant == 4);
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
    // For example, createModulo() prints modulo. SqlBinaryOp.ToString embeds this text as
    // arith(modulo).
    if (this.isAdd()) return "add";
    if (this.isSubtract()) return "subtract";
    if (this.isMultiply()) return "multiply";
    if (this.isDivide()) return "divide";
    if (this.isModulo()) return "modulo";
    throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlArithOp obj)
{
    // Null compares unequal; otherwise only the variant codes are compared.
    if (obj == null) return false;

    return (this.variant == obj.variant);
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlArithOp && eq((genrap.odl_sql.sql.types.SqlArithOp)obj));
}

public override int GetHashCode()
{
    // Same formula as the other enum-like types with this class's TYPE_HASH; for divide (3):
    // 3*(-76)+1601 = 1373, then XOR TYPE_HASH.
    return this.variant * (this.variant-79) + 0x641 ^ TYPE_HASH;
}

}
}
