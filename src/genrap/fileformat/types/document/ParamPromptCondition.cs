/*
 * Represents when a parameter prompt applies, as a choice among four cases: never, allways,
 * whenTrue carrying a ValueExpr, and unknownVariant. An integer variant code from 0 to 3 selects
 * the case. The factories, the is and as accessors, Constr and its done switch all share these
 * codes, so they must stay in step. The cases without a payload are cached singletons, while
 * whenTrue allocates a new instance. Constr builds a value by variant name and then finishes with
 * done and dispose; ConditionVariantTraverser reports the variant name and its payload for
 * walking.
 */
using System;

namespace genrap.fileformat.types.document
{

public class ParamPromptCondition :  schema.runtime.datatypes.ImmObject
{
public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ParamPromptCondition));
public const String TYPE_NAME = "ParamPromptCondition";
private const int  TYPE_HASH = -389379094;
/// <summary>
/// Lazily cached hash where 0 means not yet computed, so GetHashCode never stores 0 as a real
/// result.
/// </summary>
private int  hash = 0;
/// <summary>
/// Shared instances for the cases without a payload, so createNever, createAllways and
/// createUnknownVariant return the same object on every call.
/// </summary>
private static readonly ParamPromptCondition  CONST_NEVER = new ParamPromptCondition(0);
private static readonly ParamPromptCondition  CONST_ALLWAYS = new ParamPromptCondition(1);
private static readonly ParamPromptCondition  CONST_UNKNOWNVARIANT = new ParamPromptCondition(3);
/// <summary>
/// Variant code: 0 never, 1 allways, 2 whenTrue, 3 unknownVariant.
/// </summary>
private readonly int  variant;
/// <summary>
/// Payload, which is null for codes 0, 1 and 3 and holds the ValueExpr for code 2.
/// </summary>
private readonly Object  value;
private  ParamPromptCondition(int  variant) {
this.variant = variant;
this.value = null;
}

