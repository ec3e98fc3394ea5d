/*
 * Immutable node for a binary SQL expression: two SqlExpr operands and a SqlBinaryOp. Instances
 * come only from create or from the set methods. Each of these checks that its inputs are non-null
 * and returns a new object, never changing the receiver. Equality compares the three fields
 * through their own eq methods, and the hash mixes the three field hashes once and caches the
 * result.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
public class SqlBinaryOpExpr : 
        schema.runtime.datatypes.ImmObject
{
private const int TYPE_HASH = 2006522789;

// members of constructed type
private int hash = 0;

// fields
private readonly genrap.odl_sql.sql.types.SqlExpr expr1;
private readonly genrap.odl_sql.sql.types.SqlExpr expr2;
private readonly genrap.odl_sql.sql.types.SqlBinaryOp op;

/// <summary>
/// Private and unchecked; create and the set methods do the null checks before calling it, which is
/// what lets GetHashCode call the fields directly.
/// </summary>
private SqlBinaryOpExpr(genrap.odl_sql.sql.types.SqlExpr expr1, genrap.odl_sql.sql.types.SqlExpr expr2, genrap.odl_sql.sql.types.SqlBinaryOp op)
{
this.expr1 = expr1;
this.expr2 = expr2;
this.op = op;
}

// constructors and constructor-like methods

public static genrap.odl_sql.sql.types.SqlBinaryOpExpr create(genrap.odl_sql.sql.types.SqlExpr expr1, genrap.odl_sql.sql.types.SqlExpr expr2, genrap.odl_sql.sql.types.SqlBinaryOp op)
{
    // Each of expr1, expr2 and op must be non-null, or SchemaException.ensure fails before
    // construction.
    int tempVar = 0;
    if (expr1 != null) tempVar = 1;
    schema.runtime.err.SchemaException.ensure(tempVar != 0);
    int tempVar2 = 0;
    if (expr2 != null) tempVar2 = 1;
    schema.runtime.err.SchemaException.ensure(tempVar2 != 0);
    int tempVar3 = 0;
    if (op != null) tempVar3 = 1;
    schema.runtime.err.SchemaException.ensure(tempVar3 != 0);
    return new genrap.odl_sql.sql.types.SqlBinaryOpExpr(expr1, expr2, op);
}

// methods to get constructed type members
public virtual genrap.odl_sql.sql.types.SqlExpr getExpr1() { return this.expr1; }
public virtual genrap.odl_sql.sql.types.SqlExpr getExpr2() { return this.expr2; }
public virtual genrap.odl_sql.sql.types.SqlBinaryOp getOp() { return this.op; }

// methods to update constructed type members
public virtual genrap.odl_sql.sql.types.SqlBinaryOpExpr setExpr1(genrap.odl_sql.sql.types.SqlExpr expr1)
{
    // Replaces expr1 and copies the other two fields by reference into a fresh instance, leaving
    // this one unchanged. The other set methods follow the same pattern.
    int tempVar = 0;
    if (expr1 != null) tempVar = 1;
    schema.runtime.err.SchemaException.ensure(tempVar != 0);
    return new genrap.odl_sql.sql.types.SqlBinaryOpExpr(expr1, this.expr2, this.op);
}
public virtual genrap.odl_sql.sql.types.SqlBinaryOpExpr setExpr2(genrap.odl_sql.sql.types.SqlExpr expr2)
{
    int tempVar = 0;
    if (expr2 != null) tempVar = 1;
    schema.runtime.err.SchemaException.ensure(tempVar != 0);
    return new genrap.odl_sql.sql.types.SqlBinaryOpExpr(this.expr1, expr2, this.op);
}
public virtual genrap.odl_sql.sql.types.SqlBinaryOpExpr setOp(genrap.odl_sql.sql.types.SqlBinaryOp op)
{
    int tempVar = 0;
    if (op != null) tempVar = 1;
    schema.runtime.err.SchemaException.ensure(tempVar != 0);
    return new genrap.odl_sql.sql.types.SqlBinaryOpExpr(this.expr1, this.expr2, op);
}

// standard methods: eq, Equals(Object), ToString, GetHashCode

public override bool Equals(Object obj)
{
    return (obj is genrap.odl_sql.sql.types.SqlBinaryOpExpr && eq((genrap.odl_sql.sql.types.SqlBinaryOpExpr)obj));
}

public virtual bool eq(genrap.odl_sql.sql.types.SqlBinaryOpExpr obj)
{
    if (obj == null) return false;
    // Same reference means equal without comparing fields.
    if (ReferenceEquals(this, obj)) return true;
    return (eqExpr1(this, obj) && eqExpr2(this, obj) && eqOp(this, obj));
}

private static bool eqExpr1(genrap.odl_sql.sql.types.SqlBinaryOpExpr o1, genrap.odl_sql.sql.types.SqlBinaryOpExpr o2)
{
    genrap.odl_sql.sql.types.SqlExpr val1 = o1.getExpr1();
    genrap.odl_sql.sql.types.SqlExpr val2 = o2.getExpr1();
    // Null-aware comparison: two nulls are equal, one null is unequal, and otherwise the field's
    // own eq decides. The other two helpers do the same for expr2 and op.
    return ((val1 == null) ? val2 == null : ((val2 != null && val1.eq(val2))));
} 

private static bool eqExpr2(genrap.odl_sql.sql.types.SqlBinaryOpExpr o1, genrap.odl_sql.sql.types.SqlBinaryOpExpr o2)
{
    genrap.odl_sql.sql.types.SqlExpr val1 = o1.getExpr2();
    genrap.odl_sql.sql.types.SqlExpr val2 = o2.getExpr2();
    return ((val1 == null) ? val2 == null : ((val2 != null && val1.eq(val2))));
} 

private static bool eqOp(genrap.odl_sql.sql.types.SqlBinaryOpExpr o1, genrap.odl_sql.sql.types.SqlBinaryOpExpr o2)
{
    genrap.odl_sql.sql.types.SqlBinaryOp val1 = o1.getOp();
    genrap.odl_sql.sql.types.SqlBinaryOp val2 = o2.getOp();
    return ((val1 == null) ? val2 == null : ((val2 != null && val1.eq(val2))));
} 

public override String ToString()
{
    // Produces {expr1=…, expr2=…, op=…}, with each part from the field's ToString, for example
    // op=arith(add).
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    sb.Append("expr1=");
    sb.Append(this.getExpr1());
    sb.Append(", ");
    sb.Append("expr2=");
    sb.Append(this.getExpr2());
    sb.Append(", ");
    sb.Append("op=");
    sb.Append(this.getOp());
    sb.Append("}");
    return sb.ToString();
}

public override int GetHashCode()
{
    // Lazily computed and cached; zero marks the value as not yet computed.
    if (hash == 0)
    {
// compute hashcode
        int tempVar = TYPE_HASH;
        // Each field gets its own offset before XOR, so swapping expr1 and expr2 usually changes
        // the hash. A computed 0 is stored as TYPE_HASH so the cache is not recomputed.
        tempVar ^= (this.expr1.GetHashCode() + (-1608330868));
        tempVar ^= (this.expr2.GetHashCode() + (-1608330867));
        tempVar ^= (this.op.GetHashCode() + (-1345880271));
        this.hash = (tempVar != 0) ? tempVar : TYPE_HASH;
    }
    return this.hash;
}

}
}
