/*
 * Holds an immutable value of four fields, two required (entitiesAsRels, changedAttributeNames)
 * and two optional (entities, xmlSchema), and lets the generic schema runtime build and read it.
 * Values come from create or the set methods, each returning a new instance, and are compared
 * field by field with a hash cached per instance. Constr builds a value in fixed field order:
 * StructConstrImpl hands out a child builder per field through nextFieldConstr or skips an
 * optional one, and finishes the previous child on each step. After done, dispose produces the
 * result. StructTraverserImpl reads the fields back by the same indices 0 to 3.
 */
using java.lang;
namespace genrap.fileformat.types.erschema
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using genrap.fileformat.types.xml;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLMapping : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XMLMapping));

		public const string TYPE_NAME = "XMLMapping";

		private const int TYPE_HASH = -36550441;

		/// <summary>
		/// Lazily computed hash, where 0 means not yet computed; this is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;

		private readonly EntitiesAsRels entitiesAsRels;

		private readonly ChangedEntities changedAttributeNames;

		private readonly EntitiesXMLMapping entities;

		private readonly XMLSchema xmlSchema;

		/// <summary>
		/// Private, so every instance passes through create or a setter, which keep the two
		/// required fields non-null.
		/// </summary>
		private XMLMapping(EntitiesAsRels entitiesAsRels, ChangedEntities changedAttributeNames, EntitiesXMLMapping entities, XMLSchema xmlSchema)
		{
			hash = 0;
			this.entitiesAsRels = entitiesAsRels;
			this.changedAttributeNames = changedAttributeNames;
			this.entities = entities;
			this.xmlSchema = xmlSchema;
		}

		/// <summary>
		/// Rejects a null in either required field with SchemaException; the two optional parts may
		/// be null and are stored as given.
		/// </summary>
		public static XMLMapping create(EntitiesAsRels entitiesAsRels, ChangedEntities changedAttributeNames, EntitiesXMLMapping entitiesOrNull, XMLSchema xmlSchemaOrNull)
		{
			SchemaException.ensure(entitiesAsRels != null);
			SchemaException.ensure(changedAttributeNames != null);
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

		/// <summary>
		/// Returns null when the optional entities part is absent.
		/// </summary>
		public virtual EntitiesXMLMapping tryGetEntities()
		{
			return entities;
		}

		public virtual XMLSchema tryGetXmlSchema()
		{
			return xmlSchema;
		}

		/// <summary>
		/// Returns a new instance that shares the other three fields; the new one starts with hash
		/// 0 and computes its own.
		/// </summary>
		public virtual XMLMapping setEntitiesAsRels(EntitiesAsRels entitiesAsRels)
		{
			SchemaException.ensure(entitiesAsRels != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
		}

		public virtual XMLMapping setChangedAttributeNames(ChangedEntities changedAttributeNames)
		{
			SchemaException.ensure(changedAttributeNames != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
		}

		/// <summary>
		/// Passing null clears the optional part in the copy.
		/// </summary>
		public virtual XMLMapping setEntities(EntitiesXMLMapping entitiesOrNull)
		{
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entitiesOrNull, xmlSchema);
		}

		public virtual XMLMapping setXmlSchema(XMLSchema xmlSchemaOrNull)
		{
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull);
		}

		public override bool Equals(object obj)
		{
			return ((obj is XMLMapping && eq((XMLMapping)obj)));
		}

		/// <summary>
		/// Checks null, then identity, then each field in order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(XMLMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				if ((object)this == (object)obj)
				{
					return true;
				}
				else
				{
					return (eqEntitiesAsRels(this, obj) && eqChangedAttributeNames(this, obj) && eqEntities(this, obj) && eqXmlSchema(this, obj));
				}
			}
		}

		private static bool eqEntitiesAsRels(XMLMapping o1, XMLMapping o2)
		{
			EntitiesAsRels f1 = o1.getEntitiesAsRels();
			EntitiesAsRels f2 = o2.getEntitiesAsRels();
			// Two nulls count as equal; one null against a value does not.
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		private static bool eqChangedAttributeNames(XMLMapping o1, XMLMapping o2)
		{
			ChangedEntities f1 = o1.getChangedAttributeNames();
			ChangedEntities f2 = o2.getChangedAttributeNames();
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		private static bool eqEntities(XMLMapping o1, XMLMapping o2)
		{
			EntitiesXMLMapping f1 = o1.tryGetEntities();
			EntitiesXMLMapping f2 = o2.tryGetEntities();
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		private static bool eqXmlSchema(XMLMapping o1, XMLMapping o2)
		{
			XMLSchema f1 = o1.tryGetXmlSchema();
			XMLSchema f2 = o2.tryGetXmlSchema();
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("entitiesAsRels=");
			sb.append((object)getEntitiesAsRels());
			sb.append(", ");
			sb.append("changedAttributeNames=");
			sb.append((object)getChangedAttributeNames());
			sb.append(", ");
			sb.append("entities=");
			sb.append((object)tryGetEntities());
			sb.append(", ");
			sb.append("xmlSchema=");
			sb.append((object)tryGetXmlSchema());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed once per instance. The required fields are read without null checks because
		/// create and the setters forbid null there.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= entitiesAsRels.GetHashCode() + 2033453757;
				h ^= changedAttributeNames.GetHashCode() + - 1624191344;
				// An absent optional field still mixes in its constant, so null and a present part
				// whose hash is 0 contribute the same.
				h ^= (entities != null ? entities.GetHashCode() + 693468433 : 693468433);
				h ^= (xmlSchema != null ? xmlSchema.GetHashCode() + - 857687736 : - 857687736);
				// If the XOR comes out 0, TYPE_HASH is stored instead, so the cache is not
				// recomputed on every call.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Wraps a new StructTraverserImpl over this value for field-by-field reading.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static XMLMapping.Constr constructor()
		{
			return new XMLMapping.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder. next is the index of the field about to be started; each
		/// xxxConstrOrNull holds the child builder of the field in progress until disposePrevious
		/// turns it into xxxVal.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;

			private bool isDone;

			private EntitiesAsRels.Constr entitiesAsRelsConstrOrNull;

			private ChangedEntities.Constr changedAttributeNamesConstrOrNull;

			private EntitiesXMLMapping.Constr entitiesConstrOrNull;

			private XMLSchema.Constr xmlSchemaConstrOrNull;

			private EntitiesAsRels entitiesAsRelsVal;

			private ChangedEntities changedAttributeNamesVal;

			private EntitiesXMLMapping entitiesVal;

			private XMLSchema xmlSchemaVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				entitiesAsRelsConstrOrNull = null;
				changedAttributeNamesConstrOrNull = null;
				entitiesConstrOrNull = null;
				xmlSchemaConstrOrNull = null;
			}

			/// <summary>
			/// Every call makes a new wrapper, but all of them share this builder's state.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Valid only after done; create then re-checks that the two required fields were
			/// built.
			/// </summary>
			public virtual XMLMapping dispose()
			{
				SchemaException.ensure(isDone);
				return XMLMapping.create(entitiesAsRelsVal, changedAttributeNamesVal, entitiesVal, xmlSchemaVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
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
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private XMLMapping.Constr owner;

				/// <summary>
				/// Finishes the field started by the last step, which is at index next - 1.
				/// Example: after fields 0 and 1 were opened, next is 2, so case 1 disposes the
				/// changedAttributeNames builder. Cases 2 and 3 accept a null builder because
				/// skipNextOptField leaves none behind.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						// next is 0, so no field has been started yet.
						case -1:
							break;

						case 0:
						{
							SchemaException.ensure(owner.entitiesAsRelsConstrOrNull != null);
							owner.entitiesAsRelsVal = owner.entitiesAsRelsConstrOrNull.dispose();
							owner.entitiesAsRelsConstrOrNull = null;
							break;
						}

						case 1:
						{
							SchemaException.ensure(owner.changedAttributeNamesConstrOrNull != null);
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

						// Reached once next has moved past 4, meaning the struct was stepped past
						// its last field.
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the previous field first, then starts a child builder for index next
				/// and advances next. The caller fills that child through the returned untyped view
				/// before taking the next step.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					XMLMapping.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch ((owner.next++))
					{
						case 0:
							owner.entitiesAsRelsConstrOrNull = EntitiesAsRels.constructor();
							return owner.entitiesAsRelsConstrOrNull.asUntyped();

						case 1:
							owner.changedAttributeNamesConstrOrNull = ChangedEntities.constructor();
							return owner.changedAttributeNamesConstrOrNull.asUntyped();

						case 2:
							owner.entitiesConstrOrNull = EntitiesXMLMapping.constructor();
							return owner.entitiesConstrOrNull.asUntyped();

						case 3:
							owner.xmlSchemaConstrOrNull = XMLSchema.constructor();
							return owner.xmlSchemaConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only indices 2 and 3 are optional. Skipping index 0 or 1 throws, but next has
				/// already been advanced by then.
				/// </summary>
				public virtual void skipNextOptField()
				{
					XMLMapping.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch ((owner.next++))
					{
						case 2:
							owner.entitiesVal = null;
							break;

						case 3:
							owner.xmlSchemaVal = null;
							break;

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field has a default value, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that done was not called before and that all four fields were stepped
				/// through (next == 4), then finishes the last field. Trace: open 0, open 1, skip
				/// 2, open 3 leaves next at 4, and done disposes the xmlSchema builder.
				/// </summary>
				public virtual void done()
				{
					bool invert = true;
					XMLMapping.Constr.StructConstrImpl self = this;
					// isDone ^ true is !isDone, so a second done call fails.
					SchemaException.ensure(owner.isDone ^ invert);
					SchemaException.ensure(owner.next == 4);
					self.disposePrevious();
					owner.isDone = true;
				}

				public StructConstrImpl(XMLMapping.Constr constr)
				{
					owner = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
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

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private XMLMapping owner;

			/// <summary>
			/// Indices match the builder's order. An absent optional field gives a null traverser,
			/// and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getEntitiesAsRels().traverser();

					case 1:
						return owner.getChangedAttributeNames().traverser();

					case 2:
						return (owner.tryGetEntities() == null ? null : owner.tryGetEntities().traverser());

					case 3:
						return (owner.tryGetXmlSchema() == null ? null : owner.tryGetXmlSchema().traverser());

					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// Always false, matching skipNextDefField, since no field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(XMLMapping mapping)
			{
				owner = mapping;
				if (mapping == null)
				{
					ObjectImpl.getClass(mapping);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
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
