/*
 * Represents five named expression actions as immutable values, with one preallocated instance for
 * each code from 0 to 4. Every create call returns that shared instance, so callers compare by
 * value through eq or Equals, both reduced to an integer comparison. Serialising runs through
 * traverser and VariantNameTraverser, which report the case name only. Deserialising runs through
 * Constr: its untyped wrapper receives a name, records the matching code once, and done stores the
 * shared instance for dispose to return. Adding a case needs a new code in the constants, the
 * is-methods, both name mappings, the done switch and ToString, kept in step.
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

public class ExpressionAction : schema.runtime.datatypes.ImmObject {

public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.getProcessNoTypeProc(typeof(genrap.fileformat.ui.ExpressionAction));

public const string TYPE_NAME = "ExpressionAction";

private const int TYPE_HASH = -1517162738;

/// <summary>
/// Codes 0 to 4 follow the order of the constants below; untypedVariantConstr and done rely on the
/// same numbering.
/// </summary>
private static readonly genrap.fileformat.ui.ExpressionAction CONST_SHOWEXPRFORMATDIALOG = new genrap.fileformat.ui.ExpressionAction(0);

private static readonly genrap.fileformat.ui.ExpressionAction CONST_ACCEPTEXPRESSION = new genrap.fileformat.ui.ExpressionAction(1);

private static readonly genrap.fileformat.ui.ExpressionAction CONST_CREATEEXPRESSION = new genrap.fileformat.ui.ExpressionAction(2);

private static readonly genrap.fileformat.ui.ExpressionAction CONST_CANCELEXPRESSION = new genrap.fileformat.ui.ExpressionAction(3);

private static readonly genrap.fileformat.ui.ExpressionAction CONST_UNKNOWNVARIANT = new genrap.fileformat.ui.ExpressionAction(4);

private readonly int variant;

private  ExpressionAction(int variant) {
this.variant = variant;
}

public static genrap.fileformat.ui.ExpressionAction createShowExprFormatDialog() {
return genrap.fileformat.ui.ExpressionAction.CONST_SHOWEXPRFORMATDIALOG;
}
public static genrap.fileformat.ui.ExpressionAction createAcceptExpression() {
return genrap.fileformat.ui.ExpressionAction.CONST_ACCEPTEXPRESSION;
}
public static genrap.fileformat.ui.ExpressionAction createCreateExpression() {
return genrap.fileformat.ui.ExpressionAction.CONST_CREATEEXPRESSION;
}
public static genrap.fileformat.ui.ExpressionAction createCancelExpression() {
return genrap.fileformat.ui.ExpressionAction.CONST_CANCELEXPRESSION;
}
public static genrap.fileformat.ui.ExpressionAction createUnknownVariant() {
return genrap.fileformat.ui.ExpressionAction.CONST_UNKNOWNVARIANT;
}

/// <summary>
/// Returns silently for any of the five codes and throws Err.errM otherwise, so it confirms the
/// code is in range.
/// </summary>
public virtual void match() {
if(this.isShowExprFormatDialog()) {
} 
else if(this.isAcceptExpression()) {
} 
else if(this.isCreateExpression()) {
} 
else if(this.isCancelExpression()) {
} 
else if(this.isUnknownVariant()) {
} 
else {
throw Err.errM(this);
}
}

public virtual bool isShowExprFormatDialog() {
return variant == 0;
}
public virtual bool isAcceptExpression() {
return variant == 1;
}
public virtual bool isCreateExpression() {
return variant == 2;
}
public virtual bool isCancelExpression() {
return variant == 3;
}
public virtual bool isUnknownVariant() {
return variant == 4;
}

/// <summary>
/// Produces the same names that untypedVariantConstr accepts; an out-of-range code throws rather
/// than yielding an empty string.
/// </summary>
public override string ToString() {
if (this.isShowExprFormatDialog()) {
return "showExprFormatDialog";
} 
else if (this.isAcceptExpression()) {
return "acceptExpression";
} 
else if (this.isCreateExpression()) {
return "createExpression";
} 
else if (this.isCancelExpression()) {
return "cancelExpression";
} 
else if (this.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

public virtual bool eq(genrap.fileformat.ui.ExpressionAction obj) {
if (obj == null) {
return false;
}
return variant == obj.variant;
}

/// <summary>
/// Any object of another type, including null, gives false; a matching type defers to eq.
/// </summary>
public override bool Equals(object o) {
if (o is ExpressionAction) {
return eq((ExpressionAction) o);
} 
else {
return false;
}
}

/// <summary>
/// The sum is computed before the XOR: code 1 gives 1 * (1 - 79) + 1601 = 1523 and code 4 gives 4 *
/// (4 - 75 - 4) + 1601 = 1301, each then XORed with TYPE_HASH, so distinct codes give distinct
/// hashes.
/// </summary>
public override int GetHashCode() {
return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}

public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
return new SchemaTraverser(new VariantNameTraverser(this));
}

public static ExpressionAction.Constr constructor() {
return new ExpressionAction.Constr();
}

public class Constr {

/// <summary>
/// Starts at -1, meaning nothing chosen; it moves to 0 to 4 once a name is recognised.
/// </summary>
private int chosen = -1;

/// <summary>
/// Stays null until done runs, and dispose refuses to return while it is null.
/// </summary>
private ExpressionAction resultOrNull = null;

public  Constr() {
}

public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
return new UntypedConstr(new UntypedVariantConstr(this));
}

public virtual ExpressionAction dispose() {
SchemaException.ensure(this.resultOrNull != null);
return this.resultOrNull;
}

public class UntypedVariantConstr : VariantConstr {

private ExpressionAction.Constr owner;

/// <summary>
/// The cases carry no value, so there is no typed constructor to return and every call throws.
/// </summary>
public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
throw SchemaException.err();
}

/// <summary>
/// Requires chosen to still be -1, so a second name on the same Constr fails; names are compared
/// with exact, case-sensitive string equality.
/// </summary>
public virtual void untypedVariantConstr(string variantName) {
SchemaException.ensure(owner.chosen == -1);
if (variantName.Equals("showExprFormatDialog")) {
owner.chosen = 0;
} 
else if (variantName.Equals("acceptExpression")) {
owner.chosen = 1;
} 
else if (variantName.Equals("createExpression")) {
owner.chosen = 2;
} 
else if (variantName.Equals("cancelExpression")) {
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
/// Requires no earlier result, so repeated done calls fail; a Constr that never got a name still
/// holds -1 and falls to the default throw.
/// </summary>
public virtual void done() {
SchemaException.ensure(owner.resultOrNull == null);
switch (owner.chosen) {
case 0: {
owner.resultOrNull = ExpressionAction.createShowExprFormatDialog();
break;
}
case 1: {
owner.resultOrNull = ExpressionAction.createAcceptExpression();
break;
}
case 2: {
owner.resultOrNull = ExpressionAction.createCreateExpression();
break;
}
case 3: {
owner.resultOrNull = ExpressionAction.createCancelExpression();
break;
}
case 4: {
owner.resultOrNull = ExpressionAction.createUnknownVariant();
break;
}
default: throw SchemaException.err();
}
}

public  UntypedVariantConstr(ExpressionAction.Constr a) {
owner = a;
}
}
}

public class VariantNameTraverser :  VariantTraverser {

private ExpressionAction action;

/// <summary>
/// Null means the case has no nested value to traverse.
/// </summary>
public virtual SchemaTraverser tryGetValue() {
return null;
}

/// <summary>
/// Repeats the mapping in ToString; both must give the same name for each code.
/// </summary>
public virtual string getVariantName() {
if (action.isShowExprFormatDialog()) {
return "showExprFormatDialog";
} 
else if (action.isAcceptExpression()) {
return "acceptExpression";
} 
else if (action.isCreateExpression()) {
return "createExpression";
} 
else if (action.isCancelExpression()) {
return "cancelExpression";
} 
else if (action.isUnknownVariant()) {
return "unknownVariant";
} 
else {
throw SchemaException.err();
}
}

public  VariantNameTraverser(ExpressionAction a) {
action = a;
}
}
}
}
