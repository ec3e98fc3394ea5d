/*
 * Represents four named link actions as immutable values, each code from 0 to 3 bound to a single
 * shared instance returned by its create method. Equality and hashing depend only on that code.
 * Traversal yields the case name and no payload. Construction runs in a fixed sequence on one
 * Constr: a name passed to untypedVariantConstr fixes the code, done resolves it to the shared
 * instance, and dispose returns that instance. Here unknownVariant has code 3, not 4 as in the
 * five-case types, so each mapping in this type uses its own numbering.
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

public class ExternalLinkAction : schema.runtime.datatypes.ImmObject {

public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.getProcessNoTypeProc(typeof(genrap.fileformat.ui.ExternalLinkAction));

public const string TYPE_NAME = "ExternalLinkAction";

private const int TYPE_HASH = -907628261;

/// <summary>
/// These four objects are the only instances, since the constructor is private; their codes must
/// match the is-methods, the name mapping and the done switch.
/// </summary>
private static readonly genrap.fileformat.ui.ExternalLinkAction CONST_ADD = new genrap.fileformat.ui.ExternalLinkAction(0);

private static readonly genrap.fileformat.ui.ExternalLinkAction CONST_EDIT = new genrap.fileformat.ui.ExternalLinkAction(1);

private static readonly genrap.fileformat.ui.ExternalLinkAction CONST_DELETE = new genrap.fileformat.ui.ExternalLinkAction(2);

private static readonly genrap.fileformat.ui.ExternalLinkAction CONST_UNKNOWNVARIANT = new genrap.fileformat.ui.ExternalLinkAction(3);

private readonly int variant;

private  ExternalLinkAction(int variant) {
this.variant = variant;
}

public static genrap.fileformat.ui.ExternalLinkAction createAdd() {
return genrap.fileformat.ui.ExternalLinkAction.CONST_ADD;
}
public static genrap.fileformat.ui.ExternalLinkAction createEdit() {
return genrap.fileformat.ui.ExternalLinkAction.CONST_EDIT;
}
public static genrap.fileformat.ui.ExternalLinkAction createDelete() {
return genrap.fileformat.ui.ExternalLinkAction.CONST_DELETE;
}
public static genrap.fileformat.ui.ExternalLinkAction createUnknownVariant() {
return genrap.fileformat.ui.ExternalLinkAction.CONST_UNKNOWNVARIANT;
}

/// <summary>
/// Each of the four codes falls into an empty branch and returns; any other code throws Err.errM.
/// </summary>
public virtual void match() {
if(this.isAdd()) {
} 
else if(this.isEdit()) {
} 
else if(this.isDelete()) {
} 
else if(this.isUnknownVariant()) {
} 
else {
throw Err.errM(this);
}
}

public virtual bool isAdd() {
return variant == 0;
}
public virtual bool isEdit() {
return variant == 1;
}
public virtual bool isDelete() {
return variant == 2;
}
public virtual bool isUnknownVariant() {
return variant == 3;
}

public override string ToString() {
if (this.isAdd()) {
return "add";
} 
else if (this.isEdit()) {
return "edit";
} 
else if (this.isDelete()) {
return "delete";
} 
else if (this.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

/// <summary>
/// Null yields false; otherwise the result is a plain comparison of the two codes.
/// </summary>
public virtual bool eq(genrap.fileformat.ui.ExternalLinkAction obj) {
if (obj == null) {
return false;
}
return variant == obj.variant;
}

public override bool Equals(object o) {
if (o is ExternalLinkAction) {
return eq((ExternalLinkAction) o);
} 
else {
return false;
}
}

/// <summary>
/// + is evaluated before ^: code 0 gives 1601, code 3 gives 3 * (3 - 79) + 1601 = 1373, and each is
/// XORed with TYPE_HASH.
/// </summary>
public override int GetHashCode() {
return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}

public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
return new SchemaTraverser(new VariantNameTraverser(this));
}

public static ExternalLinkAction.Constr constructor() {
return new ExternalLinkAction.Constr();
}

public class Constr {

/// <summary>
/// -1 marks that no name has been accepted; untypedVariantConstr requires this value, so it accepts
/// a name only once.
/// </summary>
private int chosen = -1;

private ExternalLinkAction resultOrNull = null;

public  Constr() {
}

public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
return new UntypedConstr(new UntypedVariantConstr(this));
}

/// <summary>
/// Requires done to have run first; before that resultOrNull is null and the ensure fails.
/// </summary>
public virtual ExternalLinkAction dispose() {
SchemaException.ensure(this.resultOrNull != null);
return this.resultOrNull;
}

public class UntypedVariantConstr : VariantConstr {

private ExternalLinkAction.Constr owner;

public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
throw SchemaException.err();
}

/// <summary>
/// Exact, case-sensitive comparison: "Add" is rejected, an unknown name throws, and a null name
/// throws NullReferenceException on Equals.
/// </summary>
public virtual void untypedVariantConstr(string variantName) {
SchemaException.ensure(owner.chosen == -1);
if (variantName.Equals("add")) {
owner.chosen = 0;
} 
else if (variantName.Equals("edit")) {
owner.chosen = 1;
} 
else if (variantName.Equals("delete")) {
owner.chosen = 2;
} 
else if (variantName.Equals("unknownVariant")) {
owner.chosen = 3;
} 
else {
throw SchemaException.err();
}
}

/// <summary>
/// Requires no prior result, so done works once; with no name chosen, -1 reaches the default branch
/// and throws.
/// </summary>
public virtual void done() {
SchemaException.ensure(owner.resultOrNull == null);
switch (owner.chosen) {
case 0: {
owner.resultOrNull = ExternalLinkAction.createAdd();
break;
}
case 1: {
owner.resultOrNull = ExternalLinkAction.createEdit();
break;
}
case 2: {
owner.resultOrNull = ExternalLinkAction.createDelete();
break;
}
case 3: {
owner.resultOrNull = ExternalLinkAction.createUnknownVariant();
break;
}
default: throw SchemaException.err();
}
}

public  UntypedVariantConstr(ExternalLinkAction.Constr a) {
owner = a;
}
}
}

public class VariantNameTraverser :  VariantTraverser {

private ExternalLinkAction action;

/// <summary>
/// No case holds a nested value, so there is nothing to traverse below the name.
/// </summary>
public virtual SchemaTraverser tryGetValue() {
return null;
}

public virtual string getVariantName() {
if (action.isAdd()) {
return "add";
} 
else if (action.isEdit()) {
return "edit";
} 
else if (action.isDelete()) {
return "delete";
} 
else if (action.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

public  VariantNameTraverser(ExternalLinkAction a) {
action = a;
}
}
}
}
