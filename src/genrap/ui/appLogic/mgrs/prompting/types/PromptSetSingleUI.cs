/*
 * Keeps an immutable pair of a PromptSetDefaultValState and a PromptSetFromListUI. Instances come
 * only from the null-checking create, and each set method returns a new instance with one part
 * swapped. eq compares the two parts, and GetHashCode computes a value on first use and caches it
 * in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetSingleUI : ImmObject
{
private const int TYPE_HASH = -1751989446;
/// <summary>
/// Zero means not yet computed; a new instance, including one made by a set method, starts at zero.
/// </summary>
private int hash;
private readonly PromptSetDefaultValState defaultValue;
private readonly PromptSetFromListUI fromList;

private PromptSetSingleUI(PromptSetDefaultValState defaultValue, PromptSetFromListUI fromList)
{ 
this.hash = 0;
this.defaultValue = defaultValue;
this.fromList = fromList;
}

/// <summary>
/// Both ensure calls must pass, which keeps the fields non-null for GetHashCode.
/// </summary>
public static PromptSetSingleUI create(PromptSetDefaultValState defaultValue, PromptSetFromListUI fromList)
{
SchemaException.ensure(defaultValue != null);
SchemaException.ensure(fromList != null);
return new PromptSetSingleUI(defaultValue, fromList);
}

public virtual  PromptSetDefaultValState getDefaultValue()
{return this.defaultValue;}

public virtual  PromptSetFromListUI getFromList()
{return this.fromList;}

public virtual  PromptSetSingleUI setDefaultValue(PromptSetDefaultValState defaultValue)
{
SchemaException.ensure(defaultValue != null);
return new PromptSetSingleUI(defaultValue, this.fromList);
}

public virtual  PromptSetSingleUI setFromList(PromptSetFromListUI fromList)
{
SchemaException.ensure(fromList != null);
return new PromptSetSingleUI(this.defaultValue, fromList);
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetSingleUI && this.eq((PromptSetSingleUI)obj);
}

/// <summary>
/// Checks for null and for the same reference first, then defaultValue, then fromList, stopping at
/// the first difference.
/// </summary>
public virtual  bool eq(PromptSetSingleUI obj)
{ 
if (obj == null)
{
return false;
}
if (this == obj)
{
return true;
}
return eqDefaultValue(this, obj) && eqFromList(this, obj);
}

private static  bool eqDefaultValue(PromptSetSingleUI o1, PromptSetSingleUI o2)
{
PromptSetDefaultValState v1 = o1.getDefaultValue();
PromptSetDefaultValState v2 = o2.getDefaultValue();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqFromList(PromptSetSingleUI o1, PromptSetSingleUI o2)
{
PromptSetFromListUI v1 = o1.getFromList();
PromptSetFromListUI v2 = o2.getFromList();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

/// <summary>
/// Produces text such as {defaultValue=..., fromList=...}.
/// </summary>
public override  String ToString()
{
StringBuffer sb = new StringBuffer();
sb.append("{");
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
h ^= this.defaultValue.GetHashCode() + 907843840;
h ^= this.fromList.GetHashCode() + 1550683320;
// A computed value of zero is stored as TYPE_HASH instead, so the zero check above still means
// "not computed".
this.hash = h != 0 ? h : TYPE_HASH;
}
return this.hash;
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual  Object MemberwiseClone()
{ 
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}
}
