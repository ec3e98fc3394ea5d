/*
 * Holds an immutable prompt setting made of a required entity reference and two optional value
 * expressions, and lets generic schema code build and read it. Instances come only from `create`
 * and the `set…` methods. Each of these either checks that the type is not null or copies it from
 * an existing instance, so `type` is never null. `Constr` builds an instance field by field
 * through `FieldConstr`, in the fixed order type, display value filter, display expression, then
 * `done`, then `dispose`. `FieldTraverser` exposes the same three fields by index 0–2 for reading.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
 using System;
 using schema.runtime.accessors;
 using schema.runtime.accessors.constructors;
 using schema.runtime.accessors.traversers;
 using schema.runtime.datatypes;
 using schema.runtime.types;
 using schema.runtime.err;
 using com.ms.vjsharp.lang;

 using genrap.fileformat.types.expr;

 public class EntityParamPrompt : ImmObject
 {

public const System.String TYPE_NAME = "EntityParamPrompt";

public static readonly Schema SCHEMA = new Schema(typeof(EntityParamPrompt));
private const int TYPE_HASH = 1263323214;
/// <summary>
/// Cached hash code, where 0 means "not computed yet". `GetHashCode` never stores 0, so the cache
/// is filled at most once.
/// </summary>
private int hash;
private readonly EntityRef type;
private readonly ValueExpr displayValueFilter;
private readonly ValueExpr displayExpr;
private EntityParamPrompt(EntityRef type, ValueExpr displayValueFilter, ValueExpr displayExpr)
{
  this.hash = 0;
  this.type = type;
  this.displayValueFilter = displayValueFilter;
  this.displayExpr = displayExpr;
}

/// <summary>
/// Only `type` is required. Either optional expression may be null, and the getters then return
/// null.
/// </summary>
public static EntityParamPrompt create(EntityRef type, ValueExpr displayValueFilterOrNull, ValueExpr displayExprOrNull)
{
  SchemaException.ensure(type != null);
  return new EntityParamPrompt(type, displayValueFilterOrNull, displayExprOrNull);
}

public virtual EntityRef getType()
{
  return this.type;
}

public virtual ValueExpr tryGetDisplayValueFilter()
{
  return this.displayValueFilter;
}

public virtual ValueExpr tryGetDisplayExpr()
{
  return this.displayExpr;
}

/// <summary>
/// Each setter returns a new instance with one field replaced and leaves this one unchanged.
/// `setType` repeats the non-null check that `create` makes.
/// </summary>
public virtual EntityParamPrompt setType(EntityRef type)
{
  SchemaException.ensure(type != null);
  return new EntityParamPrompt(type, this.displayValueFilter, this.displayExpr);
}

public virtual EntityParamPrompt setDisplayValueFilter(ValueExpr displayValueFilterOrNull)
{
  return new EntityParamPrompt(this.type, displayValueFilterOrNull, this.displayExpr);
}

public virtual EntityParamPrompt setDisplayExpr(ValueExpr displayExprOrNull)
{
  return new EntityParamPrompt(this.type, this.displayValueFilter, displayExprOrNull);
}

public override bool Equals(object obj)
{
  return obj is EntityParamPrompt && this.eq((EntityParamPrompt)obj);
}

/// <summary>
/// A null argument gives false and the same reference gives true at once. Otherwise all three
/// fields must match by their own `eq`.
/// </summary>
public virtual bool eq(EntityParamPrompt obj)
{
  if (obj == null)
  {
    return false;
  }
  if (this == obj)
  {
    return true;
  }
  return eqType(this, obj) && eqDisplayValueFilter(this, obj) && eqDisplayExpr(this, obj);
}

private static bool eqType(EntityParamPrompt o1, EntityParamPrompt o2)
{
  EntityRef v1 = o1.getType();
  EntityRef v2 = o2.getType();
  // Two null values count as equal and one null value as unequal. The same shape is used for the
  // two optional fields below.
  return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static bool eqDisplayValueFilter(EntityParamPrompt o1, EntityParamPrompt o2)
{
  ValueExpr v1 = o1.tryGetDisplayValueFilter();
  ValueExpr v2 = o2.tryGetDisplayValueFilter();
  return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static bool eqDisplayExpr(EntityParamPrompt o1, EntityParamPrompt o2)
{
  ValueExpr v1 = o1.tryGetDisplayExpr();
  ValueExpr v2 = o2.tryGetDisplayExpr();
  return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

public override System.String ToString()
{
  StringBuffer b = new StringBuffer();
  b.append("{");
  b.append("type=");
  b.append((object)this.getType());
  b.append(", ");
  b.append("displayValueFilter=");
  b.append((object)this.tryGetDisplayValueFilter());
  b.append(", ");
  b.append("displayExpr=");
  b.append((object)this.tryGetDisplayExpr());
  b.append("}");
  return b.ToString();
}

/// <summary>
/// Computes the hash lazily and caches it. Each field's hash plus its own constant is XORed into
/// `TYPE_HASH`. An absent optional field contributes just its constant, so a missing field and a
/// present one usually hash differently. `type` needs no null check because it is never null.
/// </summary>
public override int GetHashCode()
{
  if (this.hash == 0)
  {
    int h = TYPE_HASH;
    h ^= this.type.GetHashCode() + -605623158;
    h ^= this.displayValueFilter != null ? this.displayValueFilter.GetHashCode() + 954819447 : 954819447;
    h ^= this.displayExpr != null ? this.displayExpr.GetHashCode() + 1210261127 : 1210261127;
    // A combined result of 0 is replaced by `TYPE_HASH`, so the stored value is never 0 and the
    // cache check above stays valid.
    this.hash = h != 0 ? h : TYPE_HASH;
  }
  return this.hash;
}

public virtual SchemaTraverser traverser()
{
  return new SchemaTraverser((StructTraverser)new FieldTraverser(this));
}

[com.ms.vjsharp.cor.JavaFlags(0x0019)]
public static EntityParamPrompt.Constr constructor()
{
  return new EntityParamPrompt.Constr();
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
  // `next` is the index of the next field to be opened or skipped. `isDone` is set once by
  // `FieldConstr.done`.
  this.next = 0;
  this.isDone = false;
  this.typeConstrOrNull = null;
  this.displayValueFilterConstrOrNull = null;
  this.displayExprConstrOrNull = null;
}

private int next;
private bool isDone;
/// <summary>
/// Each `…ConstrOrNull` holds the nested builder for the field currently open. The matching `…Val`
/// receives its finished value when that builder is disposed.
/// </summary>
private EntityRef.Constr typeConstrOrNull;
private ValueExpr.Constr displayValueFilterConstrOrNull;
private ValueExpr.Constr displayExprConstrOrNull;
private EntityRef typeVal;
private ValueExpr displayValueFilterVal;
private ValueExpr displayExprVal;
public virtual UntypedConstr asUntyped()
{
  return new UntypedConstr((StructConstr)new FieldConstr(this));
}

/// <summary>
/// Valid only after `done`. `create` checks again that a type was built.
/// </summary>
public virtual EntityParamPrompt dispose()
{
  SchemaException.ensure(this.isDone);
  return EntityParamPrompt.create(this.typeVal, this.displayValueFilterVal, this.displayExprVal);
}

/// <summary>@com.ms.vjsharp.cor.InnerAttribute@com.ms.vjsharp.cor.JavaFlags(0x0020)</summary>
[com.ms.vjsharp.cor.InnerAttribute]
[com.ms.vjsharp.cor.JavaFlags(0x0020)]
public class FieldConstr : StructConstr
{
[com.ms.vjsharp.cor.JavaFlags(0x8002)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private /* synthetic */ Constr owner;

