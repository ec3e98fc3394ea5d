/*
 * Holds an immutable record of three definition sets (entities, relationships, functions) that
 * must all be non-null, and each setter returns a new instance instead of changing this one.
 * Equality compares the fields one by one through each field type's own eq, and the hash is
 * computed on first use and then cached. Constr builds an instance step by step: the caller gets a
 * FieldConstr through asUntyped, handles fields 0, 1 and 2 in that order with nextFieldConstr or
 * skipNextDefField, then calls done, then calls dispose on the Constr. FieldTraverser reads the
 * fields by the same indexes and reports whether a field holds its default.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.erschema
{
	/// <summary>
	/// Immutable class representing schema ERSchema.
	/// </summary>
	public class ERSchema : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ERSchema));
		public const string TYPE_NAME = "ERSchema";
		
		/// <summary>
		/// Starting value for the hash mix, and also the fallback when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -2068433746;
		/// <summary>
		/// Zero means not yet computed. It is not readonly because GetHashCode fills it in on first
		/// use.
		/// </summary>
		private int hash;
		private readonly EntityDefs entities;
		private readonly RelationshipDefs rels;
		private readonly FunctionDefs functions;

		/// <summary>
		/// Value given to the functions field when the constructor skips it. isDefault also
		/// compares against it.
		/// </summary>
		private static readonly FunctionDefs DEFAULT_FUNCTIONS_VALUE = FunctionDefs.EMPTY;
		
		/// <summary>
		/// Private constructor. This class has to be instantiated using static facory method create(...).
		/// </summary>
		/// <param name="entities"> Record field. </param>
		/// <param name="rels"> Record field. </param>
		/// <param name="functions"> Record field. </param>
		private ERSchema(EntityDefs entities, RelationshipDefs rels, FunctionDefs functions) : base()
		{
			hash = 0;
			
			this.entities = entities;
			this.rels = rels;
			this.functions = functions;
		}

		/// <summary>
		/// Constructor of our class, validates input data.
		/// </summary>
		/// <param name="entities"> Record field to set. </param>
		/// <param name="rels"> Record field to set. </param>
		/// <param name="functions"> Record field to set. </param>
		public static ERSchema create(EntityDefs entities, RelationshipDefs rels, FunctionDefs functions)
		{
			// Every instance comes from create or a setter, and each of them checks for null, so
			// the getters return non-null values.
			SchemaException.ensure(entities != null);
			SchemaException.ensure(rels != null);
			SchemaException.ensure(functions != null);
			
			return new ERSchema(entities, rels, functions);
		}
		
		/// <summary>
		/// Getter for field entities.
		/// </summary>
		/// <returns> Actual value of record field with same name. </returns>
		public virtual EntityDefs getEntities()
		{
			return entities;
		}
		
		/// <summary>
		/// Getter for field rels.
		/// </summary>
		/// <returns> Actual value of record field with same name. </returns>
		public virtual RelationshipDefs getRels()
		{
			return rels;
		}
		
		/// <summary>
		/// Getter for field functions.
		/// </summary>
		/// <returns> Actual value of record field with same name. </returns>
		public virtual FunctionDefs getFunctions()
		{
			return functions;
		}
		
		/// <summary>
		/// Setter for field entities.
		/// </summary>
		/// <returns> New object with the modified field value. </returns>
		public virtual ERSchema setEntities(EntityDefs entities)
		{
			SchemaException.ensure(entities != null);
			
			// The other two fields are reused and the current object stays unchanged.
			return new ERSchema(entities, rels, functions);
		}
		
		/// <summary>
		/// Setter for field rels.
		/// </summary>
		/// <returns> New object with the modified field value. </returns>
		public virtual ERSchema setRels(RelationshipDefs rels)
		{
			SchemaException.ensure(rels != null);
			
			return new ERSchema(entities, rels, functions);
		}
		
		/// <summary>
		/// Setter for field functions.
		/// </summary>
		/// <returns> New object with the modified field value. </returns>
		public virtual ERSchema setFunctions(FunctionDefs functions)
		{
			SchemaException.ensure(functions != null);
			
			return new ERSchema(entities, rels, functions);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (object) obj is ERSchema && eq((ERSchema) obj);
		}
		
		public virtual bool eq(ERSchema obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Same reference: skip the per-field comparison.
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Fields are compared in declaration order, and the first mismatch stops the check.
			return
				eqEntities(this, obj) &&
				eqRels(this, obj) &&
				eqFunctions(this, obj);
		}
		
		private static bool eqEntities(ERSchema o1, ERSchema o2)
		{
			var v1 = o1.getEntities();
			var v2 = o2.getEntities();
			// Two nulls count as equal and one null as unequal. Otherwise the comparison goes to
			// the field's eq.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqRels(ERSchema o1, ERSchema o2)
		{
			var v1 = o1.getRels();
			var v2 = o2.getRels();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqFunctions(ERSchema o1, ERSchema o2)
		{
			var v1 = o1.getFunctions();
			var v2 = o2.getFunctions();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override System.String ToString()
		{
			// Produces "{entities=X, rels=Y, functions=Z}", where each part is that field's own
			// string form.
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("{");
			buff.append("entities=");
			buff.append((object) getEntities());
			buff.append(", ");
			buff.append("rels=");
			buff.append((object) getRels());
			buff.append(", ");
			buff.append("functions=");
			buff.append((object) getFunctions());
			buff.append("}");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmpHash = TYPE_HASH;
				tmpHash ^= entities.GetHashCode() + 693468433;
				tmpHash ^= rels.GetHashCode() + -605702070;
				tmpHash ^= functions.GetHashCode() + 623148107;
				
				// If the mix is exactly zero, TYPE_HASH is stored instead, so the zero "not
				// computed" marker is never cached and the value is not recomputed on every call.
				hash = tmpHash != 0 ? tmpHash : TYPE_HASH;
			}

			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static ERSchema.Constr constructor()
		{
			return new ERSchema.Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Index of the field whose constructor is handed out next. Its values run from 0 to 3.
			/// </summary>
			private int next;
			private bool isDone;

			/// <summary>
			/// Holds the sub-constructor of the field being built. It is non-null only until
			/// disposePrevious turns it into the matching *Val field.
			/// </summary>
			private EntityDefs.Constr entitiesConstrOrNull;
			private RelationshipDefs.Constr relsConstrOrNull;
			private FunctionDefs.Constr functionsConstrOrNull;

			private EntityDefs entitiesVal;
			private RelationshipDefs relsVal;
			private FunctionDefs functionsVal;

			public Constr() : base()
			{
				next = 0;
				isDone = false;
				
				entitiesConstrOrNull = null;
				relsConstrOrNull = null;
				functionsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Needs done to have run first. create then repeats the non-null checks on the
			/// collected values.
			/// </summary>
			public virtual ERSchema dispose()
			{
				SchemaException.ensure(isDone);
				return ERSchema.create(
					entitiesVal,
					relsVal,
					functionsVal
				);
			}

			public class FieldConstr : StructConstr
			{
				private readonly ERSchema.Constr owner;

				public FieldConstr(ERSchema.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Finishes the field at index next - 1. Example: after nextFieldConstr has handed
				/// out rels, next is 2, so case 1 disposes relsConstrOrNull into relsVal. Case -1
				/// means no field has started yet. Case 2 checks for null instead of calling
				/// ensure, because skipNextDefField may have set functions without a
				/// sub-constructor.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(owner.entitiesConstrOrNull != null);
						owner.entitiesVal = owner.entitiesConstrOrNull.dispose();
						owner.entitiesConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(owner.relsConstrOrNull != null);
						owner.relsVal = owner.relsConstrOrNull.dispose();
						owner.relsConstrOrNull = null;
						break;
					case 2:
						if (owner.functionsConstrOrNull != null)
						{
							owner.functionsVal = owner.functionsConstrOrNull.dispose();
							owner.functionsConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: current is the field being started, and next already points
					// past it.
					int current = owner.next++;
					switch (current)
					{
					case 0:
						owner.entitiesConstrOrNull = EntityDefs.constructor();
						return owner.entitiesConstrOrNull.asUntyped();
					case 1:
						owner.relsConstrOrNull = RelationshipDefs.constructor();
						return owner.relsConstrOrNull.asUntyped();
					case 2:
						owner.functionsConstrOrNull = FunctionDefs.constructor();
						return owner.functionsConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// None of the fields is optional, so this advances and then always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// Only index 2 (functions) has a default. Skipping it stores
				/// DEFAULT_FUNCTIONS_VALUE directly.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					int current = owner.next++;
					if (current == 2)
					{
						owner.functionsVal = ERSchema.DEFAULT_FUNCTIONS_VALUE;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have been visited (next == 3). It also flushes the
				/// last field, which no later call would finish.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		public class FieldTraverser : StructTraverser
		{
			private readonly ERSchema value;

			public FieldTraverser(ERSchema value)
			{
				this.value = value;
			}

			/// <summary>
			/// Index 0 is entities, 1 is rels and 2 is functions, the same order the constructor
			/// uses. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return value.getEntities().traverser();
				case 1:
					return value.getRels().traverser();
				case 2:
					return value.getFunctions().traverser();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Only field 2 can report a default. It is compared with eq against
			/// DEFAULT_FUNCTIONS_VALUE.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 2:
					{
						var v1 = ERSchema.DEFAULT_FUNCTIONS_VALUE;
						var v2 = value.getFunctions();
						return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
					}
				}
				return false;
			}
		}
	}
}
