/*
 * Holds an immutable pair of a PromptSetBasicUI and a PromptSetAdvancedUI. create rejects null
 * parts, and setBasic and setAdvanced return new instances with one part replaced. eq compares
 * both parts, and GetHashCode computes a value on first use and caches it in the hash field.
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
public class PromptSetUI : ImmObject
{
private const int TYPE_HASH = -1004154030;
/// <summary>
/// Cached hash, zero until the first GetHashCode call.
/// </summary>
private int hash;
private readonly PromptSetBasicUI basic;
private readonly PromptSetAdvancedUI advanced;

private PromptSetUI(PromptSetBasicUI basic, PromptSetAdvancedUI advanced)
{ 
this.hash = 0;
this.basic = basic;
this.advanced = advanced;
}

/// <summary>
/// Both parts must be non-null; GetHashCode calls GetHashCode on each field without a null check.
/// </summary>
public static PromptSetUI create(PromptSetBasicUI basic, PromptSetAdvancedUI advanced)
{
SchemaException.ensure(basic != null);
SchemaException.ensure(advanced != null);
return new PromptSetUI(basic, advanced);
}

public virtual  PromptSetBasicUI getBasic()
{return this.basic;}

public virtual  PromptSetAdvancedUI getAdvanced()
{return this.advanced;}

public virtual  PromptSetUI setBasic(PromptSetBasicUI basic)
{
SchemaException.ensure(basic != null);
return new PromptSetUI(basic, this.advanced);
}

public virtual  PromptSetUI setAdvanced(PromptSetAdvancedUI advanced)
{
SchemaException.ensure(advanced != null);
return new PromptSetUI(this.basic, advanced);
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetUI && this.eq((PromptSetUI)obj);
}

/// <summary>
/// Null gives false and the same reference gives true; otherwise basic is compared before advanced,
/// and the comparison stops at the first difference.
/// </summary>
public virtual  bool eq(PromptSetUI obj)
{ 
if (obj == null)
{
return false;
}
if (this == obj)
{
return true;
}
return eqBasic(this, obj) && eqAdvanced(this, obj);
}

private static  bool eqBasic(PromptSetUI o1, PromptSetUI o2)
{
PromptSetBasicUI v1 = o1.getBasic();
PromptSetBasicUI v2 = o2.getBasic();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqAdvanced(PromptSetUI o1, PromptSetUI o2)
{
PromptSetAdvancedUI v1 = o1.getAdvanced();
PromptSetAdvancedUI v2 = o2.getAdvanced();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

/// <summary>
/// Produces text such as {basic=..., advanced=...}.
/// </summary>
public override  String ToString()
{
StringBuffer sb = new StringBuffer();
sb.append("{");
sb.append("basic=");
sb.append(this.getBasic());
sb.append(", ");
sb.append("advanced=");
sb.append(this.getAdvanced());
sb.append("}");
return sb.ToString();
}

public override  int GetHashCode()
{ 
if (this.hash == 0)

{
// Starts from TYPE_HASH and XORs in each part's hash plus a fixed offset.
int h = TYPE_HASH;
h ^= this.basic.GetHashCode() + -1611783970;
h ^= this.advanced.GetHashCode() + 2076745074;
// A zero result is stored as TYPE_HASH, so the cache never looks empty after it has been filled.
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
