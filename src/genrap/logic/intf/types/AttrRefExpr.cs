/*
 * Holds an immutable value made of an optional id and three required parts: an AttrExpr, an
 * EntityRef and a DataType. New instances come only from create or from the set methods, and each
 * of these builds a new object instead of changing the current one. Equality compares all four
 * fields through the eq helpers. GetHashCode mixes the same four fields once and caches the result
 * in hash, the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using java.lang;
namespace genrap.logic.intf.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AttrRefExpr : schema.runtime.datatypes.ImmObject
{
/// <summary>
/// Private, so create and the set methods are the only callers. It runs no checks of its own and
/// leaves hash at 0 so that the hash is computed on first use.
/// </summary>
private AttrRefExpr(string
 id, genrap.logic.intf.types.AttrExpr attrExpr, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.datatypes.DataType type)
{
this.hash = 0;
this.id = id;
this.attrExpr = attrExpr;
this.entity = entity;
this.type = type;
}

/// <summary>
/// The id may be null, while attrExpr, entity and type are checked with SchemaException.ensure.
/// GetHashCode calls GetHashCode on those three without a null test, so it depends on these checks.
/// </summary>
public static AttrRefExpr create(string idOrNull, genrap.logic.intf.types.AttrExpr attrExpr, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.datatypes.DataType type)
{
schema.runtime.err.SchemaException.ensure(attrExpr != null);
schema.runtime.err.SchemaException.ensure(entity != null);
schema.runtime.err.SchemaException.ensure(type != null);
return new genrap.logic.intf.types.AttrRefExpr(idOrNull, attrExpr, entity, type);
}

public virtual string tryGetId()
{
return this.id;
}

public virtual genrap.logic.intf.types.AttrExpr getAttrExpr()
{
return this.attrExpr;
}

public virtual genrap.odl.intf.types.expr.EntityRef getEntity()
{
return this.entity;
}

public virtual genrap.odl.intf.types.datatypes.DataType getType()
{
return this.type;
}

/// <summary>
/// Unlike the other setters this one has no check, because a null id is allowed. The other three
/// fields are carried over by reference.
/// </summary>
public virtual AttrRefExpr setId(string idOrNull)
{
return new genrap.logic.intf.types.AttrRefExpr(idOrNull, this.attrExpr, this.entity, this.type);
}

public virtual AttrRefExpr setAttrExpr(genrap.logic.intf.types.AttrExpr attrExpr)
{
schema.runtime.err.SchemaException.ensure(attrExpr != null);
return new genrap.logic.intf.types.AttrRefExpr(this.id, attrExpr, this.entity, this.type);
}

public virtual AttrRefExpr setEntity(genrap.odl.intf.types.expr.EntityRef entity)
{
schema.runtime.err.SchemaException.ensure(entity != null);
return new genrap.logic.intf.types.AttrRefExpr(this.id, this.attrExpr, entity, this.type);
}

public virtual AttrRefExpr setType(genrap.odl.intf.types.datatypes.DataType type)
{
schema.runtime.err.SchemaException.ensure(type != null);
return new genrap.logic.intf.types.AttrRefExpr(this.id, this.attrExpr, this.entity, type);
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.AttrRefExpr) && this.eq((genrap.logic.intf.types.AttrRefExpr)obj);
}

/// <summary>
/// Reference identity returns true at once. Otherwise all four fields must match, and a null id
/// equals only another null id.
/// </summary>
public virtual bool eq(AttrRefExpr obj)
{
if (obj == null)
{
return false;
}
if (((object)this) == ((object)obj))
{
return true;
}
return eqId(this, obj) && eqAttrExpr(this, obj) && eqEntity(this, obj) && eqType(this, obj);
}

private static bool eqId(AttrRefExpr o1, AttrRefExpr o2)
{
return (o1.tryGetId() == null) ? (o2.tryGetId() == null) : ((o2.tryGetId() != null) && (StringImpl.equals(o1.tryGetId(), (object)o2.tryGetId()) ? true : false));
}

private static bool eqAttrExpr(AttrRefExpr o1, AttrRefExpr o2)
{
return (o1.getAttrExpr() == null) ? (o2.getAttrExpr() == null) : ((o2.getAttrExpr() != null) && (o1.getAttrExpr().eq(o2.getAttrExpr()) ? true : false));
}

private static bool eqEntity(AttrRefExpr o1, AttrRefExpr o2)
{
return (o1.getEntity() == null) ? (o2.getEntity() == null) : ((o2.getEntity() != null) && (o1.getEntity().eq(o2.getEntity()) ? true : false));
}

private static bool eqType(AttrRefExpr o1, AttrRefExpr o2)
{
return (o1.getType() == null) ? (o2.getType() == null) : ((o2.getType() != null) && (o1.getType().eq(o2.getType()) ? true : false));
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"{");
@__ret.append((string)"id=");
@__ret.append(this.tryGetId());
@__ret.append((string)", ");
@__ret.append((string)"attrExpr=");
@__ret.append((object)this.getAttrExpr());
@__ret.append((string)", ");
@__ret.append((string)"entity=");
@__ret.append((object)this.getEntity());
@__ret.append((string)", ");
@__ret.append((string)"type=");
@__ret.append((object)this.getType());
@__ret.append((string)"}");
return @__ret.ToString();
}

/// <summary>
/// A hash of 0 means the cache is empty. If the mixed value h comes out as 0, TYPE_HASH is stored
/// instead, so the work is not repeated on every call. Each field hash gets its own constant before
/// the XOR, so equal hashes in two fields are less likely to cancel each other.
/// </summary>
public override int GetHashCode()
{
if (this.hash == 0)
{
int h = TYPE_HASH;
// A null id adds only its offset constant to the mix.
h ^= (this.id == null ? 0 : StringImpl.hashCode(this.id)) + -1345880469;
h ^= this.attrExpr.GetHashCode() + -945824554;
h ^= this.entity.GetHashCode() + 1672228147;
h ^= this.type.GetHashCode() + -605623158;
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
private const int TYPE_HASH = -1804080681;
private int hash;
private readonly string id;
private readonly genrap.logic.intf.types.AttrExpr attrExpr;
private readonly genrap.odl.intf.types.expr.EntityRef entity;
private readonly genrap.odl.intf.types.datatypes.DataType type;
}
}
