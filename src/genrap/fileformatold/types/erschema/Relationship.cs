/*
 * Represents a relationship between two entity references, with a RelQty for each side, as an
 * immutable record whose four fields are all required to be non-null. create and the set* methods
 * check for null through SchemaException.ensure and return new instances, so a Relationship never
 * changes after construction. Equality and the cached hash are both computed field by field.
 * FieldsTraverser exposes the fields by index 0 to 3 in the order entFrom, entTo, qtyFrom, qtyTo.
 * Constr.FieldsConstr rebuilds a value in that same order, one field constructor at a time, before
 * dispose calls create.
 */
namespace genrap.fileformatold.types.erschema
{
	//----------------------------------------
	//    Actual class : Relationship
	//----------------------------------------

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Relationship : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Relationship));
		public const System.String TYPE_NAME = "Relationship";
		private const int TYPE_HASH = -97531304;

		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		int hash;
		readonly EntityRef entFrom;
		readonly EntityRef entTo;
		readonly RelQty qtyFrom;
		readonly RelQty qtyTo;

		/// <summary>
		/// Does no null checks of its own; create and the setters check their arguments before
		/// calling it.
		/// </summary>
		private Relationship(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo)
		{
			hash = 0;
			this.entFrom = entFrom;
			this.entTo = entTo;
			this.qtyFrom = qtyFrom;
			this.qtyTo = qtyTo;
		}

		/// <summary>
		/// Each argument must be non-null or ensure fails before the private constructor runs;
		/// Constr.dispose also goes through here.
		/// </summary>
		public static Relationship create(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo)
		{
			schema.runtime.err.SchemaException.ensure(entFrom != null);
			schema.runtime.err.SchemaException.ensure(entTo != null);
			schema.runtime.err.SchemaException.ensure(qtyFrom != null);
			schema.runtime.err.SchemaException.ensure(qtyTo != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}

		//----------------------------------------
		//    Field getters
		//----------------------------------------
		public virtual EntityRef getEntFrom()
		{
			return entFrom;
		}
		public virtual EntityRef getEntTo()
		{
			return entTo;
		}
		public virtual RelQty getQtyFrom()
		{
			return qtyFrom;
		}
		public virtual RelQty getQtyTo()
		{
			return qtyTo;
		}

		//----------------------------------------
		//    Immutable record-style field setters
		//----------------------------------------
		public virtual Relationship setEntFrom(EntityRef entFrom)
		{
			schema.runtime.err.SchemaException.ensure(entFrom != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}
		public virtual Relationship setEntTo(EntityRef entTo)
		{
			schema.runtime.err.SchemaException.ensure(entTo != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}
		public virtual Relationship setQtyFrom(RelQty qtyFrom)
		{
			schema.runtime.err.SchemaException.ensure(qtyFrom != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}
		public virtual Relationship setQtyTo(RelQty qtyTo)
		{
			schema.runtime.err.SchemaException.ensure(qtyTo != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}

		//----------------------------------------
		//    Equality test
		//----------------------------------------
		public override bool Equals(System.Object obj)
		{
			return (obj is Relationship && eq((Relationship)obj));
		}

		//----------------------------------------
		//    Typed-equality test
		//----------------------------------------
		public virtual bool eq(Relationship obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first differing field, checked in the order entFrom, entTo, qtyFrom,
			// qtyTo.
			return eqEntFrom(this, obj) && eqEntTo(this, obj) && eqQtyFrom(this, obj) && eqQtyTo(this, obj);
		}

		/// <summary>
		/// Null-safe comparison that treats two nulls as equal and one null as unequal; the other
		/// three helpers follow the same pattern.
		/// </summary>
		private static bool eqEntFrom(Relationship o1, Relationship o2)
		{
			EntityRef t1 = o1.getEntFrom();
			EntityRef t2 = o2.getEntFrom();
			return ((t1 == null) ? (t2 == null) : (t2 != null && t1.eq(t2)));
		}

		private static bool eqEntTo(Relationship o1, Relationship o2)
		{
			EntityRef t1 = o1.getEntTo();
			EntityRef t2 = o2.getEntTo();
			return ((t1 == null) ? (t2 == null) : (t2 != null && t1.eq(t2)));
		}

		private static bool eqQtyFrom(Relationship o1, Relationship o2)
		{
			RelQty t1 = o1.getQtyFrom();
			RelQty t2 = o2.getQtyFrom();
			return ((t1 == null) ? (t2 == null) : (t2 != null && t1.eq(t2)));
		}

		private static bool eqQtyTo(Relationship o1, Relationship o2)
		{
			RelQty t1 = o1.getQtyTo();
			RelQty t2 = o2.getQtyTo();
			return ((t1 == null) ? (t2 == null) : (t2 != null && t1.eq(t2)));
		}

		//----------------------------------------
		//    toString
		//----------------------------------------
		public override System.String ToString()
		{
			// Produces "{entFrom=..., entTo=..., qtyFrom=..., qtyTo=...}" using each field's own
			// string form.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");

			sb.Append("entFrom=");
			sb.Append(getEntFrom());
			sb.Append(", ");

			sb.Append("entTo=");
			sb.Append(getEntTo());
			sb.Append(", ");

			sb.Append("qtyFrom=");
			sb.Append(getQtyFrom());
			sb.Append(", ");

			sb.Append("qtyTo=");
			sb.Append(getQtyTo());
			sb.Append("}");

			return sb.ToString();
		}

		//----------------------------------------
		//    Hashing
		//----------------------------------------
		public override int GetHashCode()
		{
			// Mixes each field's hash, offset by its own constant, into TYPE_HASH with XOR. A
			// result of 0 is replaced by TYPE_HASH, so the 0 check keeps meaning "not computed"
			// and the work is done only once.
			if (hash == 0)
			{
				int x = TYPE_HASH;
				x ^= entFrom.GetHashCode() + 298420197;
				x ^= entTo.GetHashCode() + -1608625802;
				x ^= qtyFrom.GetHashCode() + -1760045008;
				x ^= qtyTo.GetHashCode() + -1597359999;
				hash = (x == 0 ? TYPE_HASH : x);
			}
			return hash;
		}

		//----------------------------------------
		//    Traverser
		//----------------------------------------
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Relationship.FieldsTraverser(this));
		}

		//----------------------------------------
		//    Constructor
		//----------------------------------------
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Relationship.Constr constructor()
		{
			return new Relationship.Constr();
		}

		//----------------------------------------
		//    Inner classes
		//----------------------------------------
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Indices 0 to 3 map to entFrom, entTo, qtyFrom, qtyTo; any other index throws
			/// SchemaException.err().
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						EntityRef o = this.owner.getEntFrom();
						return o.traverser();
					}

					case 1:
					{
						EntityRef o = this.owner.getEntTo();
						return o.traverser();
					}

					case 2:
					{
						RelQty o = this.owner.getQtyFrom();
						return o.traverser();
					}

					case 3:
					{
						RelQty o = this.owner.getQtyTo();
						return o.traverser();
					}
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// No field has a default value, so this reports false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldsTraverser (Relationship a) 
			{
				this.owner = a;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private Relationship owner;
		}

		/// <summary>
		/// Builds a Relationship in field order. next counts the fields started so far, each
		/// *ConstrOrNull holds the constructor of the field in progress, and each *Val receives its
		/// finished value. FieldsConstr.done sets isDone, and dispose requires it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
			{
				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr call, chosen by next
				/// - 1: it moves that field's result into the matching *Val and clears the
				/// constructor. A value of -1 means no field has been started yet.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						case -1:
							{
								break;
							}

						case 0:
							{
								schema.runtime.err.SchemaException.ensure(this.owner.entFromConstrOrNull != null);
								this.owner.entFromVal = this.owner.entFromConstrOrNull.dispose();
								this.owner.entFromConstrOrNull = null;
								break;
							}

						case 1:
							{
								schema.runtime.err.SchemaException.ensure(this.owner.entToConstrOrNull != null);
								this.owner.entToVal = this.owner.entToConstrOrNull.dispose();
								this.owner.entToConstrOrNull = null;
								break;
							}

						case 2:
							{
								schema.runtime.err.SchemaException.ensure(this.owner.qtyFromConstrOrNull != null);
								this.owner.qtyFromVal = this.owner.qtyFromConstrOrNull.dispose();
								this.owner.qtyFromConstrOrNull = null;
								break;
							}

						case 3:
							{
								schema.runtime.err.SchemaException.ensure(this.owner.qtyToConstrOrNull != null);
								this.owner.qtyToVal = this.owner.qtyToConstrOrNull.dispose();
								this.owner.qtyToConstrOrNull = null;
								break;
							}

						default:
							{
								throw schema.runtime.err.SchemaException.err();
							}
					}
				}

				/// <summary>
				/// Finishes the previous field, then starts the field numbered by next and advances
				/// next. Example: with next = 2, the entTo constructor is disposed into entToVal, a
				/// RelQty constructor is created for qtyFrom, and next becomes 3. With next = 4 no
				/// case matches, so the call throws after next has already been advanced.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
						case 0:
							{
								this.owner.entFromConstrOrNull = EntityRef.constructor();
								return this.owner.entFromConstrOrNull.asUntyped();
							}

						case 1:
							{
								this.owner.entToConstrOrNull = EntityRef.constructor();
								return this.owner.entToConstrOrNull.asUntyped();
							}

						case 2:
							{
								this.owner.qtyFromConstrOrNull = RelQty.constructor();
								return this.owner.qtyFromConstrOrNull.asUntyped();
							}

						case 3:
							{
								this.owner.qtyToConstrOrNull = RelQty.constructor();
								return this.owner.qtyToConstrOrNull.asUntyped();
							}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Every field is required, so skipping is rejected: the previous field is finished
				/// and next is advanced, then the call throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// No field has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Requires all four fields to have been started (next == 4) and done not yet
				/// called. It then finishes qtyTo, the last field, which no later nextFieldConstr
				/// call would dispose.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
					schema.runtime.err.SchemaException.ensure(this.owner.next == 4);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Relationship.Constr owner;

				public FieldsConstr(Relationship.Constr a) 
				{
					this.owner = a;
				}
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new Relationship.Constr.FieldsConstr(this));
			}

			/// <summary>
			/// Goes through create, so the four null checks run again on the assembled values.
			/// </summary>
			public virtual Relationship dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return Relationship.create(this.entFromVal, this.entToVal, this.qtyFromVal, this.qtyToVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.entFromConstrOrNull = null;
				this.entToConstrOrNull = null;
				this.qtyFromConstrOrNull = null;
				this.qtyToConstrOrNull = null;
			}

			/// <summary>
			/// Number of fields started so far; disposePrevious also uses it to choose which field
			/// to finish.
			/// </summary>
			private int next;

			private bool isDone;

			private EntityRef.Constr entFromConstrOrNull;

			private EntityRef.Constr entToConstrOrNull;

			private RelQty.Constr qtyFromConstrOrNull;

			private RelQty.Constr qtyToConstrOrNull;
			
			private EntityRef entFromVal;

			private EntityRef entToVal;

			private RelQty qtyFromVal;

			private RelQty qtyToVal;
		}
	}
}
