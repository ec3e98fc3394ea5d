/*
 * Entity is an immutable record holding a non-null RecAttrType and a boolean flag. Its setters
 * return new instances, and its equality, hash and string form are built field by field. Constr,
 * driven through FieldConstr, builds an Entity one field at a time. FieldConstr keeps the index of
 * the next field and turns each field's finished sub-constructor into a stored value before moving
 * on or finishing. dispose then assembles the Entity through create. FieldTraverser reads the same
 * two fields back by index: 0 for attr, 1 for isReturnEntity.
 */
namespace genrap.fileformat.types.erschema
{
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	// This is the visible part of the Entity class
	//
	// In addition to defined constructors and methods,
	//
	// The following methods are defined for this type:
	//
	//   RecAttrType getAttr()
	//   boolean getIsReturnEntity()
	//   Entity setAttr(RecAttrType attr)
	//   Entity setIsReturnEntity(boolean isReturnEntity)
	//
	// This is the generated immutable structure type 'Entity'.
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Entity : ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once a
		/// value is computed it is never recomputed.
		/// </summary>
		private int hash;

		private readonly RecAttrType attr;

		private readonly bool isReturnEntity;

		/// <summary>
		/// Default for field 1, shared by skipNextDefField when it fills the field and by isDefault
		/// when it tests it.
		/// </summary>
		private const bool DEFAULT_ISRETURNENTITY_VALUE = false;

		//  The Entity structure type
		//
		// Create a new Entity
		// @param attr of type RecAttrType 
		//   (1) attr != null
		// @param isReturnEntity of type boolean 
		// @return The new instance of Entity
		public static Entity create(RecAttrType attr, bool isReturnEntity)
		{
			// attr is non-null in every instance, because create and setAttr check it and
			// setIsReturnEntity reuses an already checked value. GetHashCode relies on this when
			// it calls attr.GetHashCode without a null test.
			SchemaException.ensure(attr != null);
			SchemaException.ensure(true);
			return new Entity(attr, isReturnEntity);
		}

		//  Getters for the fields of the structure type 'Entity'
		public virtual RecAttrType getAttr()
		{
			return this.attr;
		}

		public virtual bool getIsReturnEntity()
		{
			return this.isReturnEntity;
		}

		//  Setters for the fields of the structure type 'Entity'
		public virtual Entity setAttr(RecAttrType attr)
		{
			SchemaException.ensure(attr != null);
			// The receiver is left unchanged. The new instance starts with hash 0, so its hash is
			// computed afresh.
			return new Entity(attr, this.isReturnEntity);
		}

		public virtual Entity setIsReturnEntity(bool isReturnEntity)
		{
			SchemaException.ensure(true);
			return new Entity(this.attr, isReturnEntity);
		}

		public override bool Equals(object obj)
		{
			return ((obj is Entity) && this.eq((Entity)obj)) ? 1 != 0 : 0 != 0;
		}

		// Structural equality
		// @param obj the object to compare to
		// @return true if this object and obj are structurally equal
		public virtual bool eq(Entity obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match. attr is compared structurally through RecAttrType.eq, not by
			// reference.
			return (Entity.eqAttr(this, obj) && Entity.eqIsReturnEntity(this, obj)) ? 1 != 0 : 0 != 0;
		}

		// Structural equality per field
		private static bool eqAttr(Entity o1, Entity o2)
		{
			RecAttrType lhs = o1.getAttr();
			RecAttrType rhs = o2.getAttr();
			int result;
			// Two null values count as equal, and exactly one null counts as unequal.
			if (lhs == null)
			{
				result = ((rhs == null) ? 1 : 0);
			}
			else
			{
				result = ((rhs != null && lhs.eq(rhs)) ? 1 : 0);
			}
			return result != 0;
		}

		// Structural equality per field
		private static bool eqIsReturnEntity(Entity o1, Entity o2)
		{
			bool lhs = o1.getIsReturnEntity();
			bool rhs = o2.getIsReturnEntity();
			return (lhs == rhs) ? 1 != 0 : 0 != 0;
		}

