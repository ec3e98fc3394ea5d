/*
 * Two immutable record types, each with a factory that rejects null required fields, copy-on-set
 * methods, field-wise equality, a lazily cached hash and a ToString. Each type also has a
 * step-by-step builder (Constr) and its untyped view (Untyped). The untyped view fills fields
 * strictly in declared order: each call finalizes the field begun by the call before it, using the
 * counter next that both share, and done() finalizes the last field. Constr.dispose then passes
 * the collected values to create, so built values get the same null checks as direct calls.
 * Traverser reads fields back by the same indices the builder uses.
 */
using System;
using com.ms.vjsharp.cor;
using System.ComponentModel;
using genrap.fileformatold.types.xml;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;

namespace genrap.fileformatold.types.erschema

{
	/// <summary>
	/// Holds a Relationship and an EqConds. create and both setters reject null, so neither field
	/// is null in any instance.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefRel: ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UserDefRel));
		public const String TYPE_NAME = "UserDefRel";
		/// <summary>
		/// Starting value for the hash mix, and the value stored whenever the mix comes out to
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -1153043937;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. Each new instance, including those
		/// returned by the setters, starts at 0 and computes its own.
		/// </summary>
		private int hash;
		private readonly Relationship rel;
		private readonly EqConds eqConds;
		private UserDefRel(Relationship rel, EqConds eqConds)
		{
			hash = 0;
			this.rel = rel;
			this.eqConds = eqConds;
		}
		/// <summary>
		/// The constructor is private, so every instance comes from this method or from a setter
		/// that runs the same non-null check.
		/// </summary>
		public static UserDefRel create(Relationship rel, EqConds eqConds)
		{
			SchemaException.ensure((rel != null ? 1 : 0) != 0);
			SchemaException.ensure((eqConds != null ? 1 : 0) != 0);
			return new UserDefRel(rel, eqConds);
		}
		public virtual Relationship getRel()
		{
			return rel;
		}
		public virtual EqConds getEqConds()
		{
			return eqConds;
		}
		/// <summary>
		/// Returns a new instance with rel replaced and the current eqConds kept. This instance is
		/// left unchanged.
		/// </summary>
		public virtual UserDefRel setRel(Relationship rel)
		{
			SchemaException.ensure((rel != null ? 1 : 0) != 0);
			return new UserDefRel(rel, eqConds);
		}
		public virtual UserDefRel setEqConds(EqConds eqConds)
		{
			SchemaException.ensure((eqConds != null ? 1 : 0) != 0);
			return new UserDefRel(rel, eqConds);
		}
		public override bool Equals(Object obj)
		{
			// The is test fails for null and for other types, so either case returns false without
			// calling eq.
			return ((obj is UserDefRel) && eq((UserDefRel) obj) ? 1 : 0) != 0;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise both fields must match
		/// through their own eq methods, and the check stops at the first mismatch.
		/// </summary>
		public virtual bool eq(UserDefRel obj)
		{
			int tmp = ((obj != null) ? 1 : 0);
			if (tmp == 0)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqRel(this, obj) && eqEqConds(this, obj) ? 1 : 0) != 0;
		}
		/// <summary>
		/// A null field equals only null, and a non-null field is compared with its type's eq. This
		/// makes the comparison symmetric in o1 and o2.
		/// </summary>
		private static bool eqRel(UserDefRel o1, UserDefRel o2)
		{
			Relationship f1 = o1.getRel();
			Relationship f2 = o2.getRel();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		private static bool eqEqConds(UserDefRel o1, UserDefRel o2)
		{
			EqConds f1 = o1.getEqConds();
			EqConds f2 = o2.getEqConds();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		/// <summary>
		/// Produces text of the form {rel=&lt;rel&gt;, eqConds=&lt;eqConds&gt;}, using each field's
		/// own string form.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("rel=");
			res.append(rel);
			res.append(", ");
			res.append("eqConds=");
			res.append(eqConds);
			res.append("}");
			return res.ToString();
		}
		/// <summary>
		/// XORs the seed with each field's hash plus a per-field constant. The constant makes
		/// swapping field hashes change the result. A result of 0 would look uncomputed and be
		/// recomputed on every call, so it is stored as TYPE_HASH instead. For example, a mix that
		/// comes out to 0 stores -1153043937.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code = (code ^ (rel.GetHashCode()+1227387209));
				code = (code ^ (eqConds.GetHashCode()+340272373));
				hash = code != 0 ? code : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new UserDefRel.Traverser(this));
		}
		public static UserDefRel.Constr constructor()
		{
			return new UserDefRel.Constr();
		}
		/// <summary>
		/// Builder state. next counts fields already begun, each *ConstrOrNull holds the
		/// sub-builder of the field in progress, and each *Val receives that field's finished value
		/// when the next step finalizes it.
		/// </summary>
		public class Constr
		{
			private int next = 0;
			private bool isDone = false;
			private Relationship.Constr relConstrOrNull = null;
			private EqConds.Constr eqCondsConstrOrNull = null;
			private Relationship relVal;
			private EqConds eqCondsVal;
			[JavaFlags(2)]
			public Constr()
			{
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new UserDefRel.Constr.Untyped(this));
			}
			/// <summary>
			/// Only valid after Untyped.done(). create checks again that both collected values are
			/// non-null.
			/// </summary>
			public virtual UserDefRel dispose()
			{
				SchemaException.ensure(isDone);
				return UserDefRel.create(relVal, eqCondsVal);
			}
			public class Untyped: StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private readonly UserDefRel.Constr owner;
				/// <summary>
				/// Finalizes the field begun by the last nextFieldConstr, found at index next - 1.
				/// Case -1 means nothing has begun yet. Example: after the first nextFieldConstr,
				/// next is 1, so case 0 disposes the Relationship sub-builder into relVal and
				/// clears the slot.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
						{
							break;
						}

						case 0: 
						{
							SchemaException.ensure((owner.relConstrOrNull != null ? 1 : 0) != 0);
							owner.relVal = owner.relConstrOrNull.dispose();
							owner.relConstrOrNull = null;
							break;
						}

						case 1: 
						{
							SchemaException.ensure((owner.eqCondsConstrOrNull != null ? 1 : 0) != 0);
							owner.eqCondsVal = owner.eqCondsConstrOrNull.dispose();
							owner.eqCondsConstrOrNull = null;
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Assigns next + 1 and then subtracts 1, so the switch sees the old index.
					// Example: next 0 selects case 0 and leaves next at 1.
					switch ((owner.next = owner.next + 1) - 1)
					{
						case 0: 
						{
							owner.relConstrOrNull = Relationship.constructor();
							return owner.relConstrOrNull.asUntyped();
						}

						case 1: 
						{
							owner.eqCondsConstrOrNull = EqConds.constructor();
							return owner.eqCondsConstrOrNull.asUntyped();
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// Both fields are required, so this always ends in SchemaException, after
				/// finalizing the previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}
				/// <summary>
				/// No field has a default value, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// May run once, and only after both fields have begun (next == 2). It finalizes
				/// field 1, which no later nextFieldConstr call would otherwise finalize, and then
				/// allows dispose.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((((owner.isDone) ? 1 : 0) ^ 1) != 0);
					SchemaException.ensure(((owner.next == 2) ? 1 : 0) != 0);
					disposePrevious();
					owner.isDone = true;
				}
				public Untyped(UserDefRel.Constr a)
				{
					owner = a;
				}
			}
		}
		/// <summary>
		/// Field 0 is rel and field 1 is eqConds, matching the builder's order. Any other index
		/// throws, and isDefault reports false for every index.
		/// </summary>
		public class Traverser: StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserDefRel value;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
					{
						return value.getRel().traverser();
					}

					case 1: 
					{
						return value.getEqConds().traverser();
					}

					default: 
					{
						throw SchemaException.err();
					}

				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public Traverser(UserDefRel a)
			{
				value = a;
			}
		}
	}
	/// <summary>
	/// Four fields. entitiesAsRels and changedAttributeNames are required and non-null, while
	/// entities and xmlSchema are optional and may be null.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLMapping: ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XMLMapping));
		public const String TYPE_NAME = "XMLMapping";
		private const int TYPE_HASH = -36550441;
		private int hash;
		private readonly EntitiesAsRels entitiesAsRels;
		private readonly ChangedEntities changedAttributeNames;
		private readonly EntitiesXMLMapping entities;
		private readonly XMLSchema xmlSchema;
		private XMLMapping(EntitiesAsRels entitiesAsRels, ChangedEntities changedAttributeNames, EntitiesXMLMapping entities, XMLSchema xmlSchema)
		{
			hash = 0;
			this.entitiesAsRels = entitiesAsRels;
			this.changedAttributeNames = changedAttributeNames;
			this.entities = entities;
			this.xmlSchema = xmlSchema;
		}
		/// <summary>
		/// Only the first two arguments are checked. The two *OrNull arguments pass through as
		/// given, so null records an absent field.
		/// </summary>
		public static XMLMapping create(EntitiesAsRels entitiesAsRels, ChangedEntities changedAttributeNames, EntitiesXMLMapping entitiesOrNull, XMLSchema xmlSchemaOrNull)
		{
			SchemaException.ensure((entitiesAsRels != null ? 1 : 0) != 0);
			SchemaException.ensure((changedAttributeNames != null ? 1 : 0) != 0);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entitiesOrNull, xmlSchemaOrNull);
		}
		public virtual EntitiesAsRels getEntitiesAsRels()
		{
			return entitiesAsRels;
		}
		public virtual ChangedEntities getChangedAttributeNames()
		{
			return changedAttributeNames;
		}
		public virtual EntitiesXMLMapping tryGetEntities()
		{
			return entities;
		}
		public virtual XMLSchema tryGetXmlSchema()
		{
			return xmlSchema;
		}
		public virtual XMLMapping setEntitiesAsRels(EntitiesAsRels entitiesAsRels)
		{
			SchemaException.ensure((entitiesAsRels != null ? 1 : 0) != 0);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
		}
		public virtual XMLMapping setChangedAttributeNames(ChangedEntities changedAttributeNames)
		{
			SchemaException.ensure((changedAttributeNames != null ? 1 : 0) != 0);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
		}
		/// <summary>
		/// Accepts null, which returns a copy with the optional entities field cleared.
		/// </summary>
		public virtual XMLMapping setEntities(EntitiesXMLMapping entitiesOrNull)
		{
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entitiesOrNull, xmlSchema);
		}
		public virtual XMLMapping setXmlSchema(XMLSchema xmlSchemaOrNull)
		{
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull);
		}
		public override bool Equals(Object obj)
		{
			return ((obj is XMLMapping) && eq((XMLMapping) obj) ? 1 : 0) != 0;
		}
		public virtual bool eq(XMLMapping obj)
		{
			int tmp = ((obj != null) ? 1 : 0);
			if (tmp == 0)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares fields in declared order and stops at the first one that differs.
			return (eqEntitiesAsRels(this, obj) && eqChangedAttributeNames(this, obj) && eqEntities(this, obj) && eqXmlSchema(this, obj) ? 1 : 0) != 0;
		}
		private static bool eqEntitiesAsRels(XMLMapping o1, XMLMapping o2)
		{
			EntitiesAsRels f1 = o1.getEntitiesAsRels();
			EntitiesAsRels f2 = o2.getEntitiesAsRels();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		private static bool eqChangedAttributeNames(XMLMapping o1, XMLMapping o2)
		{
			ChangedEntities f1 = o1.getChangedAttributeNames();
			ChangedEntities f2 = o2.getChangedAttributeNames();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		/// <summary>
		/// Here the null branch matters because entities is optional: two absent values are equal,
		/// but an absent value and a present one are not.
		/// </summary>
		private static bool eqEntities(XMLMapping o1, XMLMapping o2)
		{
			EntitiesXMLMapping f1 = o1.tryGetEntities();
			EntitiesXMLMapping f2 = o2.tryGetEntities();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		private static bool eqXmlSchema(XMLMapping o1, XMLMapping o2)
		{
			XMLSchema f1 = o1.tryGetXmlSchema();
			XMLSchema f2 = o2.tryGetXmlSchema();
			if (f1 == null)
			{
				return (((f2 == null) ? 1 : 0) != 0);
			}
			else
			{
				return (((f2 != null && f1.eq(f2)) ? 1 : 0) != 0);
			}
		}
		public override String ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("entitiesAsRels=");
			res.append(entitiesAsRels);
			res.append(", ");
			res.append("changedAttributeNames=");
			res.append(changedAttributeNames);
			res.append(", ");
			res.append("entities=");
			res.append(entities);
			res.append(", ");
			res.append("xmlSchema=");
			res.append(xmlSchema);
			res.append("}");
			return res.ToString();
		}
		/// <summary>
		/// The two optional fields add only their constant when null. Example: a null entities XORs
		/// in 693468433, while a present one XORs in its hash plus 693468433.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code = (code ^ (entitiesAsRels.GetHashCode()+2033453757));
				code = (code ^ (changedAttributeNames.GetHashCode()+-1624191344));
				code = (code ^ (entities != null ? entities.GetHashCode()+693468433 : 693468433));
				code = (code ^ (xmlSchema != null ? xmlSchema.GetHashCode()+-857687736 : -857687736));
				hash = code != 0 ? code : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new XMLMapping.Traverser(this));
		}
		public static XMLMapping.Constr constructor()
		{
			return new XMLMapping.Constr();
		}
		/// <summary>
		/// Builds the four fields in order 0 to 3. The optional fields 2 and 3 may be skipped
		/// instead of built.
		/// </summary>
		public class Constr
		{
			private int next = 0;
			private bool isDone = false;
			private EntitiesAsRels.Constr entitiesAsRelsConstrOrNull = null;
			private ChangedEntities.Constr changedAttributeNamesConstrOrNull = null;
			private EntitiesXMLMapping.Constr entitiesConstrOrNull = null;
			private XMLSchema.Constr xmlSchemaConstrOrNull = null;
			private EntitiesAsRels entitiesAsRelsVal;
			private ChangedEntities changedAttributeNamesVal;
			private EntitiesXMLMapping entitiesVal;
			private XMLSchema xmlSchemaVal;
			[JavaFlags(2)]
			public Constr()
			{
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new XMLMapping.Constr.Untyped(this));
			}
			public virtual XMLMapping dispose()
			{
				SchemaException.ensure(isDone);
				return XMLMapping.create(entitiesAsRelsVal, changedAttributeNamesVal, entitiesVal, xmlSchemaVal);
			}
			public class Untyped: StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private readonly XMLMapping.Constr owner;
				/// <summary>
				/// Cases 0 and 1 require a sub-builder. Cases 2 and 3 accept an empty slot, because
				/// skipNextOptField advances next without creating one, leaving the value null.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
						{
							break;
						}

						case 0: 
						{
							SchemaException.ensure((owner.entitiesAsRelsConstrOrNull != null ? 1 : 0) != 0);
							owner.entitiesAsRelsVal = owner.entitiesAsRelsConstrOrNull.dispose();
							owner.entitiesAsRelsConstrOrNull = null;
							break;
						}

						case 1: 
						{
							SchemaException.ensure((owner.changedAttributeNamesConstrOrNull != null ? 1 : 0) != 0);
							owner.changedAttributeNamesVal = owner.changedAttributeNamesConstrOrNull.dispose();
							owner.changedAttributeNamesConstrOrNull = null;
							break;
						}

						case 2: 
						{
							if (owner.entitiesConstrOrNull != null)
							{
								owner.entitiesVal = owner.entitiesConstrOrNull.dispose();
								owner.entitiesConstrOrNull = null;
							}
							break;
						}

						case 3: 
						{
							if (owner.xmlSchemaConstrOrNull != null)
							{
								owner.xmlSchemaVal = owner.xmlSchemaConstrOrNull.dispose();
								owner.xmlSchemaConstrOrNull = null;
							}
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// Once all four fields have begun (next is 4 or more), no case matches and control
				/// reaches the throw below.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((owner.next = owner.next + 1) - 1)
					{
						case 0: 
						{
							owner.entitiesAsRelsConstrOrNull = EntitiesAsRels.constructor();
							return owner.entitiesAsRelsConstrOrNull.asUntyped();
						}

						case 1: 
						{
							owner.changedAttributeNamesConstrOrNull = ChangedEntities.constructor();
							return owner.changedAttributeNamesConstrOrNull.asUntyped();
						}

						case 2: 
						{
							owner.entitiesConstrOrNull = EntitiesXMLMapping.constructor();
							return owner.entitiesConstrOrNull.asUntyped();
						}

						case 3: 
						{
							owner.xmlSchemaConstrOrNull = XMLSchema.constructor();
							return owner.xmlSchemaConstrOrNull.asUntyped();
						}

					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Valid only when the next field is 2 or 3. Example: after fields 0 and 1 are
				/// built, next is 2, so a skip sets entitiesVal to null and leaves next at 3. At
				/// index 0 or 1 it throws after next has advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch ((owner.next = owner.next + 1) - 1)
					{
						case 2: 
						{
							owner.entitiesVal = null;
							break;
						}

						case 3: 
						{
							owner.xmlSchemaVal = null;
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires all four fields to have been begun or skipped (next == 4). It then
				/// finalizes field 3 if a sub-builder for it is still pending.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((((owner.isDone) ? 1 : 0) ^ 1) != 0);
					SchemaException.ensure(((owner.next == 4) ? 1 : 0) != 0);
					disposePrevious();
					owner.isDone = true;
				}
				public Untyped(XMLMapping.Constr a)
				{
					owner = a;
				}
			}
		}
		public class Traverser: StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private XMLMapping value;
			/// <summary>
			/// Returns null for an absent optional field instead of a traverser. Any index outside
			/// 0 to 3 reaches the throw below.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
					{
						return value.getEntitiesAsRels().traverser();
					}

					case 1: 
					{
						return value.getChangedAttributeNames().traverser();
					}

					case 2: 
					{
						if (value.tryGetEntities() == null)
						{
							return null;
						}
						return value.tryGetEntities().traverser();
					}

					case 3: 
					{
						if (value.tryGetXmlSchema() == null)
						{
							return null;
						}
						return value.tryGetXmlSchema().traverser();
					}

				}
				throw SchemaException.err();
			}
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public Traverser(XMLMapping a)
			{
				value = a;
			}
		}
	}
}
