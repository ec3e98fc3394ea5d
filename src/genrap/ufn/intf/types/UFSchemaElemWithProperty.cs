/*
 * Holds exactly one of two alternatives as a tagged union: an EntityRef under variant 0 or a
 * FunctionRef under variant 1. Only createEntity and createFun call the private constructor, and
 * it requires the stored value to be non-null. isEntity and isFun read the tag, and asEntity and
 * asFun check that tag before casting, so calling the wrong accessor trips the check rather than
 * miscasting. Equality compares both tag and value, and the hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.ufn.intf.types
{
public class UFSchemaElemWithProperty : schema.runtime.datatypes.ImmObject
{
private static readonly int TYPE_HASH = -1222776420;

/// <summary>
/// Lazily cached hash code, where 0 means not yet computed; GetHashCode fills it on first use.
/// </summary>
private int hash;

/// <summary>
/// Tag value: 0 for an entity reference, 1 for a function reference; only the two factory methods
/// set it.
/// </summary>
private readonly int variant;

private readonly System.Object value;

private UFSchemaElemWithProperty(int variant, System.Object value)
{
  hash = 0;
  schema.runtime.err.SchemaException.ensure(value != null);
  this.variant = variant;
  this.value = value;
}

public static genrap.ufn.intf.types.UFSchemaElemWithProperty createEntity(genrap.odl.intf.types.expr.EntityRef value)
{
  return new genrap.ufn.intf.types.UFSchemaElemWithProperty(0, (System.Object)value);
}

public static genrap.ufn.intf.types.UFSchemaElemWithProperty createFun(genrap.odl.intf.types.expr.FunctionRef value)
{
  return new genrap.ufn.intf.types.UFSchemaElemWithProperty(1, (System.Object)value);
}

public virtual bool isEntity()
{
  return variant == 0;
}

public virtual genrap.odl.intf.types.expr.EntityRef asEntity()
{
  schema.runtime.err.SchemaException.ensure(isEntity());
  return (genrap.odl.intf.types.expr.EntityRef)value;
}

public virtual bool isFun()
{
  return variant == 1;
}

public virtual genrap.odl.intf.types.expr.FunctionRef asFun()
{
  schema.runtime.err.SchemaException.ensure(isFun());
  return (genrap.odl.intf.types.expr.FunctionRef)value;
}

public virtual void match()
{
  if (isEntity())
  {
  }
  else if (isFun())
  {
  }
  else
  {
    throw ocean.common.Err.errM((System.Object)this);
  }
}

public virtual void matchUnpack()
{
  if (isEntity())
  {
    this.asEntity();
  }
  else if (isFun())
  {
    this.asFun();
  }
  else
  {
    throw ocean.common.Err.errM((System.Object)this);
  }
}

public override System.String ToString()
{
  // Renders as entity(...) or fun(...) around the wrapped value's own string form.
  if (isEntity())
  {
    return new java.lang.StringBuffer().append((System.String)"entity(").append((System.Object)asEntity()).append((System.String)")").ToString();
  }
  else if (isFun())
  {
    return new java.lang.StringBuffer().append((System.String)"fun(").append((System.Object)asFun()).append((System.String)")").ToString();
  }
  else
  {
    throw schema.runtime.err.SchemaException.err();
  }
}

public virtual bool eq(genrap.ufn.intf.types.UFSchemaElemWithProperty obj)
{
  if (obj == null)
    return false;
  if (this == obj)
    return true;
  // Equal only when both the tag and the wrapped value match, so an entity and a function wrapping
  // equal objects are different.
  return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFSchemaElemWithProperty && eq((genrap.ufn.intf.types.UFSchemaElemWithProperty)obj);
}

public override int GetHashCode()
{
  if (hash == 0)
  {
    // The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
    // 1*(1-79)+1601 = 1523, so equal values under different tags start from different seeds.
    int h = variant * (variant - 79) + 1601;
    if (value != null)
    {
      h ^= value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value);
    }
    else
    {
      h ^= TYPE_HASH;
    }

    // A computed 0 would look like "not cached" and be recomputed on every call, so TYPE_HASH is
    // stored instead.
    hash = h != 0 ? h : TYPE_HASH;
  }

  return hash;
}
}
}