/// <summary>
/// Finishes the field at index `next - 1` before moving on. For example, after the type builder was
/// opened `next` is 1, so case 0 disposes it into `typeVal`. The type field has no null-builder
/// case because it cannot be skipped. For fields 1 and 2, a null builder means the field was
/// skipped and its value stays null.
/// </summary>
private void disposePrevious()
{
  switch (this.owner.next - 1)
  {
    case -1:
    {
      break;
    }
    case 0:
    {
      SchemaException.ensure(this.owner.typeConstrOrNull != null);
      this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
      this.owner.typeConstrOrNull = null;
      break;
    }
    case 1:
    {
      if (this.owner.displayValueFilterConstrOrNull != null)
      {
        this.owner.displayValueFilterVal = this.owner.displayValueFilterConstrOrNull.dispose();
        this.owner.displayValueFilterConstrOrNull = null;
      }
      break;
    }
    case 2:
    {
      if (this.owner.displayExprConstrOrNull != null)
      {
        this.owner.displayExprVal = this.owner.displayExprConstrOrNull.dispose();
        this.owner.displayExprConstrOrNull = null;
      }
      break;
    }
    default:
    {
      throw SchemaException.err();
    }
  }
}

/// <summary>
/// Finishes the previous field, then opens a nested builder for field index `next` and advances
/// `next`. A call after all three fields throws.
/// </summary>
public virtual UntypedConstr nextFieldConstr()
{
  this.disposePrevious();
  switch (this.owner.next++)
  {
    case 0:
    {
      return (this.owner.typeConstrOrNull = EntityRef.constructor()).asUntyped();
    }
    case 1:
    {
      return (this.owner.displayValueFilterConstrOrNull = ValueExpr.constructor()).asUntyped();
    }
    case 2:
    {
      return (this.owner.displayExprConstrOrNull = ValueExpr.constructor()).asUntyped();
    }
    default:
    {
      throw SchemaException.err();
    }
  }
}

