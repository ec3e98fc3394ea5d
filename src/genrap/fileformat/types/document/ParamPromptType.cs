/*
 * Represents what kind of input a parameter prompt asks for: entity, singleValue or valueList,
 * each carrying its own prompt record, or unknownVariant with no payload. An integer code from 0
 * to 3 picks the case. The factories, the checked as accessors, Constr and its done switch all
 * share these codes. The mk helpers build the payload record from its fields and wrap it in one
 * step. Constr builds a value by variant name, with a nested constructor filling the payload, and
 * TypeVariantTraverser reports the variant name along with a traverser over that payload.
 */
using System;

namespace genrap.fileformat.types.document
{

public class ParamPromptType :  schema.runtime.datatypes.ImmObject
{
public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ParamPromptType));
public const String TYPE_NAME = "ParamPromptType";
private const int  TYPE_HASH = -480040181;
/// <summary>
/// Lazily cached hash where 0 means not yet computed.
/// </summary>
private int  hash = 0;
/// <summary>
/// unknownVariant is the only case without a payload, so it alone is a shared instance; every other
/// factory call allocates a new one.
/// </summary>
private static readonly ParamPromptType  CONST_UNKNOWNVARIANT = new ParamPromptType(3);
/// <summary>
/// Variant code: 0 entity, 1 singleValue, 2 valueList, 3 unknownVariant.
/// </summary>
private readonly int  variant;
/// <summary>
/// Payload, which holds the EntityParamPrompt, SingleValueParamPrompt or ListValueParamPrompt
/// matching the code, and null for code 3.
/// </summary>
private readonly Object  value;
private  ParamPromptType(int  variant) {
this.variant = variant;
this.value = null;
}

