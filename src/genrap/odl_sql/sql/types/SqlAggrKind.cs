/*
 * Represents an SQL aggregate kind as one of eight shared immutable values, from sum to
 * countDistinct. Each value is told apart only by a private integer variant from 0 to 7. Callers
 * get the instances from the create methods and test them with the is methods, and equality and
 * hashing look only at the variant.
 */
using System;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlAggrKind : 
        schema.runtime.datatypes.ImmObject
{
/// <summary>
/// Per-type constant XORed into GetHashCode, so that the same variant number in a different
/// enum-like type usually hashes differently.
/// </summary>
private const int TYPE_HASH = 107692691;

// type constants

private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_SUM = new SqlAggrKind(0);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_AVG = new SqlAggrKind(1);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_COUNT = new SqlAggrKind(2);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_MAX = new SqlAggrKind(3);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_MIN = new SqlAggrKind(4);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_SUMDISTINCT = new SqlAggrKind(5);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_AVGDISTINCT = new SqlAggrKind(6);
private static readonly genrap.odl_sql.sql.types.SqlAggrKind CONST_COUNTDISTINCT = new SqlAggrKind(7);

// fields

private readonly int variant;

/// <summary>
/// Only the static fields call this, so variants stay 0 to 7. The is methods and ToString compare
/// against the same literals, so renumbering a field means changing them in step.
/// </summary>
private SqlAggrKind(int variant)
{
this.variant = variant;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlAggrKind createSum()
{
return CONST_SUM;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createAvg()
{
return CONST_AVG;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createCount()
{
return CONST_COUNT;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createMax()
{
return CONST_MAX;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createMin()
{
return CONST_MIN;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createSumDistinct()
{
return CONST_SUMDISTINCT;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createAvgDistinct()
{
return CONST_AVGDISTINCT;
}

public static genrap.odl_sql.sql.types.SqlAggrKind createCountDistinct()
{
return CONST_COUNTDISTINCT;
}

// methods for match
public virtual void match()
{
// Tests each known variant in order. The empty branches accept it, and only a variant outside 0 to
// 7 reaches the Err.errM throw.
if (this.isSum()) {
} else if (this.isAvg()) {
} else if (this.isCount()) {
} else if (this.isMax()) {
} else if (this.isMin()) {
} else if (this.isSumDistinct()) {
} else if (this.isAvgDistinct()) {
} else if (this.isCountDistinct()) {
} else {
    throw ocean.common.Err.errM(this);
}
}

// methods to match constants
public virtual bool isSum()
{
return (this.variant == 0);
}
public virtual bool isAvg()
{
return (this.variant == 1);
}
public virtual bool isCount()
{
return (this.variant == 2);
}
public virtual bool isMax()
{
return (this.variant == 3);
}
public virtual bool isMin()
{
return (this.variant == 4);
}
public virtual bool isSumDistinct()
{
return (this.variant == 5);
}
public virtual bool isAvgDistinct()
{
return (this.variant == 6);
}
public virtual bool isCountDistinct()
{
return (this.variant == 7);
}

// standard methods: ToString, eq, Equals(Object), GetHashCode

public override String ToString() 
{
    // Names the variant; for example, createCountDistinct() prints countDistinct. An unknown
    // variant throws a SchemaException rather than returning a default.
    if (this.isSum()) return "sum";
    if (this.isAvg()) return "avg";
    if (this.isCount()) return "count";
    if (this.isMax()) return "max";
    if (this.isMin()) return "min";
    if (this.isSumDistinct()) return "sumDistinct";
    if (this.isAvgDistinct()) return "avgDistinct";
    if (this.isCountDistinct()) return "countDistinct";
    throw (schema.runtime.err.SchemaException) schema.runtime.err.SchemaException.err();
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlAggrKind obj)
{
    // A null argument compares unequal instead of throwing.
    if (obj == null) return false;

    return (this.variant == obj.variant);
}

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlAggrKind && eq((genrap.odl_sql.sql.types.SqlAggrKind)obj));
}

public override int GetHashCode()
{
    // Addition binds tighter than XOR, so this is (variant*(variant-79)+0x641) ^ TYPE_HASH; for
    // count (2) the left side is 2*(-77)+1601 = 1447.
    return this.variant * (this.variant-79) + 0x641 ^ TYPE_HASH;
}

}
}
