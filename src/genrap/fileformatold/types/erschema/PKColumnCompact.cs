/*
 * Holds one primary-key column as an immutable triple of SQL column name, SQL type text and
 * DataType, with value equality, a cached hash and a text form. The nested Constr builds an
 * instance field by field. nextFieldConstr opens a sub-constructor for fields 0, 1 and 2 in that
 * order and finishes the previous one each time. done finishes the last, and Constr.dispose
 * creates the object. Unlike the other fields, field 2 (type) has a default string DataType: a
 * reader may skip it with skipNextDefField, and TraverserImpl reports it as default when it equals
 * that value.
 */
namespace genrap.fileformatold.types.erschema
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using genrap.fileformatold.types.datatypes;
	using java.lang;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using System.ComponentModel;

	/// <java-interfaces>
	/// 1;schema/runtime/datatypes/ImmObject;
	/// </java-interfaces>
	public class PKColumnCompact : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumnCompact));
		public const string TYPE_NAME = "PKColumnCompact";
		private const int TYPE_HASH = -659740494;

		/// <summary>
		/// Zero marks "not yet computed" for GetHashCode.
		/// </summary>
		private int hash;
		private readonly string sqlCol;
		private readonly string sqlType;
		private readonly DataType type;
		/// <summary>
		/// The value field 2 takes when skipped during construction, and the value isDefault
		/// compares against.
		/// </summary>
		private static readonly DataType DEFAULT_TYPE_VALUE = DataType.createString();

		private PKColumnCompact(string sqlCol, string sqlType, DataType type) : 
				base()
		{
			this.hash = 0;
			this.sqlCol = sqlCol;
			this.sqlType = sqlType;
			this.type = type;
		}

		/// <summary>
		/// Rejects null for each field, so every instance built here or through the set methods has
		/// three non-null fields.
		/// </summary>
		public static PKColumnCompact create(string sqlCol, string sqlType, DataType type)
		{
			SchemaException.ensure((sqlCol == null) != true);
			SchemaException.ensure((sqlType == null) != true);
			SchemaException.ensure((type == null) != true);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}

		public virtual string getSqlCol()
		{
			return this.sqlCol;
		}

		public virtual string getSqlType()
		{
			return this.sqlType;
		}

		public virtual DataType getType()
		{
			return this.type;
		}

		/// <summary>
		/// Returns a new instance with one field replaced; the original and its cached hash are
		/// untouched.
		/// </summary>
		public virtual PKColumnCompact setSqlCol(string sqlCol)
		{
			SchemaException.ensure((sqlCol == null) != true);
			return new PKColumnCompact(sqlCol, this.sqlType, this.type);
		}

		public virtual PKColumnCompact setSqlType(string sqlType)
		{
			SchemaException.ensure((sqlType == null) != true);
			return new PKColumnCompact(this.sqlCol, sqlType, this.type);
		}

		public virtual PKColumnCompact setType(DataType type)
		{
			SchemaException.ensure((type == null) != true);
			return new PKColumnCompact(this.sqlCol, this.sqlType, type);
		}

		public override bool Equals(object obj)
		{
			return ((((obj is PKColumnCompact) && this.eq((PKColumnCompact)obj))) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Shortcuts on null and on the same reference, then requires all three fields to match;
		/// the type is compared with DataType.eq.
		/// </summary>
		public virtual bool eq(PKColumnCompact obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			return (((((PKColumnCompact.eqSqlCol(this, obj) && PKColumnCompact.eqSqlType(this, obj))) && PKColumnCompact.eqType(this, obj))) ? 1 : 0) != 0;
		}

		private static bool eqSqlCol(PKColumnCompact o1, PKColumnCompact o2)
		{
			string v1 = o1.getSqlCol();
			string v2 = o2.getSqlCol();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && StringImpl.equals(v1, v2)))) ? 1 : 0) != 0;
		}

		private static bool eqSqlType(PKColumnCompact o1, PKColumnCompact o2)
		{
			string v1 = o1.getSqlType();
			string v2 = o2.getSqlType();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && StringImpl.equals(v1, v2)))) ? 1 : 0) != 0;
		}

		private static bool eqType(PKColumnCompact o1, PKColumnCompact o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && v1.eq(v2))))? 1 : 0) != 0;
		}

		/// <summary>
		/// Output looks like {sqlCol=id, sqlType=INT, type=...}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("sqlCol=");
			buf.append(this.getSqlCol());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(this.getSqlType());
			buf.append(", ");
			buf.append("type=");
			buf.append((object)this.getType());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Each field's hash plus its own constant is XORed into TYPE_HASH. A 0 result is stored as
		/// TYPE_HASH so that 0 keeps meaning "not computed".
		/// </summary>
		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = TYPE_HASH;
				h = (h ^ (StringImpl.hashCode(this.sqlCol) + 2075531810));
				h = (h ^ (StringImpl.hashCode(this.sqlType) + -82507048));
				h = (h ^ (this.type.GetHashCode() + -605623158));
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new TraverserImpl(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of fields already handed out or skipped; done demands it reach 3.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr sqlColConstrOrNull;
			private SimpleConstr sqlTypeConstrOrNull;
			/// <summary>
			/// Stays null when field 2 was skipped, which is how disposePrevious tells a skipped
			/// type from a built one.
			/// </summary>
			private DataType.Constr typeConstrOrNull;
			private string sqlColVal;
			private string sqlTypeVal;
			private DataType typeVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.sqlColConstrOrNull = null;
				this.sqlTypeConstrOrNull = null;
				this.typeConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new AsUntypedImpl(this));
			}

			/// <summary>
			/// Only valid once done has run; each call builds a new instance from the stored
			/// values.
			/// </summary>
			public virtual PKColumnCompact dispose()
			{
				SchemaException.ensure(this.isDone);
				return PKColumnCompact.create(this.sqlColVal, this.sqlTypeVal, this.typeVal);
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute]
			public class AsUntypedImpl : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private PKColumnCompact.Constr owner;

				public AsUntypedImpl(PKColumnCompact.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Case -1 means no field has been opened yet. Cases 0 and 1 require an open string
				/// sub-constructor. Case 2 also tolerates none, because skipNextDefField leaves
				/// typeConstrOrNull null after writing the default into typeVal.
				/// </summary>
				private void disposePrevious()
				{
					switch ((this.owner.next - 1))
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure((this.owner.sqlColConstrOrNull == null) != true);
						this.owner.sqlColVal = this.owner.sqlColConstrOrNull.dispose().asString();
						this.owner.sqlColConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure((this.owner.sqlTypeConstrOrNull == null) != true);
						this.owner.sqlTypeVal = this.owner.sqlTypeConstrOrNull.dispose().asString();
						this.owner.sqlTypeConstrOrNull = null;
						break;
					case 2:
						if ((this.owner.typeConstrOrNull != null))
						{
							this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
							this.owner.typeConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// First call opens sqlCol, second finishes it and opens sqlType, third finishes
				/// sqlType and opens the DataType builder; any further call throws after finishing
				/// field 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					switch (num)
					{
					case 0:
						this.owner.sqlColConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.sqlColConstrOrNull);
					case 1:
						this.owner.sqlTypeConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.sqlTypeConstrOrNull);
					case 2:
						this.owner.typeConstrOrNull = DataType.constructor();
						return this.owner.typeConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// Only index 2 may be skipped. Trace: after two nextFieldConstr calls next is 2.
				/// This call finishes sqlType, sets typeVal to the default and moves next to 3.
				/// done then runs disposePrevious case 2, finds no open builder, and keeps the
				/// default. At any other position it throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					switch (num)
					{
					case 2:
						this.owner.typeVal = PKColumnCompact.DEFAULT_TYPE_VALUE;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Ensures this runs once and only after all three fields were opened or skipped;
				/// it finishes the last field, since nothing else would.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(this.owner.isDone != true);
					SchemaException.ensure(this.owner.next == 3);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32), InnerAttribute]
		public class TraverserImpl : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private PKColumnCompact owner;

			public TraverserImpl(PKColumnCompact owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Field indexes match the construction order: 0 sqlCol, 1 sqlType, 2 type through its
			/// own traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlCol()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlType()));
				case 2:
					return this.owner.getType().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Only field 2 can be default. It is compared by DataType.eq, so a type built
			/// explicitly but equal to the default string DataType also reports true.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 2:
					DataType current = this.owner.getType();
					if ((PKColumnCompact.DEFAULT_TYPE_VALUE == null))
					{
						return (current == null);
					}
					return ((current != null) && PKColumnCompact.DEFAULT_TYPE_VALUE.eq(current));
				default:
					return false;
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
