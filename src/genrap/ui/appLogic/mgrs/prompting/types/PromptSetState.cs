/*
 * Bundles five immutable parts: an ERSchema, a UFNames, a PromptSetBasicState, a PromptSetAdvanced
 * and a PromptSetLangConst. create checks every part for null and is the only public way to build
 * an instance. Each set method copies the other four references into a new instance, so a caller
 * keeps the old state unchanged and gets back a replacement. eq compares the parts one after
 * another, and GetHashCode computes a mixed value once and caches it per instance.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
using System;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetState : ImmObject
{
private const int TYPE_HASH = -305960205;
/// <summary>
/// Lazily filled hash; zero marks it as not yet computed.
/// </summary>
private int hash;
private readonly ERSchema er;
private readonly UFNames ufn;
private readonly PromptSetBasicState basic;
private readonly PromptSetAdvanced advanced;
private readonly PromptSetLangConst langConsts;

private PromptSetState(ERSchema er, UFNames ufn, PromptSetBasicState basic, PromptSetAdvanced advanced, PromptSetLangConst langConsts)
{ 
this.hash = 0;
this.er = er;
this.ufn = ufn;
this.basic = basic;
this.advanced = advanced;
this.langConsts = langConsts;
}

/// <summary>
/// Every part must be non-null, or SchemaException.ensure fails before any instance exists; the
/// hash code later dereferences all five fields.
/// </summary>
public static PromptSetState create(ERSchema er, UFNames ufn, PromptSetBasicState basic, PromptSetAdvanced advanced, PromptSetLangConst langConsts)
{
SchemaException.ensure(er != null);
SchemaException.ensure(ufn != null);
SchemaException.ensure(basic != null);
SchemaException.ensure(advanced != null);
SchemaException.ensure(langConsts != null);
return new PromptSetState(er, ufn, basic, advanced, langConsts);
}

public virtual  ERSchema getEr()
{return this.er;}

public virtual  UFNames getUfn()
{return this.ufn;}

public virtual  PromptSetBasicState getBasic()
{return this.basic;}

public virtual  PromptSetAdvanced getAdvanced()
{return this.advanced;}

public virtual  PromptSetLangConst getLangConsts()
{return this.langConsts;}

public virtual  PromptSetState setEr(ERSchema er)
{
SchemaException.ensure(er != null);
return new PromptSetState(er, this.ufn, this.basic, this.advanced, this.langConsts);
}

public virtual  PromptSetState setUfn(UFNames ufn)
{
SchemaException.ensure(ufn != null);
return new PromptSetState(this.er, ufn, this.basic, this.advanced, this.langConsts);
}

/// <summary>
/// For example, state.setBasic(b) gives a new state with b and the same er, ufn, advanced and
/// langConsts references. Its hash starts again at zero and is not taken from the original.
/// </summary>
public virtual  PromptSetState setBasic(PromptSetBasicState basic)
{
SchemaException.ensure(basic != null);
return new PromptSetState(this.er, this.ufn, basic, this.advanced, this.langConsts);
}

public virtual  PromptSetState setAdvanced(PromptSetAdvanced advanced)
{
SchemaException.ensure(advanced != null);
return new PromptSetState(this.er, this.ufn, this.basic, advanced, this.langConsts);
}

public virtual  PromptSetState setLangConsts(PromptSetLangConst langConsts)
{
SchemaException.ensure(langConsts != null);
return new PromptSetState(this.er, this.ufn, this.basic, this.advanced, langConsts);
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetState && this.eq((PromptSetState)obj);
}

/// <summary>
/// Null gives false and the same reference gives true without looking at the fields. The checks
/// then run er, ufn, basic, advanced, langConsts, and the &amp;&amp; chain stops at the first
/// mismatch.
/// </summary>
public virtual  bool eq(PromptSetState obj)
{ 
if (obj == null)
{
return false;
}
if (this == obj)
{
return true;
}
return eqEr(this, obj) && eqUfn(this, obj) && eqBasic(this, obj) && eqAdvanced(this, obj) && eqLangConsts(this, obj);
}

/// <summary>
/// Each of these helpers treats two nulls as equal and a single null as unequal, then defers to the
/// part's own eq.
/// </summary>
private static  bool eqEr(PromptSetState o1, PromptSetState o2)
{
ERSchema v1 = o1.getEr();
ERSchema v2 = o2.getEr();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqUfn(PromptSetState o1, PromptSetState o2)
{
UFNames v1 = o1.getUfn();
UFNames v2 = o2.getUfn();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqBasic(PromptSetState o1, PromptSetState o2)
{
PromptSetBasicState v1 = o1.getBasic();
PromptSetBasicState v2 = o2.getBasic();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqAdvanced(PromptSetState o1, PromptSetState o2)
{
PromptSetAdvanced v1 = o1.getAdvanced();
PromptSetAdvanced v2 = o2.getAdvanced();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

private static  bool eqLangConsts(PromptSetState o1, PromptSetState o2)
{
PromptSetLangConst v1 = o1.getLangConsts();
PromptSetLangConst v2 = o2.getLangConsts();
return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
}

/// <summary>
/// Produces text such as {er=..., ufn=..., basic=..., advanced=..., langConsts=...} from each
/// part's ToString.
/// </summary>
public override  String ToString()
{
StringBuffer sb = new StringBuffer();
sb.append("{");
sb.append("er=");
sb.append(this.getEr());
sb.append(", ");
sb.append("ufn=");
sb.append(this.getUfn());
sb.append(", ");
sb.append("basic=");
sb.append(this.getBasic());
sb.append(", ");
sb.append("advanced=");
sb.append(this.getAdvanced());
sb.append(", ");
sb.append("langConsts=");
sb.append(this.getLangConsts());
sb.append("}");
return sb.ToString();
}

public override  int GetHashCode()
{ 
if (this.hash == 0)

{
// Starts from TYPE_HASH and XORs in each field's hash plus its own fixed offset, so every field
// affects the result.
int h = TYPE_HASH;
h ^= this.er.GetHashCode() + -1345880579;
h ^= this.ufn.GetHashCode() + 1227390125;
h ^= this.basic.GetHashCode() + -1611783970;
h ^= this.advanced.GetHashCode() + 2076745074;
h ^= this.langConsts.GetHashCode() + 605727310;
// A zero result is replaced by TYPE_HASH, so the zero test above stays a reliable not-computed
// marker.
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
