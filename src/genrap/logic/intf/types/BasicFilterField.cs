/*
 * Represents a tagged union of four filter field kinds: a value reference, an aggregation, a count
 * and an existence test. An int variant from 0 to 3 records the kind, and a single object field
 * holds the payload. Count and exist carry the same ForExprFilterExpr type, so only the variant
 * tells them apart. The is methods test the variant, and the as methods check it before casting
 * the payload. Equality needs the same variant and equal payloads, and the hash mixes both and
 * caches the result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using java.lang;
namespace genrap.logic.intf.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BasicFilterField : schema.runtime.datatypes.ImmObject
{
/// <summary>
/// Every factory passes its argument here, so this null check on value covers all four variants.
/// </summary>
private BasicFilterField(int variant, System.Object value)
{
this.hash = 0;
schema.runtime.err.SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}

public static BasicFilterField createRefExpr(genrap.logic.intf.types.ValueRefExpr value)
{
return new BasicFilterField(0, value);
}

public static BasicFilterField createAggregation(genrap.logic.intf.types.AggregationFilterExp value)
{
return new BasicFilterField(1, value);
}

public static BasicFilterField createCount(genrap.logic.intf.types.ForExprFilterExpr value)
{
return new BasicFilterField(2, value);
}

public static BasicFilterField createExist(genrap.logic.intf.types.ForExprFilterExpr value)
{
return new BasicFilterField(3, value);
}

/// <summary>
/// Builds the AggregationFilterExp from attr and fun and wraps it as variant 1.
/// </summary>
public static BasicFilterField mkAggregation(genrap.logic.intf.types.AggregationFilterArg attr, genrap.odl.intf.types.expr.AggrFunction fun)
{
return BasicFilterField.createAggregation(genrap.logic.intf.types.AggregationFilterExp.create(attr, fun));
}

public virtual bool isRefExpr()
{
return this.variant == 0 ? true : false;
}

public virtual genrap.logic.intf.types.ValueRefExpr asRefExpr()
{
schema.runtime.err.SchemaException.ensure(this.isRefExpr());
return (genrap.logic.intf.types.ValueRefExpr)this.value;
}

public virtual bool isAggregation()
{
return this.variant == 1 ? true : false;
}

public virtual genrap.logic.intf.types.AggregationFilterExp asAggregation()
{
schema.runtime.err.SchemaException.ensure(this.isAggregation());
return (genrap.logic.intf.types.AggregationFilterExp)this.value;
}

public virtual bool isCount()
{
return this.variant == 2 ? true : false;
}

/// <summary>
/// Calling this on an exist field fails the ensure check, even though the payload type would fit
/// the cast.
/// </summary>
public virtual genrap.logic.intf.types.ForExprFilterExpr asCount()
{
schema.runtime.err.SchemaException.ensure(this.isCount());
return (genrap.logic.intf.types.ForExprFilterExpr)this.value;
}

public virtual bool isExist()
{
return this.variant == 3 ? true : false;
}

public virtual genrap.logic.intf.types.ForExprFilterExpr asExist()
{
schema.runtime.err.SchemaException.ensure(this.isExist());
return (genrap.logic.intf.types.ForExprFilterExpr)this.value;
}

public virtual void match()
{
if (this.isRefExpr())
{
}
else if (this.isAggregation())
{
}
else if (this.isCount())
{
}
else if (this.isExist())
{
}
else
{
throw ocean.common.Err.errM(this);
}
}

/// <summary>
/// Unlike match, each branch also calls that variant's as method, so the variant check and the cast
/// run once for the matching kind.
/// </summary>
public virtual void matchUnpack()
{
if (this.isRefExpr())
{
this.asRefExpr();
}
else if (this.isAggregation())
{
this.asAggregation();
}
else if (this.isCount())
{
this.asCount();
}
else if (this.isExist())
{
this.asExist();
}
else
{
throw ocean.common.Err.errM(this);
}
}

public override string ToString()
{
if (this.isRefExpr())
{
return new StringBuffer().append((string)"refExpr(").append((object)this.asRefExpr()).append((string)")").ToString();
}
else if (this.isAggregation())
{
return new StringBuffer().append((string)"aggregation(").append((object)this.asAggregation()).append((string)")").ToString();
}
else if (this.isCount())
{
return new StringBuffer().append((string)"count(").append((object)this.asCount()).append((string)")").ToString();
}
else if (this.isExist())
{
return new StringBuffer().append((string)"exist(").append((object)this.asExist()).append((string)")").ToString();
}
else
{
throw schema.runtime.err.SchemaException.err();
}
}

public virtual bool eq(BasicFilterField obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
// The variants must match first, so a count and an exist with equal payloads are not equal. The
// payloads are then compared with their own Equals.
return (this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && (this.value.Equals(obj.value) ? true : false)));
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.BasicFilterField) && this.eq((genrap.logic.intf.types.BasicFilterField)obj);
}

public override int GetHashCode()
{
if (this.hash == 0)
{
// Seeds h from the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373. Different
// kinds with the same payload therefore start from different values.
int h = this.variant * (this.variant - 79) + 1601;
if (this.value != null)
{
System.Object tmp = this.value;
// Strings are hashed with StringImpl.hashCode and all other payloads with ObjectImpl.hashCode.
h ^= ((tmp is string) ? StringImpl.hashCode((string)tmp) : ObjectImpl.hashCode(tmp));
}
else
{
h ^= TYPE_HASH;
}
// 0 means the cache is empty, so a computed 0 is stored as TYPE_HASH instead.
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
private const int TYPE_HASH = -1530290316;
private int hash;
private readonly int variant;
private readonly System.Object value;
}
}
