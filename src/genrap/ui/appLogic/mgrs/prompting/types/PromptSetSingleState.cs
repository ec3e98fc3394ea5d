/*
 * Keeps an immutable triple of a DataType, a PromptSetDefaultValState and a PromptSetFromList.
 * Instances come only from create, which rejects null parts. Each set method returns a new
 * instance that differs in one field and starts with a fresh zero hash. Equality compares the
 * three parts in order, and the hash is computed on first use and then cached.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
using System;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetSingleState : ImmObject
{
private const int TYPE_HASH = -1075473909;
/// <summary>
/// Cached hash, where zero means not yet computed; it is not readonly because GetHashCode fills it
/// in later.
/// </summary>
private int hash;
private readonly DataType type;
private readonly PromptSetDefaultValState defaultValue;
private readonly PromptSetFromList fromList;

private PromptSetSingleState(DataType type, PromptSetDefaultValState defaultValue, PromptSetFromList fromList)
{ 
this.hash = 0;
this.type = type;
this.defaultValue = defaultValue;
this.fromList = fromList;
}

/// <summary>
/// The only public way to build an instance. The three ensure calls keep every field non-null,
/// which GetHashCode relies on when it calls GetHashCode on each field.
/// </summary>
public static PromptSetSingleState create(DataType type, PromptSetDefaultValState defaultValue, PromptSetFromList fromList)
{
SchemaException.ensure(type != null);
SchemaException.ensure(defaultValue != null);
SchemaException.ensure(fromList != null);
return new PromptSetSingleState(type, defaultValue, fromList);
}

public virtual  DataType getType()
{return this.type;}

public virtual  PromptSetDefaultValState getDefaultValue()
{return this.defaultValue;}

public virtual  PromptSetFromList getFromList()
{return this.fromList;}

public virtual  PromptSetSingleState setType(DataType type)
{
SchemaException.ensure(type != null);
return new PromptSetSingleState(type, this.defaultValue, this.fromList);
}

public virtual  PromptSetSingleState setDefaultValue(PromptSetDefaultValState defaultValue)
{
SchemaException.ensure(defaultValue != null);
return new PromptSetSingleState(this.type, defaultValue, this.fromList);
}

public virtual  PromptSetSingleState setFromList(PromptSetFromList fromList)
{
SchemaException.ensure(fromList != null);
return new PromptSetSingleState(this.type, this.defaultValue, fromList);
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetSingleState && this.eq((PromptSetSingleState)obj);
}

/// <summary>
/// Null gives false and the same reference gives true before any field is compared. The field
/// checks then run in order and stop at the first mismatch.
/// </summary>
public virtual  bool eq(PromptSetSingleState obj)
{ 
if (obj == null)
{
return false;
}
if (this == obj)
{
return true;
}
return eqType(this, obj) && eqDefaultValue(this, obj) && eqFromList(this, obj);
}

private static  bool eqType(PromptSetSingleState o1, PromptSetSingleState o2)
{
DataType v1 = o1.getType();
DataType v2 = o2.getType();
// Two nulls count as equal and a single null as unequal; otherwise the field's own eq decides.
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqDefaultValue(PromptSetSingleState o1, PromptSetSingleState o2)
{
PromptSetDefaultValState v1 = o1.getDefaultValue();
PromptSetDefaultValState v2 = o2.getDefaultValue();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqFromList(PromptSetSingleState o1, PromptSetSingleState o2)
{
PromptSetFromList v1 = o1.getFromList();
PromptSetFromList v2 = o2.getFromList();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

/// <summary>
/// Produces text such as {type=..., defaultValue=..., fromList=...} from each part's ToString.
/// </summary>
public override  String ToString()
{
StringBuffer sb = new StringBuffer();
sb.append("{");
sb.append("type=");
sb.append(this.getType());
sb.append(", ");
sb.append("defaultValue=");
sb.append(this.getDefaultValue());
sb.append(", ");
sb.append("fromList=");
sb.append(this.getFromList());
sb.append("}");
return sb.ToString();
}

public override  int GetHashCode()
{ 
if (this.hash == 0)

{
int h = TYPE_HASH;
h ^= this.type.GetHashCode() + -605623158;
h ^= this.defaultValue.GetHashCode() + 907843840;
h ^= this.fromList.GetHashCode() + 1550683320;
// A result of exactly zero is replaced by TYPE_HASH, so the cache never holds the not-yet-computed
// marker and later calls skip the recomputation.
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual  Object MemberwiseClone()
{ 
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}
}