/// <summary>
/// Used for the three cases with a payload; it passes the non-null check on value to
/// SchemaException.ensure before storing anything.
/// </summary>
private  ParamPromptType(int  variant, Object  value) {schema.runtime.err.SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static ParamPromptType  createEntity(EntityParamPrompt  value) {
return new ParamPromptType(0, (Object )value);
}

public static ParamPromptType  createSingleValue(SingleValueParamPrompt  value) {
return new ParamPromptType(1, (Object )value);
}

public static ParamPromptType  createValueList(ListValueParamPrompt  value) {
return new ParamPromptType(2, (Object )value);
}

public static ParamPromptType  createUnknownVariant() {
return CONST_UNKNOWNVARIANT;
}

/// <summary>
/// Passes its arguments unchanged to EntityParamPrompt.create and wraps the resulting record as the
/// entity case.
/// </summary>
public static ParamPromptType  mkEntity(genrap.fileformat.types.expr.EntityRef  type, genrap.fileformat.types.expr.ValueExpr  displayValueFilterOrNull, genrap.fileformat.types.expr.ValueExpr  displayExprOrNull) {
return createEntity(EntityParamPrompt.create(type, displayValueFilterOrNull, displayExprOrNull)) ;}

/// <summary>
/// Passes its arguments unchanged to SingleValueParamPrompt.create and wraps the result as
/// singleValue.
/// </summary>
public static ParamPromptType  mkSingleValue(genrap.fileformat.types.datatypes.DataType  type, ValueFromList  fromListOrNull, SingleValueParamDefault  defaultValue) {
return createSingleValue(SingleValueParamPrompt.create(type, fromListOrNull, defaultValue)) ;}

/// <summary>
/// Passes its arguments unchanged to ListValueParamPrompt.create and wraps the result as valueList.
/// </summary>
public static ParamPromptType  mkValueList(genrap.fileformat.types.datatypes.DataType  type, ListValueParamInKind  inputKind, ListValueParamDefault  defaultValue, NewListValueDefault  defaultValueForNewField) {
return createValueList(ListValueParamPrompt.create(type, inputKind, defaultValue, defaultValueForNewField)) ;}

public virtual bool  isEntity() {
return variant == 0;
}

/// <summary>
/// Checked downcast that fails through SchemaException.ensure unless the code is 0; asSingleValue
/// and asValueList work the same way for codes 1 and 2.
/// </summary>
public virtual EntityParamPrompt  asEntity() {schema.runtime.err.SchemaException.ensure(this.isEntity());
return (EntityParamPrompt )this.value;
}

public virtual bool  isSingleValue() {
return variant == 1;
}

public virtual SingleValueParamPrompt  asSingleValue() {schema.runtime.err.SchemaException.ensure(this.isSingleValue());
return (SingleValueParamPrompt )this.value;
}

public virtual bool  isValueList() {
return variant == 2;
}

public virtual ListValueParamPrompt  asValueList() {schema.runtime.err.SchemaException.ensure(this.isValueList());
return (ListValueParamPrompt )this.value;
}

public virtual bool  isUnknownVariant() {
return variant == 3;
}

/// <summary>
/// Branches over the cases without acting on any of them; it throws through Err.errM only for a
/// code outside 0 to 3.
/// </summary>
public virtual void  match() {
if (isEntity())
;
else  if (isSingleValue())
;
else  if (isValueList())
;
else  if (isUnknownVariant())
;
else throw ocean.common.Err.errM((Object )this);}

/// <summary>
/// Works like match, but also calls the matching as accessor for each case with a payload, which
/// runs its cast check.
/// </summary>
public virtual void  matchUnpack() {
if (isEntity())
 asEntity();
else  if (isSingleValue())
 asSingleValue();
else  if (isValueList())
 asValueList();
else  if (isUnknownVariant())
;
else throw ocean.common.Err.errM((Object )this);}

public override String  ToString() {
if (isEntity())
return "entity(" + asEntity() + ")";
if (isSingleValue())
return "singleValue(" + asSingleValue() + ")";
if (isValueList())
return "valueList(" + asValueList() + ")";
if (isUnknownVariant())
return "unknownVariant";
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Two values are equal when their codes match and their payloads are both null or equal by the
/// payload's Equals; a null argument gives false.
/// </summary>
public virtual bool  eq(ParamPromptType  obj) {if (obj == null)
return false;if (this == obj)
return true;return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) ;}

public override bool  Equals(Object  obj) {
return obj is ParamPromptType && this.eq((ParamPromptType )obj) ;}

/// <summary>
/// The seed is variant*(variant-79)+1601: entity (0) gives 1601, singleValue (1) gives 1523,
/// valueList (2) gives 1447, and unknownVariant (3) gives 1373. The payload hash is XORed in when
/// there is a payload, and TYPE_HASH otherwise.
/// </summary>
public override int  GetHashCode() {if (this.hash == 0) {
int  hash = variant * (variant - 79) + 1601;if (value != null) {
Object  valueObj = value;hash = hash ^ (!(valueObj is String) ? valueObj.GetHashCode() : valueObj.GetHashCode());
}
 else {
hash ^= TYPE_HASH;
}
// A computed 0 is stored as TYPE_HASH, so the cached value is never mistaken for "not computed".
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;}

public virtual schema.runtime.accessors.traversers.SchemaTraverser  traverser() {
return new schema.runtime.accessors.traversers.SchemaTraverser ((schema.runtime.accessors.traversers.VariantTraverser )new ParamPromptType.TypeVariantTraverser (this));}

public static ParamPromptType.Constr  constructor() {
return new ParamPromptType.Constr();}

/// <summary>
/// Single-use builder that keeps one nested constructor per payload case, although only the one for
/// the chosen code gets created and used.
/// </summary>
public class Constr {
private EntityParamPrompt.Constr  entityConstr;
private SingleValueParamPrompt.Constr  singleValueConstr;
private ListValueParamPrompt.Constr  valueListConstr;
/// <summary>
/// Holds -1 until a variant is picked and afterwards holds the same code as
/// ParamPromptType.variant.
/// </summary>
private int  chosen;
private ParamPromptType  resultOrNull;
public Constr() {
this.entityConstr = null;
this.singleValueConstr = null;
this.valueListConstr = null;
this.chosen = -1;
this.resultOrNull = null;
}

public virtual schema.runtime.accessors.constructors.UntypedConstr  asUntyped() {
return new schema.runtime.accessors.constructors.UntypedConstr ((schema.runtime.accessors.constructors.VariantConstr )new ParamPromptType.Constr.TypeVariantConstr (this));}

/// <summary>
/// Returns the built value and is valid only after done has set resultOrNull.
/// </summary>
public virtual ParamPromptType  dispose() {schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
return this.resultOrNull;}

public class TypeVariantConstr :  schema.runtime.accessors.constructors.VariantConstr {

[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ParamPromptType.Constr  constr;
/// <summary>
/// Callable once per builder. It picks a payload case by name, stores its code, creates the
/// matching nested constructor and returns that constructor's untyped view for the caller to fill.
/// An unknown name throws.
/// </summary>
public virtual schema.runtime.accessors.constructors.UntypedConstr  typedVariantConstr(String  variantName) {schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
if (variantName.Equals("entity")) {
this.constr.chosen = 0;
this.constr.entityConstr = genrap.fileformat.types.document.EntityParamPrompt.constructor();
return this.constr.entityConstr.asUntyped();
}
if (variantName.Equals("singleValue")) {
this.constr.chosen = 1;
this.constr.singleValueConstr = genrap.fileformat.types.document.SingleValueParamPrompt.constructor();
return this.constr.singleValueConstr.asUntyped();
}
if (variantName.Equals("valueList")) {
this.constr.chosen = 2;
this.constr.valueListConstr = genrap.fileformat.types.document.ListValueParamPrompt.constructor();
return this.constr.valueListConstr.asUntyped();
}
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Only unknownVariant is accepted here, because every other case needs a payload built through
/// typedVariantConstr.
/// </summary>
public virtual void  untypedVariantConstr(String  variantName) {schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
if (variantName.Equals("unknownVariant"))
this.constr.chosen = 3;
else throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// Runs only once. For a payload case it takes the nested constructor's result through dispose and
/// wraps it, and if no variant was picked (-1) it falls to the default branch and throws.
/// </summary>
public virtual void  done() {schema.runtime.err.SchemaException.ensure(this.constr.resultOrNull == null);
switch (this.constr.chosen) {
case 0: {
this.constr.resultOrNull = ParamPromptType.createEntity(this.constr.entityConstr.dispose());
break;
}
case 1: {
this.constr.resultOrNull = ParamPromptType.createSingleValue(this.constr.singleValueConstr.dispose());
break;
}
case 2: {
this.constr.resultOrNull = ParamPromptType.createValueList(this.constr.valueListConstr.dispose());
break;
}
case 3: {
this.constr.resultOrNull = ParamPromptType.createUnknownVariant();
break;
}
default: 
{
throw schema.runtime.err.SchemaException.err();
}
}
}

public TypeVariantConstr(ParamPromptType.Constr  owner) {
constr = owner;
// Dereferencing a null owner throws NullReferenceException here, so a missing builder fails at
// construction time.
if (owner == null) {
owner.ToString();
}
}

}

}
public class TypeVariantTraverser :  schema.runtime.accessors.traversers.VariantTraverser {
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ParamPromptType  promptType;
/// <summary>
/// Returns a traverser over the prompt record for each payload case and null for unknownVariant.
/// </summary>
public virtual schema.runtime.accessors.traversers.SchemaTraverser  tryGetValue() {
if (this.promptType.isEntity())
return this.promptType.asEntity().traverser();
if (this.promptType.isSingleValue())
return this.promptType.asSingleValue().traverser();
if (this.promptType.isValueList())
return this.promptType.asValueList().traverser();
if (this.promptType.isUnknownVariant())
return null;
throw schema.runtime.err.SchemaException.err();}

/// <summary>
/// These names are the same strings the Constr variant methods accept, so the name read here can be
/// fed back to rebuild the value.
/// </summary>
public virtual String  getVariantName() {
if (this.promptType.isEntity())
return "entity";
if (this.promptType.isSingleValue())
return "singleValue";
if (this.promptType.isValueList())
return "valueList";
if (this.promptType.isUnknownVariant())
return "unknownVariant";
throw schema.runtime.err.SchemaException.err();}

public TypeVariantTraverser(ParamPromptType  owner) {
promptType = owner;
if (owner == null) {
owner.ToString();
}
}

}

}

}
