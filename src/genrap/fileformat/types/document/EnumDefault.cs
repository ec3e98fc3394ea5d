/*
 * Represents an enum default as a tagged value with three variants: none (tag 0), a string value
 * (tag 1), and unknownVariant (tag 2). The none and unknownVariant variants are shared singletons,
 * while each string value gets a new instance. `Constr` and its `VariantBuilder` build one from a
 * variant name chosen exactly once, optionally with a string payload, and then `done` and
 * `dispose` produce the result. `VariantReader` reads back the same variant names and the payload,
 * so a read value can be fed to the builder to rebuild it.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
 using System;
 using schema.runtime.accessors;
 using schema.runtime.accessors.constructors;
 using schema.runtime.accessors.traversers;
 using schema.runtime.accessors.types;
 using schema.runtime.datatypes;
 using schema.runtime.types;
 using schema.runtime.err;
 using ocean.common;
 using com.ms.vjsharp.lang;

 public class EnumDefault : ImmObject
 {

public const System.String TYPE_NAME = "EnumDefault";

public static readonly Schema SCHEMA = new Schema(typeof(EnumDefault));
private const int TYPE_HASH = -693760544;
private int hash;
/// <summary>
/// Shared instances, so `createNone` and `createUnknownVariant` return the same object on every
/// call.
/// </summary>
private static readonly EnumDefault CONST_NONE = new EnumDefault(0);
private static readonly EnumDefault CONST_UNKNOWNVARIANT = new EnumDefault(2);
/// <summary>
/// Variant tag 0, 1 or 2. `value` holds the string only for tag 1 and is null otherwise.
/// </summary>
private readonly int variant;
private readonly System.Object value;
private EnumDefault(int variant)
{
  this.hash = 0;
  this.variant = variant;
  this.value = null;
}
/// <summary>
/// Rejects a null payload through `SchemaException.ensure`.
/// </summary>
private EnumDefault(int variant, System.Object value)
{
  this.hash = 0;
  SchemaException.ensure(value != null);
  this.variant = variant;
  this.value = value;
}

public static EnumDefault createNone()
{
  return CONST_NONE;
}

public static EnumDefault createValue(System.String value)
{
  return new EnumDefault(1, value);
}

public static EnumDefault createUnknownVariant()
{
  return CONST_UNKNOWNVARIANT;
}

public virtual bool isNone()
{
  return this.variant == 0;
}

public virtual bool isValue()
{
  return this.variant == 1;
}

/// <summary>
/// Valid only for the value variant, and throws otherwise.
/// </summary>
public virtual System.String asValue()
{
  SchemaException.ensure(this.isValue());
  return (System.String)this.value;
}

public virtual bool isUnknownVariant()
{
  return this.variant == 2;
}

/// <summary>
/// No code runs for any of the three known tags. The method throws only for a tag outside 0–2.
/// </summary>
public virtual void match()
{
if (this.isNone())
{
}
else if (this.isValue())
{
}
else if (this.isUnknownVariant())
{
}
else
{
throw ocean.common.Err.errM(this);
}
}

/// <summary>
/// For the value variant this calls `asValue`, which checks the tag again.
/// </summary>
public virtual void matchUnpack()
{
if (this.isNone())
{
}
else if (this.isValue())
{
this.asValue();
}
else if (this.isUnknownVariant())
{
}
else
{
throw ocean.common.Err.errM(this);
}
}

/// <summary>
/// For example, `createValue("x")` prints as `value(x)`.
/// </summary>
public override System.String ToString()
{
  if (this.isNone())
  {
    return "none";
  }
  if (this.isValue())
  {
    return new StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
  }
  if (this.isUnknownVariant())
  {
    return "unknownVariant";
  }
  throw SchemaException.err();
}

public virtual bool eq(EnumDefault obj)
{
  if (obj == null)
  {
    return false;
  }
  if (this == obj)
  {
    return true;
  }
  // Compares the tag and then the payload by `Equals`. Two `createValue` calls with equal strings
  // are therefore equal even though they are different objects.
  return (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
}

public override bool Equals(object obj)
{
  return obj is EnumDefault && this.eq((EnumDefault)obj);
}

public override int GetHashCode()
{
  if (this.hash == 0)
  {
    // Seeds the hash from the tag. Tag 0 gives 1601, tag 1 gives 1·(−78)+1601 = 1523, and tag 2
    // gives 2·(−77)+1601 = 1447. A payload's hash, or `TYPE_HASH` when there is none, is then
    // XORed in.
    int h = this.variant * (this.variant - 79) + 1601;
    if (this.value != null)
    {
      h ^= this.value is System.String ? StringImpl.hashCode((System.String)this.value) : ObjectImpl.hashCode(this.value);
    }
    else
    {
      h ^= TYPE_HASH;
    }
    // A result of 0 is replaced so the cached hash is never 0.
    this.hash = h != 0 ? h : TYPE_HASH;
  }
  return this.hash;
}

public virtual SchemaTraverser traverser()
{
  return new SchemaTraverser((VariantTraverser)new VariantReader(this));
}

[com.ms.vjsharp.cor.JavaFlags(0x0019)]
public static EnumDefault.Constr constructor()
{
  return new EnumDefault.Constr();
}

[com.ms.vjsharp.cor.JavaFlags(0x408005)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

[com.ms.vjsharp.cor.JavaFlags(0x0029)]
public class Constr
{

[com.ms.vjsharp.cor.JavaFlags(0x0002)]
public Constr()
{
  this.valueConstr = null;
  // −1 means no variant has been chosen yet. `resultOrNull` stays null until `done` builds the
  // result.
  this.chosen = -1;
  this.resultOrNull = null;
}

private SimpleConstr valueConstr;
private int chosen;
private EnumDefault resultOrNull;
public virtual UntypedConstr asUntyped()
{
  return new UntypedConstr((VariantConstr)new VariantBuilder(this));
}

/// <summary>
/// Valid only after `done` has produced a result.
/// </summary>
public virtual EnumDefault dispose()
{
  SchemaException.ensure(this.resultOrNull != null);
  return this.resultOrNull;
}

/// <summary>@com.ms.vjsharp.cor.InnerAttribute@com.ms.vjsharp.cor.JavaFlags(0x0020)</summary>
[com.ms.vjsharp.cor.InnerAttribute]
[com.ms.vjsharp.cor.JavaFlags(0x0020)]
public class VariantBuilder : VariantConstr
{
[com.ms.vjsharp.cor.JavaFlags(0x8002)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private /* synthetic */ Constr owner;
/// <summary>
/// Only "value" carries a payload. The method opens a simple builder for the string and rejects a
/// second choice of variant.
/// </summary>
public virtual UntypedConstr typedVariantConstr(System.String variantName)
{
  SchemaException.ensure(this.owner.chosen == -1);
  if (StringImpl.equals(variantName, "value"))
  {
    this.owner.chosen = 1;
    this.owner.valueConstr = SimpleConstr.create();
    return new UntypedConstr(this.owner.valueConstr);
  }
  throw SchemaException.err();
}

