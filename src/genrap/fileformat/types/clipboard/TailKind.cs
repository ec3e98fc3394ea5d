/*
 * Models a closed set of six variants that carry no data, as shared immutable instances. Each
 * createX method returns one preallocated object. That object's private variant number, 0 to 5,
 * drives the isX tests, ToString, equality and hashing. The nested Constr builds a value by name
 * through VariantConstrImpl: untypedVariantConstr maps a name to a number, done turns that number
 * into the shared instance, and dispose hands it out. VariantTraverserImpl maps an instance back
 * to the same names, so the name strings in ToString, untypedVariantConstr and getVariantName must
 * stay identical for values to round-trip.
 */
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap
{
	namespace fileformat
	{
		namespace types
		{
			namespace clipboard
			{
				/// <summary>Reprezentacja tailowa klipboarda </summary>
				/// <remarks>generated from: genrap.fileformat.types.clipboard.TailKind</remarks>
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class TailKind : ImmObject
				{
					public static readonly Schema SCHEMA = new Schema(typeof(TailKind));
					public const string /* gen#string-literal */TYPE_NAME = "TailKind";
					// Variants
					/// <summary>Stack </summary>
					private static readonly TailKind CONST_STACK = new TailKind(0);
					/// <summary>DomainAll </summary>
					private static readonly TailKind CONST_DOMAINALL = new TailKind(1);
					/// <summary>param </summary>
					private static readonly TailKind CONST_PARAM = new TailKind(2);
					/// <summary>iterGroup </summary>
					private static readonly TailKind CONST_ITERGROUP = new TailKind(3);
					/// <summary>function </summary>
					private static readonly TailKind CONST_FUNCTION = new TailKind(4);
					/// <summary>tak nie powinno byc, istnieje gdyby do bazy wszedl nowy wariant </summary>
					private static readonly TailKind CONST_UNKNOWNVARIANT = new TailKind(5);
					// Private pola
					private readonly int variant;
					/// <summary>
					/// XORed into every result of GetHashCode, after the variant-dependent part has
					/// been computed.
					/// </summary>
					private const int TYPE_HASH = -631136220;
					/// <summary>
					/// Private, so outside code gets instances only through the createX methods,
					/// which hand out the shared constants instead of new objects.
					/// </summary>
					private TailKind(int variant)
					{
						this.variant = variant;
					}
					// Konstruktorki
					public static TailKind createStack()
					{
						// Returns the same shared constant on every call, so two calls to
						// createStack give the same reference.
						return CONST_STACK;
					}
					public static TailKind createDomainAll()
					{
						return CONST_DOMAINALL;
					}
					public static TailKind createParam()
					{
						return CONST_PARAM;
					}
					public static TailKind createIterGroup()
					{
						return CONST_ITERGROUP;
					}
					public static TailKind createFunction()
					{
						return CONST_FUNCTION;
					}
					public static TailKind createUnknownVariant()
					{
						return CONST_UNKNOWNVARIANT;
					}
					// Metody
					/// <remarks>generated from: match</remarks>
					public virtual void  match()
					{
						// Every branch is empty, so the call has a visible effect only when
						// variant lies outside 0 to 5, where the final else throws.
						if (isStack())
						{
						}
						else if (isDomainAll())
						{
						}
						else if (isParam())
						{
						}
						else if (isIterGroup())
						{
						}
						else if (isFunction())
						{
						}
						else if (isUnknownVariant())
						{
						}
						else
							throw Err.errM(this);
					}

					/// <remarks>generated from:  isStack</remarks>
					public virtual bool isStack()
					{
						// Each isX test compares the private variant number with one fixed value,
						// so for any instance holding 0 to 5 exactly one test returns true.
						return variant == 0 ? true : false;
					}

					/// <remarks>generated from:  isDomainAll</remarks>
					public virtual bool isDomainAll()
					{
						return variant == 1 ? true : false;
					}

					/// <remarks>generated from:  isParam</remarks>
					public virtual bool isParam()
					{
						return variant == 2 ? true : false;
					}

					/// <remarks>generated from:  isIterGroup</remarks>
					public virtual bool isIterGroup()
					{
						return variant == 3 ? true : false;
					}

					/// <remarks>generated from:  isFunction</remarks>
					public virtual bool isFunction()
					{
						return variant == 4 ? true : false;
					}

					/// <remarks>generated from:  isUnknownVariant</remarks>
					public virtual bool isUnknownVariant()
					{
						return variant == 5 ? true : false;
					}

					/// <remarks>generated from: toStringImpl</remarks>
					public override string ToString()
					{
						// These strings are the same ones accepted by untypedVariantConstr and
						// returned by getVariantName; changing one without the others breaks
						// rebuilding a value from its name.
						if (isStack())
							return "stack"; //$NON-NLS-1$
						else if (isDomainAll())
							return "domainAll"; //$NON-NLS-1$
						else if (isParam())
							return "param"; //$NON-NLS-1$
						else if (isIterGroup())
							return "iterGroup"; //$NON-NLS-1$
						else if (isFunction())
							return "function"; //$NON-NLS-1$
						else if (isUnknownVariant())
							return "unknownVariant"; //$NON-NLS-1$
						else
							throw SchemaException.err();
					}

					/// <remarks>generated from: eq</remarks>
					public virtual bool eq(TailKind obj)
					{
						// A null argument gives false instead of failing on obj.variant.
						if (obj == null)
							return false;
						// Compares variant numbers rather than references, so a copy made by
						// MemberwiseClone still equals the shared constant of the same variant.
						return variant == obj.variant ? true : false;
					}

					/// <remarks>generated from:  equals</remarks>
					
					public override bool Equals(object obj)
					{
						// A null or differently typed argument fails the type test and yields
						// false before eq is called.
						return obj is TailKind && eq((TailKind) obj) ? true : false;
					}

					/// <remarks>generated from: hashCode</remarks>
					public override int GetHashCode()
					{
						// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601)
						// XOR TYPE_HASH; for example variant 2 gives 2*(-77)+1601 = 1447, which is
						// then XORed with TYPE_HASH.
						return variant * (variant - 79) + 1601 ^ TYPE_HASH;
					}

					/// <remarks>generated from: traverser</remarks>
					public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
					{
						// Wraps this value in a variant traverser that reports only the variant
						// name, because no variant holds an inner value.
						return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
					}

					[JavaFlags(25)]
					public static Constr constructor()
					{
						// Each call returns a fresh builder; one builder yields one value, since
						// both naming and done refuse a second use.
						return new Constr();
					}

					// Boilerplate
					[JavaFlags(4227077)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual object /*gen#object*/ MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					[JavaFlags(41)]
					public class Constr 
					{
						/// <summary>
						/// -1 until a name has been chosen, then the same 0 to 5 numbering the
						/// variant field uses.
						/// </summary>
						int chosen;
						/// <summary>
						/// Stays null until done runs; dispose refuses to return it while it is
						/// null.
						/// </summary>
						TailKind resultOrNull; /*nullable*/
						[JavaFlags(0x2)]
						public Constr()
						{
							this.chosen = -1;
							this.resultOrNull = null;
						}

						/// <remarks>generated from:  asUntyped</remarks>
						public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
						{
							// The untyped view holds this builder, so calls made through it update
							// chosen and resultOrNull here.
							return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
						}

						/// <remarks>generated from:  dispose</remarks>
						public virtual TailKind dispose()
						{
							// Calling dispose before done fails this check.
							SchemaException.ensure(resultOrNull != null);
							return resultOrNull;
						}

						// Boilerplate
						[JavaFlags(4227077)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual object /*gen#object*/ MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}

						[JavaFlags(32)]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
						[InnerAttribute()]
						public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
						{
							private Constr i_constr;

							/// <remarks>generated from:  typedVariantConstr</remarks>
							public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
							{
								// No variant carries a payload, so there is no typed
								// sub-constructor to hand out; callers pick a variant with
								// untypedVariantConstr instead.
								throw SchemaException.err();
							}

							/// <remarks>generated from:  untypedVariantConstr</remarks>
							public virtual void  untypedVariantConstr(string variantName)
							{
								// A builder accepts a single name; a second call finds chosen
								// already set and fails this check.
								SchemaException.ensure(i_constr.chosen == -1);
								// For example "param" sets chosen to 2, which done later turns
								// into the shared param constant; any name not listed here throws.
								if (StringImpl.equals(variantName, "stack"))
									i_constr.chosen = 0;
								else if (StringImpl.equals(variantName, "domainAll"))
									i_constr.chosen = 1;
								else if (StringImpl.equals(variantName, "param"))
									i_constr.chosen = 2;
								else if (StringImpl.equals(variantName, "iterGroup"))
									i_constr.chosen = 3;
								else if (StringImpl.equals(variantName, "function"))
									i_constr.chosen = 4;
								else if (StringImpl.equals(variantName, "unknownVariant"))
									i_constr.chosen = 5;
								else
									throw SchemaException.err();
							}

							/// <remarks>generated from:  done</remarks>
							public virtual void  done()
							{
								// Ensures done runs only once per builder.
								SchemaException.ensure(i_constr.resultOrNull == null);
								// If no name was given, chosen is still -1 and reaches the default
								// branch, which throws.
								switch (i_constr.chosen)
								{
									case 0:
									{
										i_constr.resultOrNull = TailKind.createStack();
										break;
									}

									case 1:
									{
										i_constr.resultOrNull = TailKind.createDomainAll();
										break;
									}

									case 2:
									{
										i_constr.resultOrNull = TailKind.createParam();
										break;
									}

									case 3:
									{
										i_constr.resultOrNull = TailKind.createIterGroup();
										break;
									}

									case 4:
									{
										i_constr.resultOrNull = TailKind.createFunction();
										break;
									}

									case 5:
									{
										i_constr.resultOrNull = TailKind.createUnknownVariant();
										break;
									}

									default:
										throw SchemaException.err();
								}
							}

							public VariantConstrImpl(Constr a0)
							{
								this.i_constr = a0;
								if (a0 == null)
									ObjectImpl.getClass((object) a0); // nullcheck
							}

							// Boilerplate
							[JavaFlags(4227077)]
							[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							public virtual object /*gen#object*/ MemberwiseClone()
							{
								ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}

							[JavaFlags(4227073)]
							public override string ToString()
							{
								return ObjectImpl.jloToString(this);
							}

						}
					}
					[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
					[JavaFlags(32)]
					[InnerAttribute()]
					public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
					{
						private TailKind i_traversee;

						/// <remarks>generated from:  tryGetValue</remarks>
						public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
						{
							// Always null, because no variant holds a value to traverse.
							return null;
						}

						/// <remarks>generated from:  getVariantName</remarks>
						public virtual string getVariantName()
						{
							// Uses the same names as ToString and untypedVariantConstr, so a name
							// read here can be fed back to rebuild the value.
							if (i_traversee.isStack())
								return "stack";
							else if (i_traversee.isDomainAll())
								return "domainAll";
							else if (i_traversee.isParam())
								return "param";
							else if (i_traversee.isIterGroup())
								return "iterGroup";
							else if (i_traversee.isFunction())
								return "function";
							else if (i_traversee.isUnknownVariant())
								return "unknownVariant";
							else
								throw SchemaException.err();
						}

						public VariantTraverserImpl(TailKind a0)
						{
							this.i_traversee = a0;
							if (a0 == null)
								ObjectImpl.getClass((object) a0); // nullcheck
						}

						// Boilerplate
						[JavaFlags(4227077)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual object /*gen#object*/ MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}

					}
				}
			}
		}
	}
}
