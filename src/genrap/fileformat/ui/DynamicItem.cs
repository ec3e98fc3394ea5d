/*
 * Models a closed set of five named cases as immutable values, with one shared instance per
 * integer code from 0 to 4. The create methods return that same instance on every call, and
 * equality, hashing and text all come from the code alone. Reading goes through traverser, which
 * exposes only the case name and no payload. Building goes through a Constr in a fixed order:
 * asUntyped wraps it, untypedVariantConstr maps a name to a code, done turns the code into the
 * shared instance, and dispose returns it. The name strings in ToString, getVariantName and
 * untypedVariantConstr must stay identical so a value round-trips.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

namespace genrap.fileformat.ui {

public class DynamicItem : schema.runtime.datatypes.ImmObject {

public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.getProcessNoTypeProc(typeof(genrap.fileformat.ui.DynamicItem));

public const string TYPE_NAME = "DynamicItem";

private const int TYPE_HASH = 1408876498;

/// <summary>
/// The constructor is private, so these five objects are the only instances; each code here must
/// agree with the is-checks, the done switch and the name mapping.
/// </summary>
private static readonly genrap.fileformat.ui.DynamicItem CONST_GRSHISTORY = new genrap.fileformat.ui.DynamicItem(0);

private static readonly genrap.fileformat.ui.DynamicItem CONST_UFNHISTORY = new genrap.fileformat.ui.DynamicItem(1);

private static readonly genrap.fileformat.ui.DynamicItem CONST_LANG = new genrap.fileformat.ui.DynamicItem(2);

private static readonly genrap.fileformat.ui.DynamicItem CONST_TOOLBARS = new genrap.fileformat.ui.DynamicItem(3);

private static readonly genrap.fileformat.ui.DynamicItem CONST_UNKNOWNVARIANT = new genrap.fileformat.ui.DynamicItem(4);

private readonly int variant;

private  DynamicItem(int variant) {
this.variant = variant;
}

public static genrap.fileformat.ui.DynamicItem createGrsHistory() {
return genrap.fileformat.ui.DynamicItem.CONST_GRSHISTORY;
}
public static genrap.fileformat.ui.DynamicItem createUfnHistory() {
return genrap.fileformat.ui.DynamicItem.CONST_UFNHISTORY;
}
public static genrap.fileformat.ui.DynamicItem createLang() {
return genrap.fileformat.ui.DynamicItem.CONST_LANG;
}
public static genrap.fileformat.ui.DynamicItem createToolbars() {
return genrap.fileformat.ui.DynamicItem.CONST_TOOLBARS;
}
public static genrap.fileformat.ui.DynamicItem createUnknownVariant() {
return genrap.fileformat.ui.DynamicItem.CONST_UNKNOWNVARIANT;
}

/// <summary>
/// The branches are empty, so for any of the five instances this just returns; only a code outside
/// 0 to 4 reaches Err.errM.
/// </summary>
public virtual void match() {
if(this.isGrsHistory()) {
} 
else if(this.isUfnHistory()) {
} 
else if(this.isLang()) {
} 
else if(this.isToolbars()) {
} 
else if(this.isUnknownVariant()) {
} 
else {
throw Err.errM(this);
}
}

public virtual bool isGrsHistory() {
return variant == 0;
}
public virtual bool isUfnHistory() {
return variant == 1;
}
public virtual bool isLang() {
return variant == 2;
}
public virtual bool isToolbars() {
return variant == 3;
}
public virtual bool isUnknownVariant() {
return variant == 4;
}

public override string ToString() {
if (this.isGrsHistory()) {
return "grsHistory";
} 
else if (this.isUfnHistory()) {
return "ufnHistory";
} 
else if (this.isLang()) {
return "lang";
} 
else if (this.isToolbars()) {
return "toolbars";
} 
else if (this.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

/// <summary>
/// A null argument gives false rather than throwing; otherwise two values are equal exactly when
/// their codes match.
/// </summary>
public virtual bool eq(genrap.fileformat.ui.DynamicItem obj) {
if (obj == null) {
return false;
}
return variant == obj.variant;
}

public override bool Equals(object o) {
if (o is DynamicItem) {
return eq((DynamicItem) o);
} 
else {
return false;
}
}

/// <summary>
/// C# binds + tighter than ^, so the XOR applies to the whole sum: code 2 gives 2 * (2 - 79) + 1601
/// = 1447, then 1447 ^ TYPE_HASH.
/// </summary>
public override int GetHashCode() {
return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}

public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
return new SchemaTraverser(new VariantNameTraverser(this));
}

public static DynamicItem.Constr constructor() {
return new DynamicItem.Constr();
}

public class Constr {

/// <summary>
/// -1 means no case has been picked yet; untypedVariantConstr requires it to still be -1, so one
/// Constr accepts only one name.
/// </summary>
private int chosen = -1;

private DynamicItem resultOrNull = null;

public  Constr() {
}

public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
return new UntypedConstr(new UntypedVariantConstr(this));
}

/// <summary>
/// Requires that done has already stored a result, so calling this before done fails the ensure
/// instead of returning null.
/// </summary>
public virtual DynamicItem dispose() {
SchemaException.ensure(this.resultOrNull != null);
return this.resultOrNull;
}

public class UntypedVariantConstr : VariantConstr {

private DynamicItem.Constr owner;

/// <summary>
/// No case carries a value, so typed construction has nothing to build and this always throws.
/// </summary>
public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
throw SchemaException.err();
}

/// <summary>
/// Matching is exact and case-sensitive; an unrecognised name throws, and a null name throws
/// NullReferenceException at the first Equals call.
/// </summary>
public virtual void untypedVariantConstr(string variantName) {
SchemaException.ensure(owner.chosen == -1);
if (variantName.Equals("grsHistory")) {
owner.chosen = 0;
} 
else if (variantName.Equals("ufnHistory")) {
owner.chosen = 1;
} 
else if (variantName.Equals("lang")) {
owner.chosen = 2;
} 
else if (variantName.Equals("toolbars")) {
owner.chosen = 3;
} 
else if (variantName.Equals("unknownVariant")) {
owner.chosen = 4;
} 
else {
throw SchemaException.err();
}
}

/// <summary>
/// Requires that no result exists yet, so done succeeds once per Constr; if no name was given,
/// chosen is still -1 and the default branch throws.
/// </summary>
public virtual void done() {
SchemaException.ensure(owner.resultOrNull == null);
switch (owner.chosen) {
case 0: {
owner.resultOrNull = DynamicItem.createGrsHistory();
break;
}
case 1: {
owner.resultOrNull = DynamicItem.createUfnHistory();
break;
}
case 2: {
owner.resultOrNull = DynamicItem.createLang();
break;
}
case 3: {
owner.resultOrNull = DynamicItem.createToolbars();
break;
}
case 4: {
owner.resultOrNull = DynamicItem.createUnknownVariant();
break;
}
default: throw SchemaException.err();
}
}

public  UntypedVariantConstr(DynamicItem.Constr a) {
owner = a;
}
}
}

public class VariantNameTraverser :  VariantTraverser {

private DynamicItem item;

/// <summary>
/// Returns null because the cases hold nothing beyond their name.
/// </summary>
public virtual SchemaTraverser tryGetValue() {
return null;
}

public virtual string getVariantName() {
if (item.isGrsHistory()) {
return "grsHistory";
} 
else if (item.isUfnHistory()) {
return "ufnHistory";
} 
else if (item.isLang()) {
return "lang";
} 
else if (item.isToolbars()) {
return "toolbars";
} 
else if (item.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

public  VariantNameTraverser(DynamicItem a) {
item = a;
}
}
}
}