/// <summary>
/// Only the optional fields at indices 1 and 2 may be skipped. Any other index, including the
/// required type at 0, throws.
/// </summary>
public virtual void skipNextOptField()
{
  this.disposePrevious();
  switch (this.owner.next++)
  {
    case 1:
    {
      this.owner.displayValueFilterVal = null;
      break;
    }
    case 2:
    {
      this.owner.displayExprVal = null;
      break;
    }
    default:
    {
      throw SchemaException.err();
    }
  }
}

/// <summary>
/// No field has a default value, so this always throws.
/// </summary>
public virtual void skipNextDefField()
{
  throw SchemaException.err();
}

/// <summary>
/// Requires that all three fields were opened or skipped (`next == 3`) and that `done` was not
/// already called. The final `disposePrevious` finishes field 2.
/// </summary>
public virtual void done()
{
SchemaException.ensure(!this.owner.isDone);
SchemaException.ensure(this.owner.next == 3);
this.disposePrevious();
this.owner.isDone = true;
}

public FieldConstr(/* synthetic */ Constr owner)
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
public class FieldTraverser : StructTraverser
{
[com.ms.vjsharp.cor.JavaFlags(0x8002)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private /* synthetic */ EntityParamPrompt owner;
/// <summary>
/// Index 0 always yields the type's traverser. Indices 1 and 2 yield null when the expression is
/// absent, and any other index throws.
/// </summary>
public virtual SchemaTraverser tryGetField(int fieldIndex)
{
  switch (fieldIndex)
  {
    case 0:
    {
      return this.owner.getType().traverser();
    }
    case 1:
    {
      return this.owner.tryGetDisplayValueFilter() == null ? null : this.owner.tryGetDisplayValueFilter().traverser();
    }
    case 2:
    {
      return this.owner.tryGetDisplayExpr() == null ? null : this.owner.tryGetDisplayExpr().traverser();
    }
  }
  throw SchemaException.err();
}

/// <summary>
/// No field has a default, so every index reports false.
/// </summary>
public virtual bool isDefault(int fieldIndex)
{
  return false;
}

public FieldTraverser(/* synthetic */ EntityParamPrompt owner)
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
