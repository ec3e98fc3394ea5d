/*
 * Represents a binary SQL operator as a tagged union of four variants. Variants 0 and 1 wrap a
 * SqlArithOp or SqlBitwiseOp payload, while 2 (stringConcat) and 3 (nvl) are shared payload-free
 * constants. Callers test a variant with the is methods and read the payload with the as methods,
 * which reject the wrong variant. Equality compares variant and payload, and the hash is computed
 * once and cached.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlBinaryOp : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = -483576432;

// members of union type
private int hash = 0;

// type constants

private static readonly genrap.odl_sql.sql.types.SqlBinaryOp CONST_STRINGCONCAT = new SqlBinaryOp(2);
private static readonly genrap.odl_sql.sql.types.SqlBinaryOp CONST_NVL = new SqlBinaryOp(3);

// fields
private readonly int variant;
/// <summary>
/// Payload for arith and bitwise; stays null for the two constant variants.
/// </summary>
private readonly Object value;

/// <summary>
/// Used only by the static constants, so stringConcat and nvl always have a null payload.
/// </summary>
private SqlBinaryOp(int variant)
{
this.variant = variant;
this.value = null;
}

/// <summary>
/// Rejects a null payload through SchemaException.ensure, so createArith(null) or
/// createBitwise(null) fails here.
/// </summary>
private SqlBinaryOp(int variant, Object value)
{
int tempVar = 0;
if (value != null) tempVar = 1;
schema.runtime.err.SchemaException.ensure(tempVar != 0);
this.variant = variant;
this.value = value;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlBinaryOp createArith(genrap.odl_sql.sql.types.SqlArithOp value)
{
    // Returns a new instance each call; equal payloads still compare equal through eq.
    return new genrap.odl_sql.sql.types.SqlBinaryOp(0, value);
}

public static genrap.odl_sql.sql.types.SqlBinaryOp createBitwise(genrap.odl_sql.sql.types.SqlBitwiseOp value)
{
    return new genrap.odl_sql.sql.types.SqlBinaryOp(1, value);
}

public static genrap.odl_sql.sql.types.SqlBinaryOp createStringConcat()
{
return CONST_STRINGCONCAT;
}

public static genrap.odl_sql.sql.types.SqlBinaryOp createNvl()
{
return CONST_NVL;
}

// methods to match union constants

public virtual bool isArith()
{
return (this.variant == 0);
}
/// <summary>
/// The ensure check makes calling this on a bitwise, stringConcat or nvl value fail instead of
/// returning null or a bad cast.
/// </summary>
public virtual genrap.odl_sql.sql.types.SqlArithOp asArith()
{
schema.runtime.err.SchemaException.ensure(this.isArith());
return (genrap.odl_sql.sql.types.SqlArithOp)(this.value);
}
public virtual bool isBitwise()
{
return (this.variant == 1);
}
public virtual genrap.odl_sql.sql.types.SqlBitwiseOp asBitwise()
{
schema.runtime.err.SchemaException.ensure(this.isBitwise());
return (genrap.odl_sql.sql.types.SqlBitwiseOp)(this.value);
}
public virtual bool isStringConcat()
{
return (this.variant == 2);
}
public virtual bool isNvl()
{
return (this.variant == 3);
}

// methods for match

public virtual void match()
{
if (this.isArith()) {
} else if (this.isBitwise()) {
} else if (this.isStringConcat()) {
} else if (this.isNvl()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

/// <summary>
/// Runs the as accessor for payload variants, so their ensure checks run as well.
/// </summary>
public virtual void matchUnpack()
{
if (this.isArith()) {
this.asArith();
} else if (this.isBitwise()) {
this.asBitwise();
} else if (this.isStringConcat()) {
} else if (this.isNvl()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
// Payload variants print their payload's text, for example arith(add) or bitwise(bitwiseOr).
if (this.isArith()) { return new StringBuilder("arith(").Append(this.asArith()).Append(")").ToString(); }
if (this.isBitwise()) { return new StringBuilder("bitwise(").Append(this.asBitwise()).Append(")").ToString(); }
if (this.isStringConcat()) { return "stringConcat"; }
if (this.isNvl()) { return "nvl"; }
throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlBinaryOp obj)
{
    if (obj == null) return false;
    // optimization of comparing obj to self
    if (ReferenceEquals(this,obj)) return true;
    // Equal when the variants match and the payloads are both null or equal via Equals, which
    // reaches SqlArithOp.eq or SqlBitwiseOp.eq.
    return (this.variant == obj.variant && ((this.value == null) ? obj.value == null : ((obj.value != null && value.Equals(obj.value))))) ;
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlBinaryOp && eq((genrap.odl_sql.sql.types.SqlBinaryOp)obj));
}

public override int GetHashCode()
{
    // A zero hash means not yet computed; the value is cached on first use and stays valid because
    // the fields never change.
    if (hash == 0)
    {
// compute hashcode
        int tempVar = 0;
        tempVar ^= (this.variant * (this.variant-79) + 0x641);
        tempVar ^= ((this.value != null) ? (this.value.GetHashCode()) : TYPE_HASH);
        // A computed 0 is replaced by TYPE_HASH, so the cache never stays at the not-computed
        // marker. For nvl, 3*(-76)+1601 = 1373 is XORed with TYPE_HASH.
        this.hash = (tempVar != 0) ? tempVar : TYPE_HASH;
    }
    return this.hash;
}

}
}
