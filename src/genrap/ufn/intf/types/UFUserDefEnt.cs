/*
 * Immutable record describing a user-defined entity: a name, an SPResultDef, an EntKind, an
 * SQLTableDriver and optional FunctionParams. create checks that the first four are non-null and
 * accepts null params. Each setter returns a fresh copy with one field replaced and repeats that
 * field's check, except setParams, which allows null. Equality compares the five fields in turn,
 * the name with Equals and the rest with their own eq, and GetHashCode mixes the same five fields
 * and caches the result.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.ufn.intf.types
{
public class UFUserDefEnt : schema.runtime.datatypes.ImmObject
{
private static readonly int TYPE_HASH = -3503166;

/// <summary>
/// Lazily cached hash, where 0 means not yet computed. Unlike the other fields it is not readonly,
/// because GetHashCode fills it on first use.
/// </summary>
private int hash;

private readonly System.String name;

private readonly genrap.odl.intf.types.erschema.SPResultDef ent;

private readonly genrap.ufn.intf.types.EntKind entKind;

private readonly genrap.odl.intf.types.erschema.SQLTableDriver driver;

private readonly genrap.odl.intf.types.erschema.FunctionParams @params;

/// <summary>
/// Performs no checks of its own; create and the setters do them before calling it.
/// </summary>
private UFUserDefEnt(System.String name, genrap.odl.intf.types.erschema.SPResultDef ent, genrap.ufn.intf.types.EntKind entKind, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.FunctionParams @params)
{
  hash = 0;
  this.name = name;
  this.ent = ent;
  this.entKind = entKind;
  this.driver = driver;
  this.@params = @params;
}

/// <summary>
/// The only public entry point; params is the sole field allowed to be null.
/// </summary>
public static genrap.ufn.intf.types.UFUserDefEnt create(System.String name, genrap.odl.intf.types.erschema.SPResultDef ent, genrap.ufn.intf.types.EntKind entKind, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.FunctionParams paramsOrNull)
{
  schema.runtime.err.SchemaException.ensure(name != null);
  schema.runtime.err.SchemaException.ensure(ent != null);
  schema.runtime.err.SchemaException.ensure(entKind != null);
  schema.runtime.err.SchemaException.ensure(driver != null);
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, paramsOrNull);
}

public virtual System.String getName()
{
  return name;
}

public virtual genrap.odl.intf.types.erschema.SPResultDef getEnt()
{
  return ent;
}

public virtual genrap.ufn.intf.types.EntKind getEntKind()
{
  return entKind;
}

public virtual genrap.odl.intf.types.erschema.SQLTableDriver getDriver()
{
  return driver;
}

/// <summary>
/// Returns null when the record was created or last set without parameters, which the "try" prefix
/// signals.
/// </summary>
public virtual genrap.odl.intf.types.erschema.FunctionParams tryGetParams()
{
  return @params;
}

/// <summary>
/// Like every setter, this returns a new instance with a fresh, uncomputed hash and leaves this one
/// unchanged.
/// </summary>
public virtual genrap.ufn.intf.types.UFUserDefEnt setName(System.String name)
{
  schema.runtime.err.SchemaException.ensure(name != null);
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, @params);
}

public virtual genrap.ufn.intf.types.UFUserDefEnt setEnt(genrap.odl.intf.types.erschema.SPResultDef ent)
{
  schema.runtime.err.SchemaException.ensure(ent != null);
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, @params);
}

public virtual genrap.ufn.intf.types.UFUserDefEnt setEntKind(genrap.ufn.intf.types.EntKind entKind)
{
  schema.runtime.err.SchemaException.ensure(entKind != null);
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, @params);
}

public virtual genrap.ufn.intf.types.UFUserDefEnt setDriver(genrap.odl.intf.types.erschema.SQLTableDriver driver)
{
  schema.runtime.err.SchemaException.ensure(driver != null);
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, @params);
}

/// <summary>
/// The only setter without a null check, which keeps params optional.
/// </summary>
public virtual genrap.ufn.intf.types.UFUserDefEnt setParams(genrap.odl.intf.types.erschema.FunctionParams paramsOrNull)
{
  return new genrap.ufn.intf.types.UFUserDefEnt(name, ent, entKind, driver, paramsOrNull);
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFUserDefEnt && eq((genrap.ufn.intf.types.UFUserDefEnt)obj);
}

public virtual bool eq(genrap.ufn.intf.types.UFUserDefEnt obj)
{
  if (obj == null)
    return false;
  if (this == obj)
    return true;
  // Short-circuits on the first differing field, checked in the order name, ent, entKind, driver,
  // params.
  return eqName(this, obj) && eqEnt(this, obj) && eqEntKind(this, obj) && eqDriver(this, obj) && eqParams(this, obj);
}

private static bool eqName(genrap.ufn.intf.types.UFUserDefEnt o1, genrap.ufn.intf.types.UFUserDefEnt o2)
{
  System.String val1 = o1.getName();
  System.String val2 = o2.getName();
  // The name is compared with string Equals, so the comparison is ordinal and case-sensitive.
  return val1 == null ? val2 == null : val2 != null && val1.Equals(val2);
}

private static bool eqEnt(genrap.ufn.intf.types.UFUserDefEnt o1, genrap.ufn.intf.types.UFUserDefEnt o2)
{
  genrap.odl.intf.types.erschema.SPResultDef val1 = o1.getEnt();
  genrap.odl.intf.types.erschema.SPResultDef val2 = o2.getEnt();
  return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
}

private static bool eqEntKind(genrap.ufn.intf.types.UFUserDefEnt o1, genrap.ufn.intf.types.UFUserDefEnt o2)
{
  genrap.ufn.intf.types.EntKind val1 = o1.getEntKind();
  genrap.ufn.intf.types.EntKind val2 = o2.getEntKind();
  return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
}

private static bool eqDriver(genrap.ufn.intf.types.UFUserDefEnt o1, genrap.ufn.intf.types.UFUserDefEnt o2)
{
  genrap.odl.intf.types.erschema.SQLTableDriver val1 = o1.getDriver();
  genrap.odl.intf.types.erschema.SQLTableDriver val2 = o2.getDriver();
  return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
}

private static bool eqParams(genrap.ufn.intf.types.UFUserDefEnt o1, genrap.ufn.intf.types.UFUserDefEnt o2)
{
  genrap.odl.intf.types.erschema.FunctionParams val1 = o1.tryGetParams();
  genrap.odl.intf.types.erschema.FunctionParams val2 = o2.tryGetParams();
  // Two records without params compare equal on this field; a record with params and one without
  // differ.
  return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
}

public override System.String ToString()
{
  java.lang.StringBuffer buf = new java.lang.StringBuffer();
  buf.append((System.String)"{");
  buf.append((System.String)"name=");
  buf.append((System.String)this.getName());
  buf.append((System.String)", ");
  buf.append((System.String)"ent=");
  buf.append((System.Object)this.getEnt());
  buf.append((System.String)", ");
  buf.append((System.String)"entKind=");
  buf.append((System.Object)this.getEntKind());
  buf.append((System.String)", ");
  buf.append((System.String)"driver=");
  buf.append((System.Object)this.getDriver());
  buf.append((System.String)", ");
  buf.append((System.String)"params=");
  buf.append((System.Object)this.tryGetParams());
  buf.append((System.String)"}");
  return buf.ToString();
}

public override int GetHashCode()
{
  if (hash == 0)
  {
    int h = TYPE_HASH;
    // A distinct constant is added to each field's hash before the XOR, so two fields with the
    // same hash do not cancel each other out.
    h ^= StringImpl.hashCode(name) + -605825061;
    h ^= ent.GetHashCode() + 1227375003;
    h ^= entKind.GetHashCode() + 298560463;
    h ^= driver.GetHashCode() + 1646977400;
    // A missing params contributes only the constant. As a result, a params whose hash is 0 gives
    // 0+1975075542, the same as having no params, and the two hash alike.
    h ^= @params != null ? @params.GetHashCode() + 1975075542 : 1975075542;
    // A computed 0 is replaced by TYPE_HASH so the cache test above still sees a filled value.
    hash = h != 0 ? h : TYPE_HASH;
  }

  return hash;
}
}
}
