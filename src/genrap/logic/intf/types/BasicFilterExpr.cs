/*
 * Stores one filter field together with its operator as an immutable value. create and both
 * setters reject null before calling the private constructor, so every instance has both parts
 * set. Each setter returns a new instance and leaves the current one unchanged. Equals does a type
 * test and then calls eq, while GetHashCode computes its value once and keeps it in the hash
 * field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using java.lang;
namespace genrap.logic.intf.types
{
/// <summary>
/// A filter field paired with an operator; both are required.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BasicFilterExpr : schema.runtime.datatypes.ImmObject
{
/// <summary>
/// Private, so only create and the setters reach it, and each of them has already checked for null.
/// Setting hash to 0 marks the hash as not yet computed.
/// </summary>
private BasicFilterExpr(genrap.logic.intf.types.BasicFilterField expr, genrap.logic.intf.types.FilterExprOp @operator)
{
this.hash = 0;
this.expr = expr;
this.@operator = @operator;
}

/// <summary>
/// Both parts must be non-null. Equality and hashing delegate to each part's own eq and
/// GetHashCode.
/// </summary>
public static BasicFilterExpr create(genrap.logic.intf.types.BasicFilterField expr, genrap.logic.intf.types.FilterExprOp @operator)
{
schema.runtime.err.SchemaException.ensure(expr != null);
schema.runtime.err.SchemaException.ensure(@operator != null);
return new genrap.logic.intf.types.BasicFilterExpr(expr, @operator);
}

public virtual genrap.logic.intf.types.BasicFilterField getExpr()
{
return this.expr;
}

public virtual genrap.logic.intf.types.FilterExprOp getOperator()
{
return this.@operator;
}

/// <summary>
/// The caller must use the returned instance; this one keeps its old expr.
/// </summary>
public virtual BasicFilterExpr setExpr(genrap.logic.intf.types.BasicFilterField expr)
{
schema.runtime.err.SchemaException.ensure(expr != null);
return new genrap.logic.intf.types.BasicFilterExpr(expr, this.@operator);
}

public virtual BasicFilterExpr setOperator(genrap.logic.intf.types.FilterExprOp @operator)
{
schema.runtime.err.SchemaException.ensure(@operator != null);
return new genrap.logic.intf.types.BasicFilterExpr(this.expr, @operator);
}

/// <summary>
/// The is test fails for null and for other types, so eq always receives a non-null argument of the
/// right type here.
/// </summary>
public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.BasicFilterExpr) && this.eq((genrap.logic.intf.types.BasicFilterExpr)obj);
}

public virtual bool eq(BasicFilterExpr obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
// The operator is checked only when the expressions already match.
return eqExpr(this, obj) && eqOperator(this, obj);
}

private static bool eqExpr(BasicFilterExpr o1, BasicFilterExpr o2)
{
// Both parts are never null, so in practice only the last branch runs.
return (o1.getExpr() == null) ? (o2.getExpr() == null) : ((o2.getExpr() != null) && (o1.getExpr().eq(o2.getExpr()) ? true : false));
}

private static bool eqOperator(BasicFilterExpr o1, BasicFilterExpr o2)
{
return (o1.getOperator() == null) ? (o2.getOperator() == null) : ((o2.getOperator() != null) && (o1.getOperator().eq(o2.getOperator()) ? true : false));
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"{");
@__ret.append((string)"expr=");
@__ret.append((object)this.getExpr());
@__ret.append((string)", ");
@__ret.append((string)"operator=");
@__ret.append((object)this.getOperator());
@__ret.append((string)"}");
return @__ret.ToString();
}

/// <summary>
/// Lazily cached. Separate salts for expr and operator keep swapped-looking combinations from
/// hashing alike.
/// </summary>
public override int GetHashCode()
{
if (this.hash == 0)
{
int h = TYPE_HASH;
// No null checks are needed here because instances cannot hold a null expr or operator.
h ^= this.expr.GetHashCode() + -606070971;
h ^= this.@operator.GetHashCode() + -1999938060;
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
private const int TYPE_HASH = -1157757893;
/// <summary>
/// This is the only mutable field. It stays 0 until GetHashCode runs for the first time.
/// </summary>
private int hash;
private readonly genrap.logic.intf.types.BasicFilterField expr;
private readonly genrap.logic.intf.types.FilterExprOp @operator;
}
}