/// <summary>
/// Accepts only the payload-free names "none" and "unknownVariant". Like the typed path, it allows
/// just one choice.
/// </summary>
public virtual void untypedVariantConstr(System.String variantName)
{
  SchemaException.ensure(this.owner.chosen == -1);
  if (StringImpl.equals(variantName, "none"))
  {
    this.owner.chosen = 0;
  }
  else if (StringImpl.equals(variantName, "unknownVariant"))
  {
    this.owner.chosen = 2;
  }
  else
  {
    throw SchemaException.err();
  }
}

/// <summary>
/// A second call throws. If no variant was chosen, `chosen` is still −1 and reaches the throwing
/// default.
/// </summary>
public virtual void done()
{
  SchemaException.ensure(this.owner.resultOrNull == null);
switch (this.owner.chosen)
{
  case 0:
  {
  this.owner.resultOrNull = EnumDefault.createNone();
  break;
  }
  case 1:
  {
  // Disposes the payload builder and takes its string for the new value.
  this.owner.resultOrNull = EnumDefault.createValue(((System.String)this.owner.valueConstr.dispose().asString()));
  break;
  }
  case 2:
  {
  this.owner.resultOrNull = EnumDefault.createUnknownVariant();
  break;
  }
  default:
  {
  throw SchemaException.err();
  }
}
}

public VariantBuilder(/* synthetic */ Constr owner)
: base()
{
this.owner = owner;
if (owner == null) { ObjectImpl.getClass(owner); }
}
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[com.ms.vjsharp.cor.JavaFlags(0x408001)]
public override System.String ToString()
{
return ObjectImpl.jloToString(this);
}
}
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[com.ms.vjsharp.cor.JavaFlags(0x408001)]
public override System.String ToString()
{
return ObjectImpl.jloToString(this);
}
}

/// <summary>@com.ms.vjsharp.cor.InnerAttribute@com.ms.vjsharp.cor.JavaFlags(0x0020)</summary>
[com.ms.vjsharp.cor.InnerAttribute]
[com.ms.vjsharp.cor.JavaFlags(0x0020)]
public class VariantReader : VariantTraverser
{
[com.ms.vjsharp.cor.JavaFlags(0x8002)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private /* synthetic */ EnumDefault owner;
/// <summary>
/// Only the value variant has a payload, which is returned wrapped as a string value. The other two
/// variants give null.
/// </summary>
public virtual SchemaTraverser tryGetValue()
{
  if (this.owner.isNone())
  {
    return null;
  }
  if (this.owner.isValue())
  {
    return new SchemaTraverser(SimpleVal.createString(this.owner.asValue()));
  }
  if (this.owner.isUnknownVariant())
  {
    return null;
  }
  throw SchemaException.err();
}

public virtual System.String getVariantName()
{
  if (this.owner.isNone())
  {
    return "none";
  }
  if (this.owner.isValue())
  {
    return "value";
  }
  if (this.owner.isUnknownVariant())
  {
    return "unknownVariant";
  }
  throw SchemaException.err();
}

public VariantReader(/* synthetic */ EnumDefault owner)
: base()
{
this.owner = owner;
if (owner == null) { ObjectImpl.getClass(owner); }
}
[com.ms.vjsharp.cor.JavaFlags(0x408005)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[com.ms.vjsharp.cor.JavaFlags(0x408001)]
public override System.String ToString()
{
return ObjectImpl.jloToString(this);
}
}
}
}
