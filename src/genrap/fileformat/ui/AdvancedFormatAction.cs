/*
 * Represents three choices, none holding a value, as shared singleton instances keyed by an
 * integer variant 0, 1 or 2. The create methods return the singletons and the is-methods test the
 * integer. ToString, Traverser.getVariantName and ChoiceConstr.untypedVariantConstr map indexes to
 * and from the names leftToRightPar, rightToLeftPar and unknownVariant, which must stay the same
 * in all three. Building from a name calls asUntyped, then untypedVariantConstr, then done, then
 * dispose on one Constr.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.runtime.err;
namespace genrap.fileformat.ui {

public class AdvancedFormatAction : ImmObject {
public static readonly Schema SCHEMA = new Schema(typeof(AdvancedFormatAction));
public const string TYPE_NAME = "AdvancedFormatAction";
/// <summary>
/// The private constructor limits instances to these three, so equal variants are also the same
/// reference.
/// </summary>
private static readonly AdvancedFormatAction CONST_LEFTTORIGHTPAR = new AdvancedFormatAction(0);
private static readonly AdvancedFormatAction CONST_RIGHTTOLEFTPAR = new AdvancedFormatAction(1);
private static readonly AdvancedFormatAction CONST_UNKNOWNVARIANT = new AdvancedFormatAction(2);
// it's private to prevent instantiation in third parties
private readonly int variant;
private AdvancedFormatAction(int variant) {
this.variant = variant;
}
public static AdvancedFormatAction createLeftToRightPar() {
return CONST_LEFTTORIGHTPAR;
}
public static AdvancedFormatAction createRightToLeftPar() {
return CONST_RIGHTTOLEFTPAR;
}
public static AdvancedFormatAction createUnknownVariant() {
return CONST_UNKNOWNVARIANT;
}
/// <summary>
/// Recognised variants hit empty branches; only an index outside 0 to 2 reaches the else and throws
/// through Err.errM.
/// </summary>
public virtual void match() {
if (isLeftToRightPar()) {
} else if (isRightToLeftPar()) {
} else if (isUnknownVariant()) {
} else {
throw ocean.common.Err.errM(this);
}
}
public virtual bool isLeftToRightPar() {
return variant == 0 ? true : false;
}
public virtual bool isRightToLeftPar() {
return variant == 1 ? true : false;
}
public virtual bool isUnknownVariant() {
return variant == 2 ? true : false;
}
public override string ToString() {
if (isLeftToRightPar()) {
return "leftToRightPar";
}
if (isRightToLeftPar()) {
return "rightToLeftPar";
}
if (isUnknownVariant()) {
return "unknownVariant";
}
throw SchemaException.err();
}
/// <summary>
/// Equality is by variant index, and null yields false.
/// </summary>
public virtual bool eq(AdvancedFormatAction obj) {
if (obj == null) {
return false;
}
return variant == obj.variant ? true : false;
}
public override bool Equals(object obj) {
return obj is AdvancedFormatAction && eq((AdvancedFormatAction) obj) ? true : false;
}
private const int TYPE_HASH = -1555752337;
/// <summary>
/// Before the xor with TYPE_HASH, variant 0 gives 1601, variant 1 gives -78 + 1601 = 1523, and
/// variant 2 gives 2 * -77 + 1601 = 1447.
/// </summary>
public override int GetHashCode() {
return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}
public virtual SchemaTraverser traverser() {
return new SchemaTraverser(new Traverser(this));
}
public class Traverser : VariantTraverser {
private readonly AdvancedFormatAction owner;
public Traverser(AdvancedFormatAction owner) {
this.owner = owner;
}
/// <summary>
/// Returns null because no variant carries a value under its name.
/// </summary>
public virtual SchemaTraverser tryGetValue() {
return null;
}
public virtual string getVariantName() {
if (owner.isLeftToRightPar()) {
return "leftToRightPar";
}
if (owner.isRightToLeftPar()) {
return "rightToLeftPar";
}
if (owner.isUnknownVariant()) {
return "unknownVariant";
}
throw SchemaException.err();
}
}
public class Constr {

/// <summary>
/// -1 marks that no name has been accepted yet; while it stays -1, done throws in its default case.
/// </summary>
private int chosen;
private AdvancedFormatAction resultOrNull;
public Constr() {
chosen = -1;
resultOrNull = null;
}
public virtual UntypedConstr asUntyped() {
return new UntypedConstr(new ChoiceConstr(this));
}
public virtual AdvancedFormatAction dispose() {
SchemaException.ensure(resultOrNull != null);
return resultOrNull;
}
public class ChoiceConstr : VariantConstr {
private readonly Constr owner;
public ChoiceConstr(Constr owner) {
this.owner = owner;
}
/// <summary>
/// Always throws, because none of the three variants takes a nested value.
/// </summary>
public virtual UntypedConstr typedVariantConstr(string variantName) {
throw SchemaException.err();
}
public virtual void untypedVariantConstr(string variantName) {
// Allows one accepted name per Constr, matched exactly and case-sensitively; a name not listed
// throws.
SchemaException.ensure(owner.chosen == -1);
if (variantName.Equals("leftToRightPar")) {
owner.chosen = 0;
}
else if (variantName.Equals("rightToLeftPar")) {
owner.chosen = 1;
}
else if (variantName.Equals("unknownVariant")) {
owner.chosen = 2;
}
else {
throw SchemaException.err();
}
}
public virtual void done() {
// Stops done from running twice; dispose later requires the result that this sets.
SchemaException.ensure(owner.resultOrNull == null);
switch (owner.chosen) {
case 0:
owner.resultOrNull = createLeftToRightPar();
return;
case 1:
owner.resultOrNull = createRightToLeftPar();
return;
case 2:
owner.resultOrNull = createUnknownVariant();
return;
default:
throw SchemaException.err();
}
}
}
}
public static Constr constructor() {
return new Constr();
}
}
}
