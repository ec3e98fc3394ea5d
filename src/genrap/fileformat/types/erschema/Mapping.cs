/*
 * Mapping is an immutable tagged union with three variants: sql, xml and unknownVariant. It stores
 * an int tag in variant and an untyped payload in value. The sql and xml variants carry a non-null
 * SQLMapping or XMLMapping, and unknownVariant uses one shared instance with no payload. Values
 * are built directly through the create and mk factories, or step by step through Constr, whose
 * MappingVariantConstr takes one variant name, hands payload building to the nested type's own
 * constructor and assembles the result in done. Readers use the isX/asX pairs, and
 * MappingTraverser gives generic schema code the tag name and the payload's traverser.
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

using XMLSchema = genrap.fileformat.types.xml.XMLSchema;

namespace genrap {
	namespace fileformat {
		namespace types {
			namespace erschema {
				/// <param name="variant"> = 0 is sql, 1 is xml, 2 is unknownVariant. </param>
				[vjco.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class Mapping : schema_runtime_datatypes.ImmObject {
					#region Static members

					public static readonly schema_runtime_types.Schema SCHEMA = new schema_runtime_types.Schema(typeof(Mapping));
					public const String TYPE_NAME = ".aType2";
					/// <summary>
					/// Fixed constant mixed into GetHashCode when there is no payload, and used in
					/// place of a computed hash of zero.
					/// </summary>
					const int TYPE_HASH = 733815301;

					/// <summary>
					/// The one unknownVariant instance, with a null payload; eq compares tag and
					/// payload rather than identity, so code does not have to rely on this sharing.
					/// </summary>
					static readonly Mapping CONST_UNKNOWNVARIANT = new Mapping(2);

					/// <summary>
					/// The payload must be non-null, because the two-argument constructor checks it
					/// with ensure; the same holds for createXml.
					/// </summary>
					public static Mapping createSql(SQLMapping value) {
						return new Mapping(0, value);
					}

					public static Mapping createXml(XMLMapping value) {
						return new Mapping(1, value);
					}

					public static Mapping createUnknownVariant() {
						return CONST_UNKNOWNVARIANT;
					}

					/// <summary>
					/// Builds the SQLMapping from its three parts and wraps it as the sql variant
					/// in one step.
					/// </summary>
					public static Mapping mkSql(EntitiesSQLMapping entities, RelsSQLMapping rels,
							FunctionMapping functions) {
						return createSql(SQLMapping.create(entities, rels, functions));
					}

					/// <summary>
					/// Arguments are passed unchanged to XMLMapping.create, so the OrNull
					/// parameters keep whatever null handling that method has.
					/// </summary>
					public static Mapping mkXml(EntitiesAsRels entitiesAsRels,
							ChangedEntities changedAttributeNames,
							EntitiesXMLMapping entitiesOrNull, XMLSchema xmlSchemaOrNull) {
						return createXml(XMLMapping.create(entitiesAsRels,
							changedAttributeNames, entitiesOrNull, xmlSchemaOrNull));
					}

					#endregion

					public virtual bool isSql() {
						return variant == 0;
					}

					/// <summary>
					/// The ensure runs before the cast, so calling this on an xml or unknownVariant
					/// value fails with a schema error instead of an invalid cast.
					/// </summary>
					public virtual SQLMapping asSql() {
						schema_runtime_err.SchemaException.ensure(isSql());
						return (SQLMapping) value;
					}

					public virtual bool isXml() {
						return variant == 1;
					}

					public virtual XMLMapping asXml() {
						schema_runtime_err.SchemaException.ensure(isXml());
						return (XMLMapping) value;
					}

					public virtual bool isUnknownVariant() {
						return variant == 2;
					}

					/// <summary>
					/// Does nothing for the three known tags and throws errM for any other tag, so
					/// it works only as a check that variant is in the range 0 to 2.
					/// </summary>
					public virtual void  match() {
						if (isSql() || isXml() || isUnknownVariant())
							;
						else {
							throw ocean_common.Err.errM(this);
						}
					}

					/// <summary>
					/// Like match, but also calls the accessor for the tag, so the tag check and
					/// the payload cast run for sql and xml values.
					/// </summary>
					public virtual void  matchUnpack() {
						if (isSql()) {
							asSql();
						} else if (isXml()) {
							asXml();
						} else if (isUnknownVariant()) {
						} else {
							throw ocean_common.Err.errM(this);
						}
					}

					/// <summary>
					/// The payload's own ToString is nested inside the tag name; for example, an
					/// sql value whose payload prints as X gives "sql(X)", while unknownVariant
					/// prints without parentheses.
					/// </summary>
					public override String ToString() {
						if (isSql()) {
							return "sql(" + asSql() + ")";
						} else if (isXml()) {
							return "xml(" + asXml() + ")";
						} else if (isUnknownVariant()) {
							return "unknownVariant";
						} else {
							throw schema_runtime_err.SchemaException.err();
						}
					}

					/// <summary>
					/// After the null and identity shortcuts, two values are equal only when the
					/// tags match and the payloads are equal by Equals; a null payload matches only
					/// another null payload, which is the unknownVariant case.
					/// </summary>
					public virtual bool eq(Mapping obj) {
						if (obj == null) return false;
						if (this == obj) return true;
						return variant == obj.variant && (value == null ? obj.value == null : ((obj.value != null) && value.Equals(obj.value)));
					}

					public override bool Equals(Object obj) {
						return obj is Mapping && eq((Mapping) obj);
					}

					/// <summary>
					/// The result is computed once and cached in hash, with zero meaning not yet
					/// computed.
					/// </summary>
					public override int GetHashCode() {
						if (hash == 0) {
							// Tag term: sql gives 0*(0-79)+1601 = 1601, xml gives 1*(-78)+1601 =
							// 1523, and unknownVariant gives 2*(-77)+1601 = 1447. It is then XORed
							// with the payload hash, or with TYPE_HASH when there is no payload.
							int h = variant * (variant - 79) + 1601;
							if (value != null) {
								Object v = value;
								h ^= v is String ? vjls.StringImpl.hashCode((String) v) : vjls.ObjectImpl.hashCode(v);
							} else {
								h ^= TYPE_HASH;
							}
							// A result of zero is replaced by TYPE_HASH so that zero keeps meaning
							// "not computed" and the value is not computed again on every call.
							hash = h != 0 ? h : TYPE_HASH;
						}
						return hash;
					}

					/// <summary>
					/// Wraps a MappingTraverser over this value so that generic schema code can
					/// walk the tag and payload.
					/// </summary>
					public virtual schema_runtime_accessors_traversers.SchemaTraverser traverser() {
						return new schema_runtime_accessors_traversers.SchemaTraverser(new MappingTraverser(this));
					}

					/// <summary>
					/// Each call returns a fresh Constr with no variant chosen. Use it through
					/// asUntyped, pick one variant, fill a payload constructor if there is one,
					/// call done, then call dispose to get the Mapping.
					/// </summary>
					[vjco.JavaFlags(0x19)]
					public static Constr constructor() {
						return new Constr();
					}

					/// <returns>Kopia av objektet</returns>
					[vjco.JavaFlags(0x408005)]
					[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					new public virtual Object MemberwiseClone() {
						// The result of the first call is discarded; the returned copy comes from
						// base.MemberwiseClone, which is shallow, so the payload and any cached
						// hash are shared with the original.
						vjls.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					/// <summary>
					/// Lazy hash cache for GetHashCode; zero means it has not been filled yet.
					/// </summary>
					int hash;

					/// <param name="variant"> = 0 is sql, 1 is xml, 2 is unknownVariant. </param>
					Mapping(int variant) {
						this.variant = variant;
						value = null;
					}

					/// <summary>
					/// Used only by createSql and createXml; the ensure rejects a null payload, so
					/// only unknownVariant ever has a null value.
					/// </summary>
					Mapping(int variant, Object value) {
						schema_runtime_err.SchemaException.ensure(value != null);
						this.variant = variant;
						this.value = value;
					}

					#region Fields

					/// <summary>
					/// Tag: 0 is sql, 1 is xml, 2 is unknownVariant; the isX methods, the switches
					/// and the hash all use these numbers.
					/// </summary>
					readonly int variant;
					readonly Object value;

					#endregion

					#region Constructor

					/// <summary>Constructorklass för typen Mapping.</summary>
					[vjco.JavaFlags(0x29)]
					public class Constr {
						/// <summary>Returnerar ett schemaåtkomstobjekt till konstruktorn.</summary>
						public virtual schema_runtime_accessors_constructors.UntypedConstr asUntyped() {
							// Each call makes a new MappingVariantConstr, but they all write into
							// this Constr's fields, so choosing a variant through any of them
							// counts for all of them.
							return new schema_runtime_accessors_constructors.UntypedConstr(new MappingVariantConstr(this));
						}

						/// <summary>Returnerar resultatet av konstruktorn.</summary>
						public virtual Mapping dispose() {
							// Fails until done has stored a result; after that, repeated calls
							// return the same Mapping.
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
							sqlConstr = null;
							xmlConstr = null;
							// A chosen value of -1 means no variant has been picked yet; done
							// rejects this state through its default case.
							this.chosen = -1;
							this.resultOrNull = null;
						}

						/// <summary>
						/// Only the field for the chosen variant is set, and done reads it when it
						/// builds the payload.
						/// </summary>
						SQLMapping.Constr sqlConstr;
						XMLMapping.Constr xmlConstr;

						int chosen;
						Mapping resultOrNull;

						[vjco.InnerAttribute]
						[vjco.JavaFlags(0x20)]
						[vjco.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
						public class MappingVariantConstr : schema_runtime_accessors_constructors.VariantConstr {
							[EditorBrowsable(EditorBrowsableState.Never)]
							[vjco.JavaFlags(0x8002)]
							Mapping.Constr owner;

							public MappingVariantConstr(Mapping.Constr constr) {
								owner = constr;
								if (constr == null)
									vjls.ObjectImpl.getClass(constr);
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets statiskt typade variantfält.</summary>
							public virtual schema_runtime_accessors_constructors.UntypedConstr typedVariantConstr(String variantName) {
								// A Constr accepts only one variant choice; a second call to this
								// method or to untypedVariantConstr fails the ensure.
								schema_runtime_err.SchemaException.ensure(this.owner.chosen == -1);
								if (vjls.StringImpl.equals(variantName, "sql")) {
									this.owner.chosen = 0;
									// The nested constructor is kept so that done can take its
									// result. The caller fills the payload through the returned
									// accessor before done is called.
									this.owner.sqlConstr = SQLMapping.constructor();
									return this.owner.sqlConstr.asUntyped();
								} else if (vjls.StringImpl.equals(variantName, "xml")) {
									this.owner.chosen = 1;
									this.owner.xmlConstr = XMLMapping.constructor();
									return this.owner.xmlConstr.asUntyped();
								} else {
									throw schema_runtime_err.SchemaException.err();
								}
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets statiskt otypade variantfält.</summary>
							public virtual void untypedVariantConstr(String variantName) {
								schema_runtime_err.SchemaException.ensure(this.owner.chosen == -1);
								// Only unknownVariant has no payload, so it is the only name
								// accepted here; "sql" and "xml" have to go through
								// typedVariantConstr.
								if (vjls.StringImpl.equals(variantName, "unknownVariant")) {
									this.owner.chosen = 2;
								} else {
									throw schema_runtime_err.SchemaException.err();
								}
							}

							/// <summary>Satisfierar konstruktoråtkomstobjektets done-fält.</summary>
							public virtual void done() {
								// done can store a result only once; a second call fails because
								// resultOrNull is already set.
								schema_runtime_err.SchemaException.ensure(this.owner.resultOrNull == null);
								switch (owner.chosen) {
								case 0:
									// The nested SQLMapping constructor has to yield its payload
									// here, so its fields must already be filled; the xml case
									// works the same way.
									this.owner.resultOrNull = Mapping.createSql(this.owner.sqlConstr.dispose());
									break;
								case 1:
									this.owner.resultOrNull = Mapping.createXml(this.owner.xmlConstr.dispose());
									break;
								case 2:
									this.owner.resultOrNull = Mapping.createUnknownVariant();
									break;
								// Reached when no variant was chosen, with chosen still -1.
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
					#region MappingTraverser
					/// <summary>Besöksklass för typen Mapping.</summary>
					[vjco.JavaFlags(0x20)]
					[vjco.InnerAttribute]
					[vjco.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
					public class MappingTraverser : traverser_VariantTraverser {
						[EditorBrowsable(EditorBrowsableState.Never)]
						[vjco.JavaFlags(0x8002)]
						Mapping mapping;

						public MappingTraverser (Mapping source) {
							mapping = source;
							if (source == null)
								vjls.ObjectImpl.getClass(source);
						}

						/// <summary>
						/// Returns the payload's own traverser for sql and xml, and null for
						/// unknownVariant, which has nothing to traverse.
						/// </summary>
						public virtual schema_runtime_accessors_traversers.SchemaTraverser tryGetValue() {
							if (mapping.isSql()) {
								return mapping.asSql().traverser();
							} else if (mapping.isXml()) {
								return mapping.asXml().traverser();
							} else if (mapping.isUnknownVariant()) {
								return null;
							} else {
								throw schema_runtime_err.SchemaException.err();
							}
						}

						/// <summary>
						/// These names match the ones Constr accepts, so a traversed value can be
						/// rebuilt by passing the same name back.
						/// </summary>
						public virtual String getVariantName() {
							if (mapping.isSql()) {
								return "sql";
							} else if (mapping.isXml()) {
								return "xml";
							} else if (mapping.isUnknownVariant()) {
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
