/*
 * Mode is an immutable enumeration of four tags: in, out, inout and unknownVariant. It has no
 * payload. Every Mode built here is one of four shared instances returned by the create methods.
 * Constr rebuilds a Mode from a variant name through ModeVariantConstr in three steps:
 * untypedVariantConstr, then done, then dispose. ModeTraverser reports the tag name back to
 * generic schema code. Equality and hashing depend only on the tag.
 */
using System;
using System.ComponentModel;

using vjco = com.ms.vjsharp.cor;
using vjls = com.ms.vjsharp.lang;

using traverser_VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
using ocean_common = ocean.common;
using schema_runtime_accessors_constructors = schema.runtime.accessors.constructors;
using schema_runtime_accessors_traversers = schema.runtime.accessors.traversers;
using schema_runtime_datatypes = schema.runtime.datatypes;
using schema_runtime_err = schema.runtime.err;
using schema_runtime_types = schema.runtime.types;

namespace genrap {
	namespace fileformat {
		namespace types {
			namespace erschema {
				/// <param name="variant"> = 0 is in, 1 is out, 2 is inout, 3 is unknownVariant. </param>
				[vjco.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class Mode : schema_runtime_datatypes.ImmObject {
					#region Static members

					public static readonly schema_runtime_types.Schema SCHEMA = new schema_runtime_types.Schema(typeof(Mode));
					public const String TYPE_NAME = "Mode";
					const int TYPE_HASH = 2403779;

					/// <summary>
					/// The private constructor is called only for these four shared instances, so
					/// each create method returns the same object every time.
					/// </summary>
					static readonly Mode CONST_IN = new Mode(0);
					static readonly Mode CONST_OUT = new Mode(1);
					static readonly Mode CONST_INOUT = new Mode(2);
					static readonly Mode CONST_UNKNOWNVARIANT = new Mode(3);

					public static Mode createIn() {
						return CONST_IN;
					}

					public static Mode createOut() {
						return CONST_OUT;
					}

					public static Mode createInout() {
						return CONST_INOUT;
					}

					public static Mode createUnknownVariant() {
						return CONST_UNKNOWNVARIANT;
					}

					#endregion

					/// <summary>
					/// Tag: 0 is in, 1 is out, 2 is inout, 3 is unknownVariant; all the isX checks,
					/// the Constr switch and the hash rely on these numbers.
					/// </summary>
					readonly int variant;

					/// <param name="variant"> = 0 is in, 1 is out, 2 is inout, 3 is unknownVariant. </param>
					Mode(int variant) {
						this.variant = variant;
					}

					/// <summary>
					/// Does nothing for tags 0 to 3 and throws errM for any other value; it works
					/// purely as a range check.
					/// </summary>
					public virtual void  match() {
						if (isIn() || isOut() || isInout() || isUnknownVariant()) ;
						else {
							throw ocean_common.Err.errM(this);
						}
					}

					public virtual bool isIn() {
						return variant == 0;
					}

					public virtual bool isOut() {
						return variant == 1;
					}

					public virtual bool isInout() {
						return variant == 2;
					}

					public virtual bool isUnknownVariant() {
						return variant == 3;
					}

					public override String ToString() {
						if (isIn()) {
							return "in";
						} else if (isOut()) {
							return "out";
						} else if (isInout()) {
							return "inout";
						} else if (isUnknownVariant()) {
							return "unknownVariant";
						} else {
							throw schema_runtime_err.SchemaException.err();
						}
					}

					/// <summary>
					/// Only the tag is compared, because Mode carries no payload.
					/// </summary>
					public virtual bool eq(Mode obj) {
						if (obj == null) return false;
						return variant == obj.variant;
					}

					public override bool Equals(Object obj) {
						return obj is Mode && eq((Mode) obj);
					}

					/// <summary>
					/// The + is evaluated before ^, so the result is (variant*(variant-79)+1601)
					/// XOR TYPE_HASH. For example, out gives 1*(-78)+1601 = 1523, which is then
					/// XORed with TYPE_HASH. Nothing is cached, because the computation is cheap.
					/// </summary>
					public override int GetHashCode() {
						return variant * (variant - 79) + 1601 ^ TYPE_HASH;
					}

					/// <summary>
					/// Wraps a ModeTraverser so that generic schema code can read the tag name.
					/// </summary>
					public virtual schema_runtime_accessors_traversers.SchemaTraverser traverser() {
						return new schema_runtime_accessors_traversers.SchemaTraverser(new ModeTraverser(this));
					}

					/// <summary>
					/// Each call returns a fresh Constr with no tag chosen; untypedVariantConstr,
					/// done and dispose must be called in that order.
					/// </summary>
					[vjco.JavaFlags(0x19)]
					public static Constr constructor() {
						return new Constr();
					}

					/// <returns>Kopia av objektet</returns>
					[vjco.JavaFlags(0x408005)]
					[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					new public virtual Object MemberwiseClone() {
						// The copy comes from base.MemberwiseClone; the result of the first call
						// is discarded.
						vjls.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					#region Constructor

					/// <summary>Constructorklass för typen Mode.</summary>
					[vjco.JavaFlags(0x29)]
					public class Constr {
						/// <summary>Returnerar ett schemaåtkomstobjekt till konstruktorn.</summary>
						public virtual schema_runtime_accessors_constructors.UntypedConstr asUntyped() {
							// Each call wraps this Constr in a new ModeVariantConstr that writes
							// to this object's chosen and resultOrNull fields.
							return new schema_runtime_accessors_constructors.UntypedConstr(new ModeVariantConstr(this));
						}

						/// <summary>Returnerar resultatet av konstruktorn.</summary>
						public virtual Mode dispose() {
							// Fails until done has stored a result.
							schema_runtime_err.SchemaException.ensure(this.resultOrNull != null);
							return this.resultOrNull;
						}

						/// <returns>Kopia av objektet</returns>
						[vjco.JavaFlags(0x408005)]
						[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						new public virtual Object MemberwiseClone() {
							vjls.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[vjco.JavaFlags(0x408001)]
						public override String ToString() {
							return vjls.ObjectImpl.jloToString(this);
						}

						[vjco.JavaFlags(0x2)]
						public Constr() {
							// A chosen value of -1 means no tag has been picked yet.
							this.chosen = -1;
							this.resultOrNull = null;
						}

						int chosen;
						Mode resultOrNull;

						[vjco.InnerAttribute]
						[vjco.JavaFlags(0x20)]
						[vjco.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
						public class ModeVariantConstr : schema_runtime_accessors_constructors.VariantConstr {
							[EditorBrowsable(EditorBrowsableState.Never)]
							[vjco.JavaFlags(0x8002)]
							Mode.Constr owner;

							public ModeVariantConstr(Mode.Constr constr) {
								owner = constr;
								if (constr == null)
									vjls.ObjectImpl.getClass(constr);
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets statiskt typade variantfält.</summary>
							public virtual schema_runtime_accessors_constructors.UntypedConstr typedVariantConstr(String variantName) {
								// Always throws, because no Mode variant carries a value; every
								// name has to go through untypedVariantConstr.
								throw schema_runtime_err.SchemaException.err();
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets statiskt otypade variantfält.</summary>
							public virtual void untypedVariantConstr(String variantName) {
								// Only one tag can be chosen per Constr; the names must match
								// getVariantName exactly, and any other name, including an empty
								// one, throws.
								schema_runtime_err.SchemaException.ensure(this.owner.chosen == -1);
								if (vjls.StringImpl.equals(variantName, "in")) {
									this.owner.chosen = 0;
								} else if (vjls.StringImpl.equals(variantName, "out")) {
									this.owner.chosen = 1;
								} else if (vjls.StringImpl.equals(variantName, "inout")) {
									this.owner.chosen = 2;
								} else if (vjls.StringImpl.equals(variantName, "unknownVariant")) {
									this.owner.chosen = 3;
								} else {
									throw schema_runtime_err.SchemaException.err();
								}
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets done-fält.</summary>
							public virtual void done() {
								// done can store a result only once; the switch maps the chosen
								// number to the matching shared instance.
								schema_runtime_err.SchemaException.ensure(this.owner.resultOrNull == null);
								switch (owner.chosen) {
								case 0:
									this.owner.resultOrNull = Mode.createIn();
									break;
								case 1:
									this.owner.resultOrNull = Mode.createOut();
									break;
								case 2:
									this.owner.resultOrNull = Mode.createInout();
									break;
								case 3:
									this.owner.resultOrNull = Mode.createUnknownVariant();
									break;
								// Reached when done is called before any tag was chosen.
								default:
									throw schema_runtime_err.SchemaException.err();
								}
							}

							/// <returns>Kopia av objektet</returns>
							[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							[vjco.JavaFlags(0x408005)]
							new public virtual Object MemberwiseClone() {
								vjls.ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}

							[vjco.JavaFlags(0x408001)]
							public override String ToString() {
								return vjls.ObjectImpl.jloToString(this);
							}
						}
					}
					#endregion
					#region Visitor
					#region ModeTraverser
					/// <summary>Besöksklass för typen Mode.</summary>
					[vjco.JavaFlags(0x20)]
					[vjco.InnerAttribute]
					[vjco.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
					public class ModeTraverser : traverser_VariantTraverser {
						[EditorBrowsable(EditorBrowsableState.Never)]
						[vjco.JavaFlags(0x8002)]
						Mode mode;

						public ModeTraverser(Mode source) {
							mode = source;
							if (source == null)
								vjls.ObjectImpl.getClass(source);
						}

						/// <summary>
						/// Always null, because Mode variants have no payload to traverse.
						/// </summary>
						public virtual schema_runtime_accessors_traversers.SchemaTraverser tryGetValue() {
							return null;
						}

						/// <summary>
						/// Returns the same names that untypedVariantConstr accepts, so a traversed
						/// Mode can be rebuilt from its name.
						/// </summary>
						public virtual String getVariantName() {
							if (mode.isIn()) {
								return "in";
							} else if (mode.isOut()) {
								return "out";
							} else if (mode.isInout()) {
								return "inout";
							} else if (mode.isUnknownVariant()) {
								return "unknownVariant";
							} else {
								throw schema_runtime_err.SchemaException.err();
							}
						}

						/// <returns>Kopia av objektet</returns>
						[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						[vjco.JavaFlags(0x408005)]
						new public virtual Object MemberwiseClone() {
							vjls.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[vjco.JavaFlags(0x408001)]
						public override String ToString() {
							return vjls.ObjectImpl.jloToString(this);
						}
					}
					#endregion
					#endregion
				}
			}
		}
	}
}
