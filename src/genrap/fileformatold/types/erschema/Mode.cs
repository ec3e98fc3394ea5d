/*
 * Represents a value that is one of three variants named in, out and inout, numbered 0, 1 and 2
 * and carrying no data. Shared instances are made once in static fields, and the create methods
 * return them, so equality and hashing depend on the variant number alone. Mode.Constr builds a
 * Mode for the schema runtime by name: untypedVariantConstr records the number, and done() maps it
 * to the shared instance that dispose() returns. VariantTraverserImpl reports the name and no
 * nested value.
 */
using java.lang;
#pragma warning disable 1591
#pragma warning disable 0109
#pragma warning disable 1574

namespace genrap.fileformatold.types.erschema{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Mode : ImmObject{
public static readonly Schema SCHEMA = new Schema(typeof(Mode));
public const string TYPE_NAME = "Mode";
private const int TYPE_HASH = 2403779;
/// <summary>
/// Shared instances returned by the create methods; the private constructor keeps other code from
/// adding variants.
/// </summary>
private static readonly Mode CONST_IN = new Mode(0);
private static readonly Mode CONST_OUT = new Mode(1);
private static readonly Mode CONST_INOUT = new Mode(2);
private readonly int variant;
private Mode(int variant)
{
this.variant = variant;
}
public static Mode createIn()
{
return Mode.CONST_IN;
}
public static Mode createOut()
{
return Mode.CONST_OUT;
}
public static Mode createInout()
{
return Mode.CONST_INOUT;
}
/// <summary>
/// Accepts only 0, 1 and 2 and raises Err.errM otherwise; the branches themselves do nothing.
/// </summary>
public virtual void match()
{
if(this.isIn())
{
}
else if(this.isOut()) { }
else if(this.isInout()) { }
else
{
throw Err.errM((Object)this);
}
}
public virtual bool isIn()
{
return !(variant != 0);
}
public virtual bool isOut()
{
return variant == 1;
}
public virtual bool isInout()
{
return variant == 2;
}
public override string ToString()
{
if(this.isIn())
{
return "in";
}
if(this.isOut())
{
return "out";
}
if(this.isInout())
{
return "inout";
}
throw SchemaException.err();
}
public virtual bool eq(Mode obj)
{
if(obj == null)
{
return false;
}
return variant == obj.variant;
}
public override bool Equals(Object obj)
{
return obj is Mode && this.eq((Mode)obj);
}
public override int GetHashCode()
{
// Since ^ binds looser than +, this is (variant*(variant-79)+1601) XOR the type constant; before
// the XOR, in gives 1601, out 1523 and inout 2*(-77)+1601 = 1447.
return variant * (variant - 79) + 1601 ^ 2403779;
}
public virtual SchemaTraverser traverser()
{
return new SchemaTraverser(new VariantTraverserImpl(this));
}
[JavaFlags(25)]
public static Mode.Constr constructor()
{
return new Mode.Constr();
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(41)]
public class Constr{
/// <summary>
/// chosen stays -1 until a name is picked; resultOrNull stays null until done() runs.
/// </summary>
private int chosen;
private Mode resultOrNull;
[JavaFlags(2)]
public Constr()
{
chosen = -1;
resultOrNull = null;
}
public virtual UntypedConstr asUntyped()
{
return new UntypedConstr(new VariantConstrImpl(this));
}
public virtual Mode dispose()
{
// Valid only after done(); repeated calls return the same Mode.
SchemaException.ensure(!(this.resultOrNull == null));
return resultOrNull;
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
[InnerAttribute()]
[JavaFlags(32)]
public class VariantConstrImpl : VariantConstr{
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[JavaFlags(32770)]
 Mode.Constr owner;
public virtual UntypedConstr typedVariantConstr(String variantName)
{
// No Mode variant carries a value, so the typed path is always refused.
throw SchemaException.err();
}
public virtual void untypedVariantConstr(String variantName)
{
// Only one name may be chosen per Constr; names other than the three raise.
SchemaException.ensure(this.owner.chosen == -1);
if(StringImpl.equals(variantName,"in"))
{
this.owner.chosen = 0;
}
else if(StringImpl.equals(variantName,"out"))
{
this.owner.chosen = 1;
}
else if(StringImpl.equals(variantName,"inout"))
{
this.owner.chosen = 2;
}
else
{
throw SchemaException.err();
}
}
public virtual void done()
{
// done() may run once; if no name was chosen, chosen is still -1 and the default branch raises.
SchemaException.ensure(this.owner.resultOrNull == null);
switch(this.owner.chosen)
{
case 0:
{
this.owner.resultOrNull = Mode.createIn();
break;
}
case 1:
{
this.owner.resultOrNull = Mode.createOut();
break;
}
case 2:
{
this.owner.resultOrNull = Mode.createInout();
break;
}
default:
{
throw SchemaException.err();
}
}
}
public VariantConstrImpl(Mode.Constr outer)
{
this.owner = outer;
if(outer == null)
{
ObjectImpl.getClass(outer);
}
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
}}
[InnerAttribute()]
[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
[JavaFlags(32)]
public class VariantTraverserImpl : VariantTraverser{
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[JavaFlags(32770)]
 Mode owner;
public virtual SchemaTraverser tryGetValue()
{
// Returns null because no variant has a nested value to traverse; getVariantName alone identifies
// the Mode.
return null;
}
public virtual String getVariantName()
{
// These names match those accepted by untypedVariantConstr and produced by ToString, so a
// traversed Mode can be rebuilt through Mode.Constr.
if(this.owner.isIn())
{
return "in";
}
if(this.owner.isOut())
{
return "out";
}
if(this.owner.isInout())
{
return "inout";
}
throw SchemaException.err();
}
public VariantTraverserImpl(Mode outer)
{
this.owner = outer;
if(outer == null)
{
ObjectImpl.getClass(outer);
}
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
[JavaFlags(4227073)]
public override string ToString()
{
return ObjectImpl.jloToString(this);
}
}}
}
