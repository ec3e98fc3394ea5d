/*
 * Models a two-case choice, never or always, as a shared instance per case, selected by an integer
 * variant. Callers get the instances through the two create methods and test them with isNever and
 * isAlways. Equality, text and hashing all work from the variant.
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
public class PromptSetStaticCondKind : ImmObject
{
private const int TYPE_HASH = 820202050;
/// <summary>
/// The shared instance of this payload-free variant.
/// </summary>
private static readonly PromptSetStaticCondKind CONST_NEVER = new PromptSetStaticCondKind(0);
/// <summary>
/// Together with CONST_NEVER, one of only two instances, because the constructor is private.
/// </summary>
private static readonly PromptSetStaticCondKind CONST_ALWAYS = new PromptSetStaticCondKind(1);
private readonly int variant;
private PromptSetStaticCondKind(int variant)
{ 
this.variant = variant;
}

public static PromptSetStaticCondKind createNever()
{return CONST_NEVER;}

public static PromptSetStaticCondKind createAlways()
{return CONST_ALWAYS;}

/// <summary>
/// Returns for both known variants and throws through Err.errM for any other.
/// </summary>
public virtual  void match()
{ 
if (this.isNever())
{
return;
}
if (this.isAlways())
{
return;
}
throw ocean.common.Err.errM(this);
}

public virtual  bool isNever()
{return this.variant == 0;}

public virtual  bool isAlways()
{return this.variant == 1;}

public override  String ToString()
{ 
if (this.isNever())
{
return "never";
}
if (this.isAlways())
{
return "always";
}
throw SchemaException.err();
}

public virtual  bool eq(PromptSetStaticCondKind obj)
{ 
if (obj == null)
{
return false;
}
// Compares the variant number only; because instances are shared, equal variants are also the same
// reference.
return this.variant == obj.variant;
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetStaticCondKind && this.eq((PromptSetStaticCondKind)obj);
}

public override  int GetHashCode()
{ 
// Addition binds before XOR. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
// 1*(1-79)+1601 = 1523, and each is then XORed with TYPE_HASH, so the two cases hash differently.
return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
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
