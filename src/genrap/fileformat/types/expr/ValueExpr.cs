/*
 * Represents an immutable tagged union of value-expression variants. Each instance holds an
 * integer variant tag, which the factories here set from 0 to 23, and a payload object. Instances
 * are created through static create and mk factories and read back through paired is and as
 * accessors; each as accessor checks the tag before it casts. The nested Constr builds an instance
 * step by step for generic schema code: asUntyped wraps it in VariantConstrImpl, which takes one
 * variant name, hands back a sub-constructor for that variant's payload, and on done turns the
 * finished payload into a ValueExpr that dispose returns. VariantTraverserImpl runs the other way,
 * reporting the variant name and a traverser over the payload, using the same names the
 * constructor accepts.
 */
using System.ComponentModel;
namespace genrap
{
	namespace fileformat
	{
		namespace types
		{
			namespace expr
			{
				using schema.runtime.accessors.constructors;
				using schema.runtime.accessors.traversers;
				using schema.runtime.accessors.types;
                using System;
				using ocean.common;
				using genrap.fileformat.types.datatypes;
				using schema.runtime.datatypes;
				using schema.runtime.err;
				using schema.runtime.types;
				
				
				/// <summary>
				/// Immutable value whose meaning is set by variant. The value field holds the
				/// payload for every variant except error and unknownVariant, which carry none.
				/// Several variants share a payload type: exists, count and forExpr all hold a
				/// ForExpr, and existsWithRef and countWithRef both hold a ForExprVal. So the tag,
				/// not the payload's runtime type, is what tells these variants apart in accessors,
				/// equality, hashing, ToString and traversal.
				/// </summary>
				[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class ValueExpr : schema.runtime.datatypes.ImmObject
				{
					/// <summary>
					/// Schema descriptor for this type, built from its runtime type once when the
					/// class is initialized.
					/// </summary>
					public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ValueExpr));
					public const System.String TYPE_NAME = "ValueExpr";
					/// <summary>
					/// Filler value for GetHashCode. It is mixed in when there is no payload, and
					/// it replaces a computed hash of zero so that zero can keep meaning "not yet
					/// computed".
					/// </summary>
					private const int TYPE_HASH = 1237827302;
					/// <summary>
					/// Cached hash code, where 0 means not yet computed. It is the only field that
					/// is not readonly, and GetHashCode writes it lazily on first use.
					/// </summary>
					private int hash;
					/// <summary>
					/// Shared instance for the payload-free error variant, tag 15. createError
					/// returns it instead of allocating, so every error value built through this
					/// class is this same object.
					/// </summary>
					private static readonly ValueExpr CONST_ERROR = new ValueExpr(15);
					/// <summary>
					/// Shared instance for the payload-free unknownVariant, tag 23.
					/// createUnknownVariant returns it, so all such values built here are one
					/// object.
					/// </summary>
					private static readonly ValueExpr CONST_UNKNOWNVARIANT = new ValueExpr(23);
					/// <summary>
					/// Variant tag. Every is method compares it against one fixed number, so the
					/// numbers used in the create factories, the is methods and the switch in
					/// VariantConstrImpl.done must stay in step, or values would be misread.
					/// </summary>
					private readonly int variant;
					/// <summary>
					/// Payload for the chosen variant, stored as object and cast back by the
					/// matching as accessor. It is null only for the two payload-free variants,
					/// because the two-argument constructor rejects null.
					/// </summary>
					private readonly System.Object value;
					/// <summary>
					/// Mutable builder for one ValueExpr. It records the chosen variant in chosen,
					/// keeps the sub-constructor for that variant in the matching field, and stores
					/// the built value in resultOrNull. The order is: asUntyped, then one
					/// typedVariantConstr or untypedVariantConstr call on the returned wrapper,
					/// then filling the sub-constructor, then done, then dispose. Steps out of
					/// order fail the SchemaException checks.
					/// </summary>
					[com.ms.vjsharp.cor.JavaFlags(41)]
					public class Constr
					{
						/// <summary>
						/// Variant-constructor view over an enclosing Constr. It holds no state of
						/// its own: the chosen tag, the sub-constructors and the result all live in
						/// the Constr. So every wrapper that asUntyped makes for the same Constr
						/// sees and changes the same state.
						/// </summary>
						[com.ms.vjsharp.cor.InnerAttribute()]
						[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
						[com.ms.vjsharp.cor.JavaFlags(32)]
						public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
						{
							[com.ms.vjsharp.cor.JavaFlags(4227077)]
							[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							public virtual System.Object MemberwiseClone()
							{
								com.ms.vjsharp.lang.ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							
							public VariantConstrImpl(ValueExpr.Constr enclosing_instance)
							{
								{
									this.constr = enclosing_instance;
								}
							}
							/// <summary>
							/// Builder whose fields this wrapper reads and writes.
							/// </summary>
							[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
							[com.ms.vjsharp.cor.JavaFlags(32770)]
							private ValueExpr.Constr constr;
							/// <summary>
							/// Selects a variant that has a payload, by name, and returns an
							/// untyped constructor for that payload, which the caller fills before
							/// calling done. Only one variant may be picked per builder: a second
							/// call fails the check below because chosen is no longer -1. The
							/// accepted names must match those returned by
							/// VariantTraverserImpl.getVariantName.
							/// </summary>
							public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
							{
								// Rejects a second variant choice on the same builder, whether the
								// first went through this method or untypedVariantConstr.
								SchemaException.ensure(this.constr.chosen == - 1);
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "constVal"))
								{
									this.constr.chosen = 0;
									this.constr.constValConstr = genrap.fileformat.types.datatypes.TypedValue.constructor();
									return this.constr.constValConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "parentheses"))
								{
									this.constr.chosen = 1;
									// A parenthesised expression nests a whole ValueExpr, so its
									// payload builder is another Constr of this same type, which
									// allows nesting to any depth.
									this.constr.parenthesesConstr = ValueExpr.constructor();
									return this.constr.parenthesesConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "valueParam"))
								{
									this.constr.chosen = 2;
									// String and int payloads have no dedicated builder. A
									// SimpleConstr collects them and is wrapped directly in an
									// UntypedConstr, and done later reads it back with asString or
									// asInt.
									this.constr.valueParamConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
									return new UntypedConstr(this.constr.valueParamConstr);
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "empty"))
								{
									this.constr.chosen = 3;
									this.constr.emptyConstr = EmptyValueExpr.constructor();
									return this.constr.emptyConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unary"))
								{
									this.constr.chosen = 4;
									this.constr.unaryConstr = UnaryValueExpr.constructor();
									return this.constr.unaryConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "binaryExpr"))
								{
									this.constr.chosen = 5;
									this.constr.binaryExprConstr = BinaryValueExpr.constructor();
									return this.constr.binaryExprConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "multiExpr"))
								{
									this.constr.chosen = 6;
									this.constr.multiExprConstr = MultiValueExpr.constructor();
									return this.constr.multiExprConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "attribute"))
								{
									this.constr.chosen = 7;
									this.constr.attributeConstr = AttrValueExpr.constructor();
									return this.constr.attributeConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "valueRef"))
								{
									this.constr.chosen = 8;
									this.constr.valueRefConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
									return new UntypedConstr(this.constr.valueRefConstr);
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "valueRefExt"))
								{
									this.constr.chosen = 9;
									this.constr.valueRefExtConstr = LocalEnvRef.constructor();
									return this.constr.valueRefExtConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "aggregation"))
								{
									this.constr.chosen = 10;
									this.constr.aggregationConstr = AggregationExpr.constructor();
									return this.constr.aggregationConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "cmpMany"))
								{
									this.constr.chosen = 11;
									this.constr.cmpManyConstr = CmpManyExpr.constructor();
									return this.constr.cmpManyConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "exists"))
								{
									this.constr.chosen = 12;
									// exists, count and forExpr all use a ForExpr.Constr. Only the
									// tag stored in chosen (12, 13 or 17) records which name was
									// given.
									this.constr.existsConstr = ForExpr.constructor();
									return this.constr.existsConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "count"))
								{
									this.constr.chosen = 13;
									this.constr.countConstr = ForExpr.constructor();
									return this.constr.countConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "exprRef"))
								{
									this.constr.chosen = 14;
									this.constr.exprRefConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
									return new UntypedConstr(this.constr.exprRefConstr);
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "specialSql"))
								{
									// specialSql takes tag 16 because 15 belongs to the
									// payload-free error variant, which is chosen through
									// untypedVariantConstr instead.
									this.constr.chosen = 16;
									this.constr.specialSqlConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
									return new UntypedConstr(this.constr.specialSqlConstr);
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "forExpr"))
								{
									this.constr.chosen = 17;
									this.constr.forExprConstr = ForExpr.constructor();
									return this.constr.forExprConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "aggregationWithRef"))
								{
									this.constr.chosen = 18;
									this.constr.aggregationWithRefConstr = AggregationWithRefExpr.constructor();
									return this.constr.aggregationWithRefConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "cmpManyWithRef"))
								{
									this.constr.chosen = 19;
									this.constr.cmpManyWithRefConstr = CmpManyWithRefExpr.constructor();
									return this.constr.cmpManyWithRefConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "existsWithRef"))
								{
									this.constr.chosen = 20;
									// existsWithRef and countWithRef share ForExprVal.Constr; tags
									// 20 and 21 keep them apart.
									this.constr.existsWithRefConstr = ForExprVal.constructor();
									return this.constr.existsWithRefConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "countWithRef"))
								{
									this.constr.chosen = 21;
									this.constr.countWithRefConstr = ForExprVal.constructor();
									return this.constr.countWithRefConstr.asUntyped();
								}
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "hierarchyExpr"))
								{
									this.constr.chosen = 22;
									this.constr.hierarchyExprConstr = HierarchyExpr.constructor();
									return this.constr.hierarchyExprConstr.asUntyped();
								}
								// Any other name, including the payload-free names error and
								// unknownVariant, is rejected here.
								throw SchemaException.err();
							}
							/// <summary>
							/// Selects one of the two variants that carry no payload, so nothing
							/// needs filling before done. As on the typed path, it is accepted only
							/// while no variant has been chosen; any other name throws.
							/// </summary>
							public virtual void  untypedVariantConstr(System.String variantName)
							{
								SchemaException.ensure(this.constr.chosen == - 1);
								if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "error"))
								{
									this.constr.chosen = 15;
								}
								else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
								{
									this.constr.chosen = 23;
								}
								else
								{
									throw SchemaException.err();
								}
							}
							/// <summary>
							/// Turns the chosen sub-constructor's result into a ValueExpr and
							/// stores it for dispose. It may run only once per builder, and the
							/// switch maps each tag back to the factory matching the name chosen
							/// earlier. If no variant was chosen, chosen is still -1, so the
							/// default branch throws.
							/// </summary>
							public virtual void  done()
							{
								SchemaException.ensure(this.constr.resultOrNull == null);
								switch (this.constr.chosen)
								{
									
									case 0: 
										this.constr.resultOrNull = ValueExpr.createConstVal(this.constr.constValConstr.dispose());
										break;
									
									case 1: 
										this.constr.resultOrNull = ValueExpr.createParentheses(this.constr.parenthesesConstr.dispose());
										break;
									
									case 2: 
										// valueParam, exprRef and specialSql read their
										// SimpleConstr back as a string; valueRef reads an int
										// instead.
										this.constr.resultOrNull = ValueExpr.createValueParam(this.constr.valueParamConstr.dispose().asString());
										break;
									
									case 3: 
										this.constr.resultOrNull = ValueExpr.createEmpty(this.constr.emptyConstr.dispose());
										break;
									
									case 4: 
										this.constr.resultOrNull = ValueExpr.createUnary(this.constr.unaryConstr.dispose());
										break;
									
									case 5: 
										this.constr.resultOrNull = ValueExpr.createBinaryExpr(this.constr.binaryExprConstr.dispose());
										break;
									
									case 6: 
										this.constr.resultOrNull = ValueExpr.createMultiExpr(this.constr.multiExprConstr.dispose());
										break;
									
									case 7: 
										this.constr.resultOrNull = ValueExpr.createAttribute(this.constr.attributeConstr.dispose());
										break;
									
									case 8: 
										// The int goes through createValueRef, which boxes it for
										// storage in value.
										this.constr.resultOrNull = ValueExpr.createValueRef(this.constr.valueRefConstr.dispose().asInt());
										break;
									
									case 9: 
										this.constr.resultOrNull = ValueExpr.createValueRefExt(this.constr.valueRefExtConstr.dispose());
										break;
									
									case 10: 
										this.constr.resultOrNull = ValueExpr.createAggregation(this.constr.aggregationConstr.dispose());
										break;
									
									case 11: 
										this.constr.resultOrNull = ValueExpr.createCmpMany(this.constr.cmpManyConstr.dispose());
										break;
									
									case 12: 
										this.constr.resultOrNull = ValueExpr.createExists(this.constr.existsConstr.dispose());
										break;
									
									case 13: 
										this.constr.resultOrNull = ValueExpr.createCount(this.constr.countConstr.dispose());
										break;
									
									case 14: 
										this.constr.resultOrNull = ValueExpr.createExprRef(this.constr.exprRefConstr.dispose().asString());
										break;
									
									case 15: 
										// Payload-free variants return the shared singletons, so
										// no sub-constructor is read here.
										this.constr.resultOrNull = ValueExpr.createError();
										break;
									
									case 16: 
										this.constr.resultOrNull = ValueExpr.createSpecialSql(this.constr.specialSqlConstr.dispose().asString());
										break;
									
									case 17: 
										this.constr.resultOrNull = ValueExpr.createForExpr(this.constr.forExprConstr.dispose());
										break;
									
									case 18: 
										this.constr.resultOrNull = ValueExpr.createAggregationWithRef(this.constr.aggregationWithRefConstr.dispose());
										break;
									
									case 19: 
										this.constr.resultOrNull = ValueExpr.createCmpManyWithRef(this.constr.cmpManyWithRefConstr.dispose());
										break;
									
									case 20: 
										this.constr.resultOrNull = ValueExpr.createExistsWithRef(this.constr.existsWithRefConstr.dispose());
										break;
									
									case 21: 
										this.constr.resultOrNull = ValueExpr.createCountWithRef(this.constr.countWithRefConstr.dispose());
										break;
									
									case 22: 
										this.constr.resultOrNull = ValueExpr.createHierarchyExpr(this.constr.hierarchyExprConstr.dispose());
										break;
									
									case 23: 
										this.constr.resultOrNull = ValueExpr.createUnknownVariant();
										break;
									
									default: 
										throw SchemaException.err();
									
								}
							}
							[com.ms.vjsharp.cor.JavaFlags(4227073)]
							public override System.String ToString()
							{
								return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
							}
						}
						[com.ms.vjsharp.cor.JavaFlags(4227077)]
						[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual System.Object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						[com.ms.vjsharp.cor.JavaFlags(2)]
						public Constr()
						{
							InitBlock();
						}
						/// <summary>
						/// Puts the builder in its starting state: no sub-constructor, no result,
						/// and chosen set to -1. Both variant-selection methods check for that -1
						/// marker before they accept a name.
						/// </summary>
						private void  InitBlock()
						{
							constValConstr = null;
							parenthesesConstr = null;
							valueParamConstr = null;
							emptyConstr = null;
							unaryConstr = null;
							binaryExprConstr = null;
							multiExprConstr = null;
							attributeConstr = null;
							valueRefConstr = null;
							valueRefExtConstr = null;
							aggregationConstr = null;
							cmpManyConstr = null;
							existsConstr = null;
							countConstr = null;
							exprRefConstr = null;
							specialSqlConstr = null;
							forExprConstr = null;
							aggregationWithRefConstr = null;
							cmpManyWithRefConstr = null;
							existsWithRefConstr = null;
							countWithRefConstr = null;
							hierarchyExprConstr = null;
							chosen = - 1;
							resultOrNull = null;
						}
						/// <summary>
						/// One slot for each payload-bearing variant. Only the slot for the chosen
						/// variant is assigned; the others stay null for the builder's lifetime.
						/// </summary>
						private genrap.fileformat.types.datatypes.TypedValue.Constr constValConstr;
						private ValueExpr.Constr parenthesesConstr;
						private schema.runtime.accessors.constructors.SimpleConstr valueParamConstr;
						private EmptyValueExpr.Constr emptyConstr;
						private UnaryValueExpr.Constr unaryConstr;
						private BinaryValueExpr.Constr binaryExprConstr;
						private MultiValueExpr.Constr multiExprConstr;
						private AttrValueExpr.Constr attributeConstr;
						private schema.runtime.accessors.constructors.SimpleConstr valueRefConstr;
						private LocalEnvRef.Constr valueRefExtConstr;
						private AggregationExpr.Constr aggregationConstr;
						private CmpManyExpr.Constr cmpManyConstr;
						private ForExpr.Constr existsConstr;
						private ForExpr.Constr countConstr;
						private schema.runtime.accessors.constructors.SimpleConstr exprRefConstr;
						private schema.runtime.accessors.constructors.SimpleConstr specialSqlConstr;
						private ForExpr.Constr forExprConstr;
						private AggregationWithRefExpr.Constr aggregationWithRefConstr;
						private CmpManyWithRefExpr.Constr cmpManyWithRefConstr;
						private ForExprVal.Constr existsWithRefConstr;
						private ForExprVal.Constr countWithRefConstr;
						private HierarchyExpr.Constr hierarchyExprConstr;
						/// <summary>
						/// Tag of the chosen variant, or -1 while none has been chosen; done
						/// switches on it.
						/// </summary>
						private int chosen;
						/// <summary>
						/// Built value. It is null until done runs, and both done and dispose check
						/// that.
						/// </summary>
						private ValueExpr resultOrNull;
						/// <summary>
						/// Exposes this builder to generic schema code as an untyped variant
						/// constructor. Each call makes a fresh wrapper, but all of them share this
						/// builder's state.
						/// </summary>
						public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
						{
							return new UntypedConstr(new ValueExpr.Constr.VariantConstrImpl(this));
						}
						/// <summary>
						/// Returns the value built by done; a call before done fails the check. It
						/// does not clear resultOrNull, so repeated calls return the same instance.
						/// </summary>
						public virtual ValueExpr dispose()
						{
							SchemaException.ensure(this.resultOrNull != null);
							return resultOrNull;
						}
						[com.ms.vjsharp.cor.JavaFlags(4227073)]
						public override System.String ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
					}
					
					
					/// <summary>
					/// Constructor for payload-free variants. value stays null, which eq and
					/// GetHashCode treat as a separate case.
					/// </summary>
					private ValueExpr(int variant)
					{
						{
							hash = 0;
							this.variant = variant;
							this.value = null;
						}
					}
					/// <summary>
					/// Constructor for variants with a payload.
					/// </summary>
					private ValueExpr(int variant, System.Object value)
					{
						{
							hash = 0;
							// A null payload is refused, so a null in value marks only the
							// payload-free variants and the as accessors never return null.
							SchemaException.ensure(value != null);
							this.variant = variant;
							this.value = value;
						}
					}
					/// <summary>
					/// Each create factory pairs its payload with one fixed tag. It allocates a new
					/// instance each time, except createError and createUnknownVariant.
					/// </summary>
					public static ValueExpr createConstVal(genrap.fileformat.types.datatypes.TypedValue value)
					{
						return new ValueExpr(0, value);
					}
					public static ValueExpr createParentheses(ValueExpr value)
					{
						return new ValueExpr(1, value);
					}
					public static ValueExpr createValueParam(System.String value)
					{
						return new ValueExpr(2, value);
					}
					public static ValueExpr createEmpty(EmptyValueExpr value)
					{
						return new ValueExpr(3, value);
					}
					public static ValueExpr createUnary(UnaryValueExpr value)
					{
						return new ValueExpr(4, value);
					}
					public static ValueExpr createBinaryExpr(BinaryValueExpr value)
					{
						return new ValueExpr(5, value);
					}
					public static ValueExpr createMultiExpr(MultiValueExpr value)
					{
						return new ValueExpr(6, value);
					}
					public static ValueExpr createAttribute(AttrValueExpr value)
					{
						return new ValueExpr(7, value);
					}
					/// <summary>
					/// The int is boxed in a java.lang.Integer because value is an object field;
					/// asValueRef unboxes it with intValue.
					/// </summary>
					public static ValueExpr createValueRef(int value)
					{
						return new ValueExpr(8, new java.lang.Integer(value));
					}
					public static ValueExpr createValueRefExt(LocalEnvRef value)
					{
						return new ValueExpr(9, value);
					}
					public static ValueExpr createAggregation(AggregationExpr value)
					{
						return new ValueExpr(10, value);
					}
					public static ValueExpr createCmpMany(CmpManyExpr value)
					{
						return new ValueExpr(11, value);
					}
					public static ValueExpr createExists(ForExpr value)
					{
						return new ValueExpr(12, value);
					}
					public static ValueExpr createCount(ForExpr value)
					{
						return new ValueExpr(13, value);
					}
					public static ValueExpr createExprRef(System.String value)
					{
						return new ValueExpr(14, value);
					}
					/// <summary>
					/// Returns the shared instance, so errors built through this class compare
					/// equal by reference as well as by eq.
					/// </summary>
					public static ValueExpr createError()
					{
						return CONST_ERROR;
					}
					public static ValueExpr createSpecialSql(System.String value)
					{
						return new ValueExpr(16, value);
					}
					public static ValueExpr createForExpr(ForExpr value)
					{
						return new ValueExpr(17, value);
					}
					public static ValueExpr createAggregationWithRef(AggregationWithRefExpr value)
					{
						return new ValueExpr(18, value);
					}
					public static ValueExpr createCmpManyWithRef(CmpManyWithRefExpr value)
					{
						return new ValueExpr(19, value);
					}
					public static ValueExpr createExistsWithRef(ForExprVal value)
					{
						return new ValueExpr(20, value);
					}
					public static ValueExpr createCountWithRef(ForExprVal value)
					{
						return new ValueExpr(21, value);
					}
					public static ValueExpr createHierarchyExpr(HierarchyExpr value)
					{
						return new ValueExpr(22, value);
					}
					public static ValueExpr createUnknownVariant()
					{
						return CONST_UNKNOWNVARIANT;
					}
					/// <summary>
					/// Each is method tests the tag alone, so exactly one of them is true for any
					/// instance made by the factories here.
					/// </summary>
					public virtual bool isConstVal()
					{
						return variant == 0;
					}
					/// <summary>
					/// Each as accessor checks its tag first and fails for any other variant.
					/// Callers must test with the matching is method before reading; after that
					/// check the cast matches what the factory for that tag stored.
					/// </summary>
					public virtual genrap.fileformat.types.datatypes.TypedValue asConstVal()
					{
						SchemaException.ensure(isConstVal());
						return (genrap.fileformat.types.datatypes.TypedValue) value;
					}
					public virtual bool isParentheses()
					{
						return variant == 1;
					}
					public virtual ValueExpr asParentheses()
					{
						SchemaException.ensure(isParentheses());
						return (ValueExpr) value;
					}
					public virtual bool isValueParam()
					{
						return variant == 2;
					}
					public virtual System.String asValueParam()
					{
						SchemaException.ensure(isValueParam());
						// String payloads are read back through VerifierFix.genCastToString rather
						// than a plain cast; asExprRef and asSpecialSql do the same.
						return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
					}
					public virtual bool isEmpty()
					{
						return variant == 3;
					}
					public virtual EmptyValueExpr asEmpty()
					{
						SchemaException.ensure(isEmpty());
						return (EmptyValueExpr) value;
					}
					public virtual bool isUnary()
					{
						return variant == 4;
					}
					public virtual UnaryValueExpr asUnary()
					{
						SchemaException.ensure(isUnary());
						return (UnaryValueExpr) value;
					}
					public virtual bool isBinaryExpr()
					{
						return variant == 5;
					}
					public virtual BinaryValueExpr asBinaryExpr()
					{
						SchemaException.ensure(isBinaryExpr());
						return (BinaryValueExpr) value;
					}
					public virtual bool isMultiExpr()
					{
						return variant == 6;
					}
					public virtual MultiValueExpr asMultiExpr()
					{
						SchemaException.ensure(isMultiExpr());
						return (MultiValueExpr) value;
					}
					public virtual bool isAttribute()
					{
						return variant == 7;
					}
					public virtual AttrValueExpr asAttribute()
					{
						SchemaException.ensure(isAttribute());
						return (AttrValueExpr) value;
					}
					public virtual bool isValueRef()
					{
						return variant == 8;
					}
					public virtual int asValueRef()
					{
						SchemaException.ensure(isValueRef());
						// Unboxes the Integer stored by createValueRef. Only tag 8 stores an
						// Integer, and the check above confirms the tag.
						return ((java.lang.Integer) value).intValue();
					}
					public virtual bool isValueRefExt()
					{
						return variant == 9;
					}
					public virtual LocalEnvRef asValueRefExt()
					{
						SchemaException.ensure(isValueRefExt());
						return (LocalEnvRef) value;
					}
					public virtual bool isAggregation()
					{
						return variant == 10;
					}
					public virtual AggregationExpr asAggregation()
					{
						SchemaException.ensure(isAggregation());
						return (AggregationExpr) value;
					}
					public virtual bool isCmpMany()
					{
						return variant == 11;
					}
					public virtual CmpManyExpr asCmpMany()
					{
						SchemaException.ensure(isCmpMany());
						return (CmpManyExpr) value;
					}
					public virtual bool isExists()
					{
						return variant == 12;
					}
					public virtual ForExpr asExists()
					{
						SchemaException.ensure(isExists());
						return (ForExpr) value;
					}
					public virtual bool isCount()
					{
						return variant == 13;
					}
					public virtual ForExpr asCount()
					{
						SchemaException.ensure(isCount());
						return (ForExpr) value;
					}
					public virtual bool isExprRef()
					{
						return variant == 14;
					}
					public virtual System.String asExprRef()
					{
						SchemaException.ensure(isExprRef());
						return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
					}
					/// <summary>
					/// error and unknownVariant have only an is test and no as accessor, because
					/// they hold no payload.
					/// </summary>
					public virtual bool isError()
					{
						return variant == 15;
					}
					public virtual bool isSpecialSql()
					{
						return variant == 16;
					}
					public virtual System.String asSpecialSql()
					{
						SchemaException.ensure(isSpecialSql());
						return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
					}
					public virtual bool isForExpr()
					{
						return variant == 17;
					}
					public virtual ForExpr asForExpr()
					{
						SchemaException.ensure(isForExpr());
						return (ForExpr) value;
					}
					public virtual bool isAggregationWithRef()
					{
						return variant == 18;
					}
					public virtual AggregationWithRefExpr asAggregationWithRef()
					{
						SchemaException.ensure(isAggregationWithRef());
						return (AggregationWithRefExpr) value;
					}
					public virtual bool isCmpManyWithRef()
					{
						return variant == 19;
					}
					public virtual CmpManyWithRefExpr asCmpManyWithRef()
					{
						SchemaException.ensure(isCmpManyWithRef());
						return (CmpManyWithRefExpr) value;
					}
					public virtual bool isExistsWithRef()
					{
						return variant == 20;
					}
					public virtual ForExprVal asExistsWithRef()
					{
						SchemaException.ensure(isExistsWithRef());
						return (ForExprVal) value;
					}
					public virtual bool isCountWithRef()
					{
						return variant == 21;
					}
					public virtual ForExprVal asCountWithRef()
					{
						SchemaException.ensure(isCountWithRef());
						return (ForExprVal) value;
					}
					public virtual bool isHierarchyExpr()
					{
						return variant == 22;
					}
					public virtual HierarchyExpr asHierarchyExpr()
					{
						SchemaException.ensure(isHierarchyExpr());
						return (HierarchyExpr) value;
					}
					public virtual bool isUnknownVariant()
					{
						return variant == 23;
					}
					public virtual void  match()
					{
						if (isConstVal())
						{
						}
						else if (isParentheses())
						{
						}
						else if (isValueParam())
						{
						}
						else if (isEmpty())
						{
						}
						else if (isUnary())
						{
						}
						else if (isBinaryExpr())
						{
						}
						else if (isMultiExpr())
						{
						}
						else if (isAttribute())
						{
						}
						else if (isValueRef())
						{
						}
						else if (isValueRefExt())
						{
						}
						else if (isAggregation())
						{
						}
						else if (isCmpMany())
						{
						}
						else if (isExists())
						{
						}
						else if (isCount())
						{
						}
						else if (isExprRef())
						{
						}
						else if (isError())
						{
						}
						else if (isSpecialSql())
						{
						}
						else if (isForExpr())
						{
						}
						else if (isAggregationWithRef())
						{
						}
						else if (isCmpManyWithRef())
						{
						}
						else if (isExistsWithRef())
						{
						}
						else if (isCountWithRef())
						{
						}
						else if (isHierarchyExpr())
						{
						}
						else if (isUnknownVariant())
						{
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
					public virtual void  matchUnpack()
					{
						if (isConstVal())
						{
							this.asConstVal();
						}
						else if (isParentheses())
						{
							this.asParentheses();
						}
						else if (isValueParam())
						{
							this.asValueParam();
						}
						else if (isEmpty())
						{
							this.asEmpty();
						}
						else if (isUnary())
						{
							this.asUnary();
						}
						else if (isBinaryExpr())
						{
							this.asBinaryExpr();
						}
						else if (isMultiExpr())
						{
							this.asMultiExpr();
						}
						else if (isAttribute())
						{
							this.asAttribute();
						}
						else if (isValueRef())
						{
							this.asValueRef();
						}
						else if (isValueRefExt())
						{
							this.asValueRefExt();
						}
						else if (isAggregation())
						{
							this.asAggregation();
						}
						else if (isCmpMany())
						{
							this.asCmpMany();
						}
						else if (isExists())
						{
							this.asExists();
						}
						else if (isCount())
						{
							this.asCount();
						}
						else if (isExprRef())
						{
							this.asExprRef();
						}
						else if (isError())
						{
						}
						else if (isSpecialSql())
						{
							this.asSpecialSql();
						}
						else if (isForExpr())
						{
							this.asForExpr();
						}
						else if (isAggregationWithRef())
						{
							this.asAggregationWithRef();
						}
						else if (isCmpManyWithRef())
						{
							this.asCmpManyWithRef();
						}
						else if (isExistsWithRef())
						{
							this.asExistsWithRef();
						}
						else if (isCountWithRef())
						{
							this.asCountWithRef();
						}
						else if (isHierarchyExpr())
						{
							this.asHierarchyExpr();
						}
						else if (isUnknownVariant())
						{
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
					/// <summary>
					/// Renders the variant name followed by the payload's own text in parentheses,
					/// recursing into nested expressions. For example, a parentheses variant
					/// wrapping a valueRef of 7 yields "parentheses(valueRef(7))". The payload-free
					/// variants print their bare name.
					/// </summary>
					[com.ms.vjsharp.cor.JavaFlags(4227073)]
					public override System.String ToString()
					{
						if (isConstVal())
						{
							return "constVal(" + (genrap.fileformat.types.datatypes.TypedValue) this.asConstVal() + ")";
						}
						else if (isParentheses())
						{
							return "parentheses(" + (ValueExpr) this.asParentheses() + ")";
						}
						else if (isValueParam())
						{
							return "valueParam(" + this.asValueParam() + ")";
						}
						else if (isEmpty())
						{
							return "empty(" + (EmptyValueExpr) this.asEmpty() + ")";
						}
						else if (isUnary())
						{
							return "unary(" + (UnaryValueExpr) this.asUnary() + ")";
						}
						else if (isBinaryExpr())
						{
							return "binaryExpr(" + (BinaryValueExpr) this.asBinaryExpr() + ")";
						}
						else if (isMultiExpr())
						{
							return "multiExpr(" + (MultiValueExpr) this.asMultiExpr() + ")";
						}
						else if (isAttribute())
						{
							return "attribute(" + (AttrValueExpr) this.asAttribute() + ")";
						}
						else if (isValueRef())
						{
							return "valueRef(" + this.asValueRef() + ")";
						}
						else if (isValueRefExt())
						{
							return "valueRefExt(" + (LocalEnvRef) this.asValueRefExt() + ")";
						}
						else if (isAggregation())
						{
							return "aggregation(" + (AggregationExpr) this.asAggregation() + ")";
						}
						else if (isCmpMany())
						{
							return "cmpMany(" + (CmpManyExpr) this.asCmpMany() + ")";
						}
						else if (isExists())
						{
							return "exists(" + (ForExpr) this.asExists() + ")";
						}
						else if (isCount())
						{
							return "count(" + (ForExpr) this.asCount() + ")";
						}
						else if (isExprRef())
						{
							return "exprRef(" + this.asExprRef() + ")";
						}
						else if (isError())
						{
							// No payload, so there are no parentheses; unknownVariant below is
							// rendered the same way.
							return "error";
						}
						else if (isSpecialSql())
						{
							return "specialSql(" + this.asSpecialSql() + ")";
						}
						else if (isForExpr())
						{
							return "forExpr(" + (ForExpr) this.asForExpr() + ")";
						}
						else if (isAggregationWithRef())
						{
							return "aggregationWithRef(" + (AggregationWithRefExpr) this.asAggregationWithRef() + ")";
						}
						else if (isCmpManyWithRef())
						{
							return "cmpManyWithRef(" + (CmpManyWithRefExpr) this.asCmpManyWithRef() + ")";
						}
						else if (isExistsWithRef())
						{
							return "existsWithRef(" + (ForExprVal) this.asExistsWithRef() + ")";
						}
						else if (isCountWithRef())
						{
							return "countWithRef(" + (ForExprVal) this.asCountWithRef() + ")";
						}
						else if (isHierarchyExpr())
						{
							return "hierarchyExpr(" + (HierarchyExpr) this.asHierarchyExpr() + ")";
						}
						else if (isUnknownVariant())
						{
							return "unknownVariant";
						}
						else
						{
							throw SchemaException.err();
						}
					}
					/// <summary>
					/// The mk helpers build the payload from its parts with that type's create
					/// method and wrap it with the matching create factory. For instance,
					/// mkValueRefExt(2, 5) gives a valueRefExt whose LocalEnvRef was created from 2
					/// and 5.
					/// </summary>
					public static ValueExpr mkUnary(ValueExpr expr, UnaryExprKind kind)
					{
						return createUnary(UnaryValueExpr.create(expr, kind));
					}
					public static ValueExpr mkBinaryExpr(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
					{
						return createBinaryExpr(BinaryValueExpr.create(e1, e2, kind));
					}
					public static ValueExpr mkMultiExpr(ValueExprs exprs, MultiExprKind kind)
					{
						return createMultiExpr(MultiValueExpr.create(exprs, kind));
					}
					public static ValueExpr mkAttribute(EnvRef envRef, AttrRef attrRef, LinkPath linkPath, genrap.fileformat.types.datatypes.DataType type)
					{
						return createAttribute(AttrValueExpr.create(envRef, attrRef, linkPath, type));
					}
					public static ValueExpr mkValueRefExt(int stackIx, int itemIx)
					{
						return createValueRefExt(LocalEnvRef.create(stackIx, itemIx));
					}
					public static ValueExpr mkAggregation(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
					{
						return createAggregation(AggregationExpr.create(iter, expr, aggrFunc));
					}
					public static ValueExpr mkCmpMany(ValueExpr valueExpr, ForExpr iter, ValueExpr expr, CmpExprKind cmpKind, CmpManyKind kind)
					{
						return createCmpMany(CmpManyExpr.create(valueExpr, iter, expr, cmpKind, kind));
					}
					public static ValueExpr mkAggregationWithRef(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
					{
						return createAggregationWithRef(AggregationWithRefExpr.create(iter, expr, aggrFunc));
					}
					public static ValueExpr mkCmpManyWithRef(ValueExpr valueExpr, ForExprVal iter, ValueExpr expr, CmpExprKind cmpKind, CmpManyKind kind)
					{
						return createCmpManyWithRef(CmpManyWithRefExpr.create(valueExpr, iter, expr, cmpKind, kind));
					}
					public static ValueExpr mkHierarchyExpr(EnvRef envRef, HierarchyExprKind kind)
					{
						return createHierarchyExpr(HierarchyExpr.create(envRef, kind));
					}
					/// <summary>
					/// Structural equality: two instances are equal when their tags match and their
					/// payloads are equal by Equals, or both payloads are null. Because the tag is
					/// compared, an exists and a count over the same ForExpr are not equal.
					/// </summary>
					public virtual bool eq(ValueExpr obj)
					{
						if (obj == null)
						{
							return false;
						}
						// Shortcut for the same object, which also covers the shared error and
						// unknownVariant instances.
						if ((System.Object) this == (System.Object) obj)
						{
							return true;
						}
						// The null checks let payload-free values compare by tag alone, and they
						// keep Equals from being called on a null payload.
						if (this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value))))
						{
							return true;
						}
						return false;
					}
					/// <summary>
					/// Anything that is not a ValueExpr, including null, is unequal.
					/// </summary>
					public override bool Equals(System.Object obj)
					{
						return (obj is ValueExpr) && eq((ValueExpr) obj);
					}
					/// <summary>
					/// Computes the hash once and caches it in hash: a value derived from the tag,
					/// XORed with the payload's hash, or with TYPE_HASH when there is no payload.
					/// The fields it reads are readonly, so the cached value stays valid; two
					/// threads racing here would each compute the same number.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							// Tag part of the hash. Tag 0 gives 0 * (0 - 79) + 1601 = 1601, tag 5
							// gives 5 * (-74) + 1601 = 1231, and the error tag 15 gives 15 * (-64)
							// + 1601 = 641.
							int result = variant * (variant - 79) + 1601;
							if (value != null)
							{
								System.Object current = (System.Object) value;
								// String payloads hash through StringImpl.hashCode, so two
								// instances holding equal strings get equal hashes, which agrees
								// with eq comparing payloads by Equals.
								result = result ^ (current is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current):(int) com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
							}
							else
							{
								result = result ^ TYPE_HASH;
							}
							// A result of 0 would look uncached on the next call and be recomputed
							// each time, so TYPE_HASH is stored in its place.
							hash = result != 0?result:TYPE_HASH;
						}
						return hash;
					}
					/// <summary>
					/// Returns a traverser that lets generic schema code read this value's variant
					/// name and payload without knowing its type.
					/// </summary>
					public virtual SchemaTraverser traverser()
					{
						return new SchemaTraverser(new ValueExpr.VariantTraverserImpl(this));
					}
					
					/// <summary>
					/// Starts a new builder; see Constr for the call order it requires.
					/// </summary>
					[com.ms.vjsharp.cor.JavaFlags(25)]
					public static Constr constructor()
					{
						return new Constr();
					}
					[com.ms.vjsharp.cor.JavaFlags(4227077)]
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual System.Object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					/// <summary>
					/// Read-side counterpart of VariantConstrImpl. getVariantName reports the same
					/// names the constructor accepts, and tryGetValue returns a traverser over the
					/// payload, so a value can be walked and rebuilt variant by variant.
					/// </summary>
					[com.ms.vjsharp.cor.InnerAttribute()]
					[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
					[com.ms.vjsharp.cor.JavaFlags(32)]
					public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
					{
						/// <summary>
						/// Value being read; set once by the constructor.
						/// </summary>
						[com.ms.vjsharp.cor.JavaFlags(32770)]
						[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
						private ValueExpr target;
						/// <summary>
						/// Returns a traverser for the payload. Payloads with their own schema type
						/// delegate to their own traverser, string and int payloads are wrapped as
						/// SimpleVal, and the payload-free variants yield null. The checks run in
						/// tag order, and exactly one matches for any instance made here.
						/// </summary>
						public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
						{
							if (this.target.isConstVal())
							{
								return this.target.asConstVal().traverser();
							}
							if (this.target.isParentheses())
							{
								return this.target.asParentheses().traverser();
							}
							if (this.target.isValueParam())
							{
								return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.target.asValueParam()));
							}
							if (this.target.isEmpty())
							{
								return this.target.asEmpty().traverser();
							}
							if (this.target.isUnary())
							{
								return this.target.asUnary().traverser();
							}
							if (this.target.isBinaryExpr())
							{
								return this.target.asBinaryExpr().traverser();
							}
							if (this.target.isMultiExpr())
							{
								return this.target.asMultiExpr().traverser();
							}
							if (this.target.isAttribute())
							{
								return this.target.asAttribute().traverser();
							}
							if (this.target.isValueRef())
							{
								// The boxed int is unwrapped by asValueRef and re-wrapped as a
								// SimpleVal int, so traversal sees a plain int rather than the
								// Integer object.
								return new SchemaTraverser(SimpleVal.createInt(this.target.asValueRef()));
							}
							if (this.target.isValueRefExt())
							{
								return this.target.asValueRefExt().traverser();
							}
							if (this.target.isAggregation())
							{
								return this.target.asAggregation().traverser();
							}
							if (this.target.isCmpMany())
							{
								return this.target.asCmpMany().traverser();
							}
							if (this.target.isExists())
							{
								return this.target.asExists().traverser();
							}
							if (this.target.isCount())
							{
								return this.target.asCount().traverser();
							}
							if (this.target.isExprRef())
							{
								return new SchemaTraverser(SimpleVal.createString(this.target.asExprRef()));
							}
							if (this.target.isError())
							{
								// error has nothing to traverse, so null is returned instead of a
								// traverser. Callers must handle null here and for unknownVariant.
								return null;
							}
							if (this.target.isSpecialSql())
							{
								return new SchemaTraverser(SimpleVal.createString(this.target.asSpecialSql()));
							}
							if (this.target.isForExpr())
							{
								return this.target.asForExpr().traverser();
							}
							if (this.target.isAggregationWithRef())
							{
								return this.target.asAggregationWithRef().traverser();
							}
							if (this.target.isCmpManyWithRef())
							{
								return this.target.asCmpManyWithRef().traverser();
							}
							if (this.target.isExistsWithRef())
							{
								return this.target.asExistsWithRef().traverser();
							}
							if (this.target.isCountWithRef())
							{
								return this.target.asCountWithRef().traverser();
							}
							if (this.target.isHierarchyExpr())
							{
								return this.target.asHierarchyExpr().traverser();
							}
							if (this.target.isUnknownVariant())
							{
								return null;
							}
							// Reached only for a tag outside the known set, which the factories
							// here never produce.
							throw SchemaException.err();
						}
						/// <summary>
						/// The names here must match the strings tested in typedVariantConstr and
						/// untypedVariantConstr, or a traversed value could not be rebuilt by name.
						/// They also match the prefixes that ToString prints.
						/// </summary>
						public virtual System.String getVariantName()
						{
							if (this.target.isConstVal())
							{
								return "constVal";
							}
							if (this.target.isParentheses())
							{
								return "parentheses";
							}
							if (this.target.isValueParam())
							{
								return "valueParam";
							}
							if (this.target.isEmpty())
							{
								return "empty";
							}
							if (this.target.isUnary())
							{
								return "unary";
							}
							if (this.target.isBinaryExpr())
							{
								return "binaryExpr";
							}
							if (this.target.isMultiExpr())
							{
								return "multiExpr";
							}
							if (this.target.isAttribute())
							{
								return "attribute";
							}
							if (this.target.isValueRef())
							{
								return "valueRef";
							}
							if (this.target.isValueRefExt())
							{
								return "valueRefExt";
							}
							if (this.target.isAggregation())
							{
								return "aggregation";
							}
							if (this.target.isCmpMany())
							{
								return "cmpMany";
							}
							if (this.target.isExists())
							{
								return "exists";
							}
							if (this.target.isCount())
							{
								return "count";
							}
							if (this.target.isExprRef())
							{
								return "exprRef";
							}
							if (this.target.isError())
							{
								return "error";
							}
							if (this.target.isSpecialSql())
							{
								return "specialSql";
							}
							if (this.target.isForExpr())
							{
								return "forExpr";
							}
							if (this.target.isAggregationWithRef())
							{
								return "aggregationWithRef";
							}
							if (this.target.isCmpManyWithRef())
							{
								return "cmpManyWithRef";
							}
							if (this.target.isExistsWithRef())
							{
								return "existsWithRef";
							}
							if (this.target.isCountWithRef())
							{
								return "countWithRef";
							}
							if (this.target.isHierarchyExpr())
							{
								return "hierarchyExpr";
							}
							if (this.target.isUnknownVariant())
							{
								return "unknownVariant";
							}
							throw SchemaException.err();
						}
						
						/// <summary>
						/// Binds the traverser to the value it reads; it keeps a reference to that
						/// value.
						/// </summary>
						public VariantTraverserImpl(ValueExpr enclosing_instance)
						{
							{
								this.target = enclosing_instance;
							}
						}
						[com.ms.vjsharp.cor.JavaFlags(4227073)]
						public override System.String ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
						[com.ms.vjsharp.cor.JavaFlags(4227077)]
						[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual System.Object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
					}
				}
			}
		}
	}
}