/// <summary>
/// Used only for the whenTrue case; it passes the non-null check on value to SchemaException.ensure
/// before storing anything.
/// </summary>
private  ParamPromptCondition(int  variant, Object  value) {schema.runtime.err.SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static ParamPromptCondition  createNever() {
return CONST_NEVER;
}

public static ParamPromptCondition  createAllways() {
return CONST_ALLWAYS;
}

public static ParamPromptCondition  createWhenTrue(genrap.fileformat.types.expr.ValueExpr  value) {
return new ParamPromptCondition(2, (Object )value);
}

public static ParamPromptCondition  createUnknownVariant() {
return CONST_UNKNOWNVARIANT;
}

public virtual bool  isNever() {
return variant == 0;
}

public virtual bool  isAllways() {
return variant == 1;
}

public virtual bool  isWhenTrue() {
return variant == 2;
}

/// <summary>
/// Checked downcast that fails through SchemaException.ensure unless the code is 2, so callers
/// should test isWhenTrue first.
/// </summary>
public virtual genrap.fileformat.types.expr.ValueExpr  asWhenTrue() {schema.runtime.err.SchemaException.ensure(this.isWhenTrue());
return (genrap.fileformat.types.expr.ValueExpr )this.value;
}

public virtual bool  isUnknownVariant() {
return variant == 3;
}

/// <summary>
/// Branches over the cases without acting on any of them; it throws through Err.errM only when the
/// code lies outside 0 to 3.
/// </summary>
public virtual void  match() {
if (isNever())
;
else  if (isAllways())
;
else  if (isWhenTrue())
;
else  if (isUnknownVariant())
;
else throw ocean.common.Err.errM((Object )this);}

/// <summary>
/// Works like match, but for whenTrue it also calls asWhenTrue, which runs the cast check on the
/// payload.
/// </summary>
public virtual void  matchUnpack() {
if (isNever())
;
else  if (isAllways())
;
else  if (isWhenTrue())
 asWhenTrue();
else  if (isUnknownVariant())
;
else throw ocean.common.Err.errM((Object )this);}

public override String  ToString() {
if (isNever())
return "never";
if (isAllways())
return "allways";
if (isWhenTrue())
return "whenTrue(" + asWhenTrue() + ")";
if (isUnknownVariant())
return "unknownVariant";
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Two values are equal when their codes match and their payloads are both null or equal by the
/// payload's own Equals; a null argument gives false.
/// </summary>
public virtual bool  eq(ParamPromptCondition  obj) {if (obj == null)
return false;if (this == obj)
return true;return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) ;}

public override bool  Equals(Object  obj) {
return obj is ParamPromptCondition && this.eq((ParamPromptCondition )obj) ;}

/// <summary>
/// The seed is variant*(variant-79)+1601, so never (0) gives 1601 and whenTrue (2) gives
/// 2*(-77)+1601 = 1447. The payload hash is XORed in when there is a payload, and TYPE_HASH
/// otherwise.
/// </summary>
public override int  GetHashCode() {if (this.hash == 0) {
int  hash = variant * (variant - 79) + 1601;if (value != null) {
Object  valueObj = value;hash = hash ^ (!(valueObj is String) ? valueObj.GetHashCode() : valueObj.GetHashCode());
}
 else {
hash ^= TYPE_HASH;
}
// A computed 0 is stored as TYPE_HASH, so the zero sentinel keeps meaning "not computed" and the
// hash is worked out only once.
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;}

public virtual schema.runtime.accessors.traversers.SchemaTraverser  traverser() {
return new schema.runtime.accessors.traversers.SchemaTraverser ((schema.runtime.accessors.traversers.VariantTraverser )new ParamPromptCondition.ConditionVariantTraverser (this));}

public static ParamPromptCondition.Constr  constructor() {
return new ParamPromptCondition.Constr();}

/// <summary>
/// Single-use builder in which chosen stays -1 until one variant is picked and resultOrNull stays
/// null until done runs.
/// </summary>
public class Constr {
private genrap.fileformat.types.expr.ValueExpr.Constr  whenTrueConstr;
private int  chosen;
private ParamPromptCondition  resultOrNull;
public Constr() {
this.whenTrueConstr = null;
this.chosen = -1;
this.resultOrNull = null;
}

public virtual schema.runtime.accessors.constructors.UntypedConstr  asUntyped() {
return new schema.runtime.accessors.constructors.UntypedConstr ((schema.runtime.accessors.constructors.VariantConstr )new ParamPromptCondition.Constr.ConditionVariantConstr (this));}

/// <summary>
/// Returns the built value and is valid only after done has filled resultOrNull.
/// </summary>
public virtual ParamPromptCondition  dispose() {schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
return this.resultOrNull;}

public class ConditionVariantConstr :  schema.runtime.accessors.constructors.VariantConstr {

[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ParamPromptCondition.Constr  constr;
/// <summary>
/// Picks whenTrue, the only case with a payload, and may be called once per builder. It returns the
/// untyped view of a fresh ValueExpr constructor, which the caller must fill before done.
/// </summary>
public virtual schema.runtime.accessors.constructors.UntypedConstr  typedVariantConstr(String  variantName) {schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
if (variantName.Equals("whenTrue")) {
this.constr.chosen = 2;
this.constr.whenTrueConstr = genrap.fileformat.types.expr.ValueExpr.constructor();
return this.constr.whenTrueConstr.asUntyped();
}
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Picks a case without a payload by its name; any other name, including whenTrue, throws.
/// </summary>
public virtual void  untypedVariantConstr(String  variantName) {schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
if (variantName.Equals("never"))
this.constr.chosen = 0;
else  if (variantName.Equals("allways"))
this.constr.chosen = 1;
else  if (variantName.Equals("unknownVariant"))
this.constr.chosen = 3;
else throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Runs only once per builder. For whenTrue it takes the finished ValueExpr from
/// whenTrueConstr.dispose, and if no variant was chosen (-1) it falls to the default branch and
/// throws.
/// </summary>
public virtual void  done() {schema.runtime.err.SchemaException.ensure(this.constr.resultOrNull == null);
switch (this.constr.chosen) {
case 0: {
this.constr.resultOrNull = ParamPromptCondition.createNever();
break;
}
case 1: {
this.constr.resultOrNull = ParamPromptCondition.createAllways();
break;
}
case 2: {
this.constr.resultOrNull = ParamPromptCondition.createWhenTrue(this.constr.whenTrueConstr.dispose());
break;
}
case 3: {
this.constr.resultOrNull = ParamPromptCondition.createUnknownVariant();
break;
}
default: 
{
throw schema.runtime.err.SchemaException.err();
}
}
}

public ConditionVariantConstr(ParamPromptCondition.Constr  owner) {
constr = owner;
// Dereferencing a null owner throws NullReferenceException here, so a missing builder fails at
// construction time rather than at first use.
if (owner == null) {
owner.ToString();
}
}

}

}
public class ConditionVariantTraverser :  schema.runtime.accessors.traversers.VariantTraverser {
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ParamPromptCondition  condition;
/// <summary>
/// Returns a traverser over the ValueExpr for whenTrue, and null for the cases that carry no
/// payload.
/// </summary>
public virtual schema.runtime.accessors.traversers.SchemaTraverser  tryGetValue() {
if (this.condition.isNever())
return null;
if (this.condition.isAllways())
return null;
if (this.condition.isWhenTrue())
return this.condition.asWhenTrue().traverser();
if (this.condition.isUnknownVariant())
return null;
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// These names match those the Constr variant methods accept, so a traversed value can be rebuilt
/// by name.
/// </summary>
public virtual String  getVariantName() {
if (this.condition.isNever())
return "never";
if (this.condition.isAllways())
return "allways";
if (this.condition.isWhenTrue())
return "whenTrue";
if (this.condition.isUnknownVariant())
return "unknownVariant";
throw schema.runtime.err.SchemaException.err();}

public ConditionVariantTraverser(ParamPromptCondition  owner) {
condition = owner;
if (owner == null) {
owner.ToString();
}
}

}

}

}
