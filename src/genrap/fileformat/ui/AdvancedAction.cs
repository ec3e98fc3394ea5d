/*
 * Models a closed set of eight choices, none holding a value, as shared singleton instances told
 * apart by an integer variant from 0 to 7. The create methods return the singletons and the
 * is-methods test the integer. ToString, the nested Traverser and the nested Constr map between
 * those integers and fixed variant names, and the names must stay the same in all three for a
 * value to read back as the one written. Building from a name uses one Constr in order: asUntyped
 * wraps it in a ChoiceConstr, untypedVariantConstr records the index, done picks the singleton,
 * and dispose returns it.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.runtime.err;
namespace genrap.fileformat.ui {

public class AdvancedAction : ImmObject {
public static readonly Schema SCHEMA = new Schema(typeof(AdvancedAction));
public const string TYPE_NAME = "AdvancedAction";
/// <summary>
/// Only these eight instances are built because the constructor is private, so two instances with
/// the same variant are also the same reference.
/// </summary>
private static readonly AdvancedAction CONST_EXPAND = new AdvancedAction(0);
private static readonly AdvancedAction CONST_REPLACEWITHAVG = new AdvancedAction(1);
private static readonly AdvancedAction CONST_REPLACEWITHCOUNT = new AdvancedAction(2);
private static readonly AdvancedAction CONST_REPLACEWITHEXISTS = new AdvancedAction(3);
private static readonly AdvancedAction CONST_REPLACEWITHMAX = new AdvancedAction(4);
private static readonly AdvancedAction CONST_REPLACEWITHMIN = new AdvancedAction(5);
private static readonly AdvancedAction CONST_REPLACEWITHSUM = new AdvancedAction(6);
private static readonly AdvancedAction CONST_UNKNOWNVARIANT = new AdvancedAction(7);
// it's private to prevent instantiation in third parties
private readonly int variant;
private AdvancedAction(int variant) {
this.variant = variant;
}
public static AdvancedAction createExpand() {
return CONST_EXPAND;
}
public static AdvancedAction createReplaceWithAvg() {
return CONST_REPLACEWITHAVG;
}
public static AdvancedAction createReplaceWithCount() {
return CONST_REPLACEWITHCOUNT;
}
public static AdvancedAction createReplaceWithExists() {
return CONST_REPLACEWITHEXISTS;
}
public static AdvancedAction createReplaceWithMax() {
return CONST_REPLACEWITHMAX;
}
public static AdvancedAction createReplaceWithMin() {
return CONST_REPLACEWITHMIN;
}
public static AdvancedAction createReplaceWithSum() {
return CONST_REPLACEWITHSUM;
}
public static AdvancedAction createUnknownVariant() {
return CONST_UNKNOWNVARIANT;
}
/// <summary>
/// Each recognised variant falls into an empty branch; only an integer outside 0 to 7 reaches the
/// else, which throws through Err.errM with this instance.
/// </summary>
public virtual void match() {
if (isExpand()) {
} else if (isReplaceWithAvg()) {
} else if (isReplaceWithCount()) {
} else if (isReplaceWithExists()) {
} else if (isReplaceWithMax()) {
} else if (isReplaceWithMin()) {
} else if (isReplaceWithSum()) {
} else if (isUnknownVariant()) {
} else {
throw ocean.common.Err.errM(this);
}
}
/// <summary>
/// Each is-method compares the stored integer with one fixed index, so exactly one of the eight
/// returns true for any instance.
/// </summary>
public virtual bool isExpand() {
return variant == 0 ? true : false;
}
public virtual bool isReplaceWithAvg() {
return variant == 1 ? true : false;
}
public virtual bool isReplaceWithCount() {
return variant == 2 ? true : false;
}
public virtual bool isReplaceWithExists() {
return variant == 3 ? true : false;
}
public virtual bool isReplaceWithMax() {
return variant == 4 ? true : false;
}
public virtual bool isReplaceWithMin() {
return variant == 5 ? true : false;
}
public virtual bool isReplaceWithSum() {
return variant == 6 ? true : false;
}
public virtual bool isUnknownVariant() {
return variant == 7 ? true : false;
}
public override string ToString() {
if (isExpand()) {
return "expand";
}
if (isReplaceWithAvg()) {
return "replaceWithAvg";
}
if (isReplaceWithCount()) {
return "replaceWithCount";
}
if (isReplaceWithExists()) {
return "replaceWithExists";
}
if (isReplaceWithMax()) {
return "replaceWithMax";
}
if (isReplaceWithMin()) {
return "replaceWithMin";
}
if (isReplaceWithSum()) {
return "replaceWithSum";
}
if (isUnknownVariant()) {
return "unknownVariant";
}
throw SchemaException.err();
}
/// <summary>
/// Compares by variant integer, not by reference; a null argument gives false instead of throwing.
/// </summary>
public virtual bool eq(AdvancedAction obj) {
if (obj == null) {
return false;
}
return variant == obj.variant ? true : false;
}
public override bool Equals(object obj) {
return obj is AdvancedAction && eq((AdvancedAction) obj) ? true : false;
}
private const int TYPE_HASH = -479691496;
/// <summary>
/// Multiply and add bind tighter than xor, so this is (variant * (variant - 79) + 1601) xor
/// TYPE_HASH. Before the xor, variant 1 gives -78 + 1601 = 1523 and variant 7 gives -504 + 1601 =
/// 1097. Equal variants hash equally, as Equals requires.
/// </summary>
public override int GetHashCode() {
return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}
public virtual SchemaTraverser traverser() {
return new SchemaTraverser(new Traverser(this));
}
public class Traverser : VariantTraverser {
private readonly AdvancedAction owner;
public Traverser(AdvancedAction owner) {
this.owner = owner;
}
/// <summary>
/// Returns null because no variant carries a value under its name.
/// </summary>
public virtual SchemaTraverser tryGetValue() {
return null;
}
public virtual string getVariantName() {
if (owner.isExpand()) {
return "expand";
}
if (owner.isReplaceWithAvg()) {
return "replaceWithAvg";
}
if (owner.isReplaceWithCount()) {
return "replaceWithCount";
}
if (owner.isReplaceWithExists()) {
return "replaceWithExists";
}
if (owner.isReplaceWithMax()) {
return "replaceWithMax";
}
if (owner.isReplaceWithMin()) {
return "replaceWithMin";
}
if (owner.isReplaceWithSum()) {
return "replaceWithSum";
}
if (owner.isUnknownVariant()) {
return "unknownVariant";
}
throw SchemaException.err();
}
}
public class Constr {

/// <summary>
/// Stays -1 until a variant name is accepted, then holds the index 0 to 7 that done turns into a
/// singleton.
/// </summary>
private int chosen;
private AdvancedAction resultOrNull;
public Constr() {
chosen = -1;
resultOrNull = null;
}
public virtual UntypedConstr asUntyped() {
return new UntypedConstr(new ChoiceConstr(this));
}
/// <summary>
/// Requires done to have run first; before that resultOrNull is still null and the ensure fails.
/// </summary>
public virtual AdvancedAction dispose() {
SchemaException.ensure(resultOrNull != null);
return resultOrNull;
}
public class ChoiceConstr : VariantConstr {
private readonly Constr owner;
public ChoiceConstr(Constr owner) {
this.owner = owner;
}
/// <summary>
/// Always throws, because none of these variants takes a nested value to construct.
/// </summary>
public virtual UntypedConstr typedVariantConstr(string variantName) {
throw SchemaException.err();
}
public virtual void untypedVariantConstr(string variantName) {
// The ensure lets one Constr accept only one name, so a second call fails. Matching is exact and
// case-sensitive, and a null name throws from the Equals call.
SchemaException.ensure(owner.chosen == -1);
if (variantName.Equals("expand")) {
owner.chosen = 0;
}
else if (variantName.Equals("replaceWithAvg")) {
owner.chosen = 1;
}
else if (variantName.Equals("replaceWithCount")) {
owner.chosen = 2;
}
else if (variantName.Equals("replaceWithExists")) {
owner.chosen = 3;
}
else if (variantName.Equals("replaceWithMax")) {
owner.chosen = 4;
}
else if (variantName.Equals("replaceWithMin")) {
owner.chosen = 5;
}
else if (variantName.Equals("replaceWithSum")) {
owner.chosen = 6;
}
else if (variantName.Equals("unknownVariant")) {
owner.chosen = 7;
}
else {
throw SchemaException.err();
}
}
public virtual void done() {
// done may run only once per Constr. If no name was chosen, chosen is still -1 and the default
// case throws.
SchemaException.ensure(owner.resultOrNull == null);
switch (owner.chosen) {
case 0:
owner.resultOrNull = createExpand();
return;
case 1:
owner.resultOrNull = createReplaceWithAvg();
return;
case 2:
owner.resultOrNull = createReplaceWithCount();
return;
case 3:
owner.resultOrNull = createReplaceWithExists();
return;
case 4:
owner.resultOrNull = createReplaceWithMax();
return;
case 5:
owner.resultOrNull = createReplaceWithMin();
return;
case 6:
owner.resultOrNull = createReplaceWithSum();
return;
case 7:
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
