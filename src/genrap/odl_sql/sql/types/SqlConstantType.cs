/*
 * Represents the SQL type of a typed NULL constant as one of four shared immutable values: string,
 * number, date and datetime. Each uses a private variant code from 0 to 3. SqlConstant.createNull
 * takes one of these values as its payload.
 */
using System;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlConstantType : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = 2026437068;

// type constants

private static readonly genrap.odl_sql.sql.types.SqlConstantType CONST_STRING = new SqlConstantType(0);
private static readonly genrap.odl_sql.sql.types.SqlConstantType CONST_NUMBER = new SqlConstantType(1);
private static readonly genrap.odl_sql.sql.types.SqlConstantType CONST_DATE = new SqlConstantType(2);
private static readonly genrap.odl_sql.sql.types.SqlConstantType CONST_DATETIME = new SqlConstantType(3);

// fields

private readonly int variant;

/// <summary>
/// Only the static fields call this. Codes are private to this class: date is 2 and datetime 3, the
/// reverse of SqlConstant's value variants.
/// </summary>
private SqlConstantType(int variant)
{
this.variant = variant;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlConstantType createString()
{
return CONST_STRING;
}

public static genrap.odl_sql.sql.types.SqlConstantType createNumber()
{
return CONST_NUMBER;
}

public static genrap.odl_sql.sql.types.SqlConstantType createDate()
{
return CONST_DATE;
}

public static genrap.odl_sql.sql.types.SqlConstantType createDatetime()
{
return CONST_DATETIME;
}

// methods for match
public virtual void match()
{
// Any code outside 0 to 3 reaches the Err.errM throw.
if (this.isString()) {
} else if (this.isNumber()) {
} else if (this.isDate()) {
} else if (this.isDatetime()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

// methods to match constants
public virtual bool isString()
{
return (this.variant == 0);
}
public virtual bool isNumber()
{
return (this.variant == 1);
}
public virtual bool isDate()
{
return (this.variant == 2);
}
public virtual bool isDatetime()
{
return (this.variant == 3);
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
    // This text appears inside SqlConstant's output, as in null(datetime).
    if (this.isString()) return "string";
    if (this.isNumber()) return "number";
    if (this.isDate()) return "date";
    if (this.isDatetime()) return "datetime";
    throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlConstantType obj)
{
    if (obj == null) return false;

    return (this.variant == obj.variant);
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlConstantType && eq((genrap.odl_sql.sql.types.SqlConstantType)obj));
}

public override int GetHashCode()
{
    // For number (1): 1*(-78)+1601 = 1523, XORed with TYPE_HASH.
    return this.variant * (this.variant-79) + 0x641 ^ TYPE_HASH;
}

}
}