		//  Generated toString method
		// @return a simple string representation of this Entity
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("attr=");
			sb.append((object)this.getAttr());
			sb.append(", ");
			sb.append("isReturnEntity=");
			// The flag is appended as text, giving for example "{attr=..., isReturnEntity=false}".
			sb.append(this.getIsReturnEntity());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from the type constant, XORs in attr's hash shifted by a fixed offset,
				// then XORs in one of two fixed constants chosen by the flag.
				int h = Entity.TYPE_HASH;
				h = h ^ (this.attr.GetHashCode() + -606193855);
				h = h ^ (this.isReturnEntity ? -2016324403 : 2016324402);
				// If the mix comes out as 0, TYPE_HASH is stored instead, so the cache is never
				// left reading as "not yet computed".
				this.hash = ((h != 0) ? h : Entity.TYPE_HASH);
			}
			return this.hash;
		}

		private const int TYPE_HASH = 2080559107;
		public const string TYPE_NAME = "Entity";

		private Entity(RecAttrType attr, bool isReturnEntity)
		{
			this.hash = 0;
			this.attr = attr;
			this.isReturnEntity = isReturnEntity;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static readonly Schema SCHEMA = new Schema(typeof(Entity));

		//  Constructor API.
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		//  Constructor class for 'Entity'
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to build. 0 is attr, 1 is isReturnEntity, and 2 means both
			/// fields have been addressed.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Sub-constructor for attr while that field is in progress. It is cleared once its
			/// result has moved into attrVal.
			/// </summary>
			private RecAttrType.Constr attrConstrOrNull;

			/// <summary>
			/// Stays null when field 1 was filled by skipNextDefField instead of a sub-constructor.
			/// </summary>
			private SimpleConstr isReturnEntityConstrOrNull;

			private RecAttrType attrVal;

			private bool isReturnEntityVal;

			[JavaFlags(2)]
			public Constr()
			{
				// For iterative constructor
				this.next = 0;
				this.isDone = false;
				this.attrConstrOrNull = null;
				this.isReturnEntityConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			// Reuse this constructor to construct a new Entity
			public virtual Entity dispose()
			{
				// Needs done to have run. Each call builds a fresh Entity through create, which
				// checks again that attrVal is non-null.
				SchemaException.ensure(this.isDone);
				return Entity.create(this.attrVal, this.isReturnEntityVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

			[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr dat;

				private void disposePrevious()
				{
					// previous is the field handed out most recently, and -1 means none yet.
					// Example: after the first nextFieldConstr, next is 1, so previous is 0 and
					// the attr constructor is disposed into attrVal. attr has no default, so its
					// constructor must exist here.
					int previous = this.dat.next - 1;
					if (previous == 0)
					{
						SchemaException.ensure(this.dat.attrConstrOrNull != null);
						this.dat.attrVal = this.dat.attrConstrOrNull.dispose();
						this.dat.attrConstrOrNull = null;
					}
					else if (previous == 1)
					{
						// The null test covers a flag that was set by skipNextDefField, which
						// stores the value directly.
						if (this.dat.isReturnEntityConstrOrNull != null)
						{
							this.dat.isReturnEntityVal = this.dat.isReturnEntityConstrOrNull.dispose().asBool();
							this.dat.isReturnEntityConstrOrNull = null;
						}
					}
					else if (previous != -1)
					{
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					FieldConstr next_this = this;
					next_this.disposePrevious();
					// The post-increment picks the case by the current index and then advances it,
					// so each index is handed out at most once.
					switch ((this.dat.next++) - 0)
					{
						case 0:
							this.dat.attrConstrOrNull = RecAttrType.constructor();
							return this.dat.attrConstrOrNull.asUntyped();
						case 1:
							this.dat.isReturnEntityConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.dat.isReturnEntityConstrOrNull);
						default:
							throw SchemaException.err();

					}
				}

				public virtual void skipNextOptField()
				{
					FieldConstr skipNextOptField_this = this;
					skipNextOptField_this.disposePrevious();
					// Entity has no optional fields, so any call here ends in an exception.
					switch ((this.dat.next++) - 0)
					{
						default:
							throw SchemaException.err();

					}
				}

				public virtual void skipNextDefField()
				{
					FieldConstr skipNextDefField_this = this;
					skipNextDefField_this.disposePrevious();
					switch ((this.dat.next++) - 0)
					{
						// Only field 1 has a default. Skipping attr falls to the exception.
						case 1:
							this.dat.isReturnEntityVal = Entity.DEFAULT_ISRETURNENTITY_VALUE;
							break;
						default:
							throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					FieldConstr done_this = this;
					// This will fail if 'FieldConstr.done' has been called previously
					SchemaException.ensure(this.dat.isDone ^ true);
					// This will fail if not every element has been set
					SchemaException.ensure((this.dat.next == 2) ? 1 != 0 : 0 != 0);
					// Once the count check has passed, this disposes the last field. Without it, a
					// flag built through a sub-constructor would never reach isReturnEntityVal.
					done_this.disposePrevious();
					this.dat.isDone = true;
				}

				public FieldConstr(Constr a)
				{
					this.dat = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

		//  Traverser API.
		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private Entity dau;

			/// <summary>
			/// Index 0 hands over to attr's own traverser. Index 1 wraps the flag as a simple
			/// boolean value.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int field = fieldIndex;
				if (field == 0)
				{
					return this.dau.getAttr().traverser();
				}
				else if (field == 1)
				{
					return new SchemaTraverser(SimpleVal.createBool(this.dau.getIsReturnEntity()));
				}
				else
				{
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// attr has no default, so only field 1 can report true here.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				int field = fieldIndex;
				if (field == 1)
				{
					return (this.dau.getIsReturnEntity() == Entity.DEFAULT_ISRETURNENTITY_VALUE) ? 1 != 0 : 0 != 0;
				}
				return false;
			}

			public FieldTraverser(Entity a)
			{
				this.dau = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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
