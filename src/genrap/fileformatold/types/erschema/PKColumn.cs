/*
 * Holds one primary-key column as an immutable triple of SQL column name, DataType and SQL type
 * text, with value equality, a cached hash and a text form. Instances come from create, from the
 * set methods, or from the nested Constr. A reader drives Constr field by field through its
 * untyped view. nextFieldConstr hands out a sub-constructor for fields 0, 1 and 2 in that order,
 * each field is finished when the next is requested or when done is called, and Constr.dispose
 * then builds the object. TraverserImpl reads the same three fields back by the same indexes, so
 * both orders must stay aligned.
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
	public class PKColumn : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumn));
		public const string TYPE_NAME = "PKColumn";
		private const int TYPE_HASH = 1853169969;

		/// <summary>
		/// Lazily filled by GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly string sqlColumn;
		private readonly DataType erType;
		private readonly string sqlType;

		/// <summary>
		/// Every path here goes through a null check on each new value, so all three fields of any
		/// instance are non-null.
		/// </summary>
		private PKColumn(string sqlColumn, DataType erType, string sqlType) : 
				base()
		{
			this.hash = 0;
			this.sqlColumn = sqlColumn;
			this.erType = erType;
			this.sqlType = sqlType;
		}

		public static PKColumn create(string sqlColumn, DataType erType, string sqlType)
		{
			// Each argument is guarded separately, so a null in any of the three stops
			// construction before an instance exists.
			SchemaException.ensure((sqlColumn == null) != true);
			SchemaException.ensure((erType == null) != true);
			SchemaException.ensure((sqlType == null) != true);
			return new PKColumn(sqlColumn, erType, sqlType);
		}

		public virtual string getSqlColumn()
		{
			return this.sqlColumn;
		}

		public virtual DataType getErType()
		{
			return this.erType;
		}

		public virtual string getSqlType()
		{
			return this.sqlType;
		}

		/// <summary>
		/// Does not change this object: returns a new one with only this field replaced, whose
		/// cached hash starts again at 0.
		/// </summary>
		public virtual PKColumn setSqlColumn(string sqlColumn)
		{
			SchemaException.ensure((sqlColumn == null) != true);
			return new PKColumn(sqlColumn, this.erType, this.sqlType);
		}

		public virtual PKColumn setErType(DataType erType)
		{
			SchemaException.ensure((erType == null) != true);
			return new PKColumn(this.sqlColumn, erType, this.sqlType);
		}

		public virtual PKColumn setSqlType(string sqlType)
		{
			SchemaException.ensure((sqlType == null) != true);
			return new PKColumn(this.sqlColumn, this.erType, sqlType);
		}

		public override bool Equals(object obj)
		{
			return ((((obj is PKColumn) && this.eq((PKColumn)obj))) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Null gives false and the same reference gives true at once; otherwise all three fields
		/// must match, with DataType compared by its own eq rather than Equals.
		/// </summary>
		public virtual bool eq(PKColumn obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			return (((((PKColumn.eqSqlColumn(this, obj) && PKColumn.eqErType(this, obj))) && PKColumn.eqSqlType(this, obj))) ? 1 : 0) != 0;
		}

		private static bool eqSqlColumn(PKColumn o1, PKColumn o2)
		{
			string v1 = o1.getSqlColumn();
			string v2 = o2.getSqlColumn();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && StringImpl.equals(v1, v2)))) ? 1 : 0) != 0;
		}

		private static bool eqErType(PKColumn o1, PKColumn o2)
		{
			DataType v1 = o1.getErType();
			DataType v2 = o2.getErType();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && v1.eq(v2))))? 1 : 0) != 0;
		}

		private static bool eqSqlType(PKColumn o1, PKColumn o2)
		{
			string v1 = o1.getSqlType();
			string v2 = o2.getSqlType();
			return (((((v1 == null) && (v2 == null))) || (((v1 != null && v2 != null) && StringImpl.equals(v1, v2)))) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Produces text such as {sqlColumn=id, erType=..., sqlType=INT}, with the DataType shown
		/// by its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("sqlColumn=");
			buf.append(this.getSqlColumn());
			buf.append(", ");
			buf.append("erType=");
			buf.append((object)this.getErType());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(this.getSqlType());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// XORs into TYPE_HASH the hash of each field plus a fixed per-field constant. A result of
		/// 0 is replaced by TYPE_HASH so the cache never holds the "not computed" marker and the
		/// work is not repeated on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = TYPE_HASH;
				h = (h ^ (StringImpl.hashCode(this.sqlColumn) + 1819074420));
				h = (h ^ (this.erType.GetHashCode() + 1674984151));
				h = (h ^ (StringImpl.hashCode(this.sqlType) + -82507048));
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
			/// Index of the next field to hand out; next - 1 is the field whose sub-constructor may
			/// still be open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// While a field is being filled its sub-constructor sits here; once finished, the
			/// result is copied into the matching Val field and this reference is cleared.
			/// </summary>
			private SimpleConstr sqlColumnConstrOrNull;
			private DataType.Constr erTypeConstrOrNull;
			private SimpleConstr sqlTypeConstrOrNull;
			private string sqlColumnVal;
			private DataType erTypeVal;
			private string sqlTypeVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.sqlColumnConstrOrNull = null;
				this.erTypeConstrOrNull = null;
				this.sqlTypeConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new AsUntypedImpl(this));
			}

			/// <summary>
			/// Valid only after done; repeated calls each create a new, equal PKColumn.
			/// </summary>
			public virtual PKColumn dispose()
			{
				SchemaException.ensure(this.isDone);
				return PKColumn.create(this.sqlColumnVal, this.erTypeVal, this.sqlTypeVal);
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
				private PKColumn.Constr owner;

				public AsUntypedImpl(PKColumn.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// With next at 0 nothing is open (case -1). Otherwise the field at next - 1 is
				/// finished: its sub-constructor must exist, its result is stored, and the
				/// reference is cleared, so finishing the same field twice fails the check.
				/// </summary>
				private void disposePrevious()
				{
					switch ((this.owner.next - 1))
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure((this.owner.sqlColumnConstrOrNull == null) != true);
						this.owner.sqlColumnVal = this.owner.sqlColumnConstrOrNull.dispose().asString();
						this.owner.sqlColumnConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure((this.owner.erTypeConstrOrNull == null) != true);
						this.owner.erTypeVal = this.owner.erTypeConstrOrNull.dispose();
						this.owner.erTypeConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure((this.owner.sqlTypeConstrOrNull == null) != true);
						this.owner.sqlTypeVal = this.owner.sqlTypeConstrOrNull.dispose().asString();
						this.owner.sqlTypeConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Trace: the first call (next 0) opens sqlColumn. The second stores sqlColumnVal
				/// and opens erType. The third stores erTypeVal and opens sqlType. A fourth call
				/// finishes sqlType and then throws on index 3.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					switch (num)
					{
					case 0:
						this.owner.sqlColumnConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.sqlColumnConstrOrNull);
					case 1:
						this.owner.erTypeConstrOrNull = DataType.constructor();
						return this.owner.erTypeConstrOrNull.asUntyped();
					case 2:
						this.owner.sqlTypeConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.sqlTypeConstrOrNull);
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
				/// No field of this type has a default, so no field may be skipped this way; this
				/// matches isDefault returning false.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have been requested and done not yet called. The
				/// last field is finished here because no later nextFieldConstr call would do it.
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
			private PKColumn owner;

			public TraverserImpl(PKColumn owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Uses the same indexes as nextFieldConstr: strings are wrapped as simple values,
			/// while the DataType supplies its own traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlColumn()));
				case 1:
					return this.owner.getErType().traverser();
				case 2:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlType()));
				default:
					throw SchemaException.err();
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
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
