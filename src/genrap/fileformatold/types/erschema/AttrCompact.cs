/*
 * Holds an immutable description of one attribute: an optional SQL column name, a required SQL
 * type string, a required DataType, an optional flag and an optional ordinal position. The setXx
 * methods each return a new instance rather than changing this one. Equality and hashing compare
 * all five fields and treat null as a value. Constr builds an instance field by field in the fixed
 * order sqlCol, sqlType, type, optional, ordinalPos, and finalises each field's nested constructor
 * when the next field starts. StructTraverserImpl reads the same five fields back by index and
 * reports which ones hold their defaults.
 */
using System;
using System.ComponentModel;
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

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrCompact : ImmObject
	{
		/// <summary>
		/// Lists the field names and schemas in the index order 0 to 4 that Constr and
		/// StructTraverserImpl switch on. Reordering them here means changing those switches to
		/// match.
		/// </summary>
		public static readonly Schema SCHEMA = Schema.create(new string [] {"sqlCol","sqlType","type","optional","ordinalPos"}, new Schema [] {SimpleVal.SCHEMA, SimpleVal.SCHEMA, DataType.SCHEMA, SimpleVal.SCHEMA, SimpleVal.SCHEMA});
		public const System.String TYPE_NAME = "AttrCompact";
		private const int TYPE_HASH = -1937719342;
		/// <summary>
		/// Caches the GetHashCode result, with 0 meaning not yet computed. GetHashCode never stores
		/// 0, and each setter creates a new instance whose cache starts empty.
		/// </summary>
		private int hash;
		private readonly System.String sqlCol;
		private readonly System.String sqlType;
		private readonly DataType type;
		private readonly bool optional;
		private readonly Integer ordinalPos;
		/// <summary>
		/// Fills the type field when Constr skips it, and isDefault compares against it. The
		/// optional field defaults to false in the same way through DEFAULT_OPTIONAL_VALUE.
		/// </summary>
		private static readonly DataType DEFAULT_TYPE_VALUE = DataType.createString();
		private const bool DEFAULT_OPTIONAL_VALUE = false;
		private AttrCompact(System.String sqlCol, System.String sqlType, DataType type, bool optional, Integer ordinalPos) : base()
		{
			this.hash = 0;
			this.sqlCol = sqlCol;
			this.sqlType = sqlType;
			this.type = type;
			this.optional = optional;
			this.ordinalPos = ordinalPos;
		}

		/// <summary>
		/// Checks only sqlType and type for null. A null sqlCol or ordinalPos means the field is
		/// absent.
		/// </summary>
		public static AttrCompact create(System.String sqlColOrNull, System.String sqlType, DataType type, bool optional, Integer ordinalPosOrNull)
		{
			SchemaException.ensure(sqlType != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPosOrNull);
		}

		public virtual System.String tryGetSqlCol()
		{
			return sqlCol;
		}

		public virtual System.String getSqlType()
		{
			return sqlType;
		}

		public virtual DataType getType()
		{
			return type;
		}

		public virtual bool getOptional()
		{
			return optional;
		}

		public virtual Integer tryGetOrdinalPos()
		{
			return ordinalPos;
		}

		/// <summary>
		/// Each setter copies the other four fields into a new instance and leaves this one
		/// unchanged. setSqlType and setType keep the non-null rule of create.
		/// </summary>
		public virtual AttrCompact setSqlCol(System.String sqlColOrNull)
		{
			return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPos);
		}

		public virtual AttrCompact setSqlType(System.String sqlType)
		{
			SchemaException.ensure(sqlType != null);
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
		}

		public virtual AttrCompact setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
		}

		public virtual AttrCompact setOptional(bool optional)
		{
			SchemaException.ensure(true);
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
		}

		public virtual AttrCompact setOrdinalPos(Integer ordinalPosOrNull)
		{
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPosOrNull);
		}

		public  override bool Equals(object obj)
		{
			return obj is AttrCompact && eq((AttrCompact) obj);
		}

		/// <summary>
		/// The identity check returns early when an instance is compared with itself. Otherwise the
		/// helpers compare the fields one by one: two nulls count as equal, and a single null
		/// counts as unequal.
		/// </summary>
		public virtual bool eq(AttrCompact obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj) && eqOptional(this, obj) && eqOrdinalPos(this, obj);
		}

		private static bool eqSqlCol(AttrCompact o1, AttrCompact o2)
		{
			System.String a = o1.tryGetSqlCol();
			System.String b = o2.tryGetSqlCol();
			return a == null?b == null:b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
		}

		private static bool eqSqlType(AttrCompact o1, AttrCompact o2)
		{
			System.String a = o1.getSqlType();
			System.String b = o2.getSqlType();
			return a == null?b == null:b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
		}

		private static bool eqType(AttrCompact o1, AttrCompact o2)
		{
			DataType a = o1.getType();
			DataType b = o2.getType();
			return a == null?b == null:b != null && a.eq(b);
		}

		private static bool eqOptional(AttrCompact o1, AttrCompact o2)
		{
			bool a = o1.getOptional();
			bool b = o2.getOptional();
			return a == b;
		}

		private static bool eqOrdinalPos(AttrCompact o1, AttrCompact o2)
		{
			Integer a = o1.tryGetOrdinalPos();
			Integer b = o2.tryGetOrdinalPos();
			return a == null?b == null:b != null && a.Equals(b);
		}

		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("sqlCol=");
			buf.append(tryGetSqlCol());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(getSqlType());
			buf.append(", ");
			buf.append("type=");
			buf.append(getType());
			buf.append(", ");
			buf.append("optional=");
			buf.append(getOptional());
			buf.append(", ");
			buf.append("ordinalPos=");
			buf.append(tryGetOrdinalPos());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computes the hash once and caches it; this is valid because every field it reads is
		/// readonly. Each field is xored in with its own offset, and an absent sqlCol or ordinalPos
		/// contributes the bare offset. If the result comes out 0, TYPE_HASH is stored instead,
		/// because 0 marks an empty cache.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= sqlCol != null?com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810:2075531810;
				// There is no null check here because create and setSqlType require sqlType to be
				// non-null, create and setType do the same for type, and the other setters copy
				// the existing values.
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(sqlType)) + - 82507048;
				h ^= type.GetHashCode() + - 605623158;
				h ^= !optional?1578401615:- 1578401616;
				h ^= ordinalPos != null?(ordinalPos.GetHashCode()) + 2099036019:2099036019;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new AttrCompact.StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static AttrCompact.Constr constructor()
		{
			return new AttrCompact.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Holds the index of the next field to start, from 0 to 5. The field at next - 1 is
			/// the one whose nested constructor may still be open.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr sqlColConstrOrNull;
			private SimpleConstr sqlTypeConstrOrNull;
			private DataType.Constr typeConstrOrNull;
			private SimpleConstr optionalConstrOrNull;
			private SimpleConstr ordinalPosConstrOrNull;
			private System.String sqlColVal;
			private System.String sqlTypeVal;
			private DataType typeVal;
			private bool optionalVal;
			private Integer ordinalPosVal;
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.sqlColConstrOrNull = null;
				this.sqlTypeConstrOrNull = null;
				this.typeConstrOrNull = null;
				this.optionalConstrOrNull = null;
				this.ordinalPosConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new AttrCompact.Constr.StructConstrImpl(this));
			}

			/// <summary>
			/// Works only after done. create then rejects a missing sqlType or type, which is why a
			/// skipped type receives DEFAULT_TYPE_VALUE rather than null.
			/// </summary>
			public virtual AttrCompact dispose()
			{
				SchemaException.ensure(isDone);
				return AttrCompact.create(sqlColVal, sqlTypeVal, typeVal, optionalVal, ordinalPosVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private AttrCompact.Constr owner;
				/// <summary>
				/// Finalises the field at index next - 1 into its *Val and clears its constructor.
				/// A null constructor means the field was skipped and its *Val is already set.
				/// sqlType is the exception: it cannot be skipped, so its constructor must exist.
				/// Case -1 covers the first call, when next is 0.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
							break;

						case 0: 
							if (owner.sqlColConstrOrNull != null)
							{
								owner.sqlColVal = owner.sqlColConstrOrNull.dispose().asString();
								owner.sqlColConstrOrNull = null;
							}
							break;

						case 1: 
							SchemaException.ensure(owner.sqlTypeConstrOrNull != null);
							owner.sqlTypeVal = owner.sqlTypeConstrOrNull.dispose().asString();
							owner.sqlTypeConstrOrNull = null;
							break;

						case 2: 
							if (owner.typeConstrOrNull != null)
							{
								owner.typeVal = owner.typeConstrOrNull.dispose();
								owner.typeConstrOrNull = null;
							}
							break;

						case 3: 
							if (owner.optionalConstrOrNull != null)
							{
								owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
								owner.optionalConstrOrNull = null;
							}
							break;

						case 4: 
							if (owner.ordinalPosConstrOrNull != null)
							{
								owner.ordinalPosVal = new Integer(owner.ordinalPosConstrOrNull.dispose().asInt());
								owner.ordinalPosConstrOrNull = null;
							}
							break;

						default: 
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finalises the previous field, then starts field next and returns an untyped view
				/// of its new nested constructor. Field 2 uses DataType's own constructor; the
				/// other fields use SimpleConstr.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int n = owner.next;
					owner.next = n + 1;
					switch (n)
					{
						case 0: 
							owner.sqlColConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.sqlColConstrOrNull);

						case 1: 
							owner.sqlTypeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.sqlTypeConstrOrNull);

						case 2: 
							owner.typeConstrOrNull = DataType.constructor();
							return owner.typeConstrOrNull.asUntyped();

						case 3: 
							owner.optionalConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.optionalConstrOrNull);

						case 4: 
							owner.ordinalPosConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.ordinalPosConstrOrNull);

						default: 
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only sqlCol (0) and ordinalPos (4) may be skipped as absent, which stores null.
				/// Skipping any other index throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					int n = owner.next;
					owner.next = n + 1;
					switch (n)
					{
						case 0: 
							owner.sqlColVal = null;
							break;

						case 4: 
							owner.ordinalPosVal = null;
							break;

						default: 
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only type (2) and optional (3) may be skipped to their defaults,
				/// DEFAULT_TYPE_VALUE and false; any other index throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					int n = owner.next;
					owner.next = n + 1;
					switch (n)
					{
						case 2: 
							owner.typeVal = DEFAULT_TYPE_VALUE;
							break;

						case 3: 
							owner.optionalVal = false;
							break;

						default: 
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Requires all five fields to have been started or skipped (next == 5), then
				/// finalises the last one. For example, the calls skipNextOptField,
				/// nextFieldConstr, skipNextDefField, skipNextDefField, skipNextOptField, done
				/// build only sqlType from a nested constructor. They leave sqlCol and ordinalPos
				/// null, type at DEFAULT_TYPE_VALUE and optional false.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}

				public StructConstrImpl(AttrCompact.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
				}
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private AttrCompact owner;
			/// <summary>
			/// Returns null for an absent sqlCol or ordinalPos and wraps primitive values in
			/// SimpleVal. The indexes follow the same order as SCHEMA and Constr.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
						return owner.tryGetSqlCol() == null?null:new SchemaTraverser(SimpleVal.createString(owner.tryGetSqlCol()));

					case 1: 
						return new SchemaTraverser(SimpleVal.createString(owner.getSqlType()));

					case 2: 
						return owner.getType().traverser();

					case 3: 
						return new SchemaTraverser(SimpleVal.createBool(owner.getOptional()));

					case 4: 
						return owner.tryGetOrdinalPos() == null?null:new SchemaTraverser(SimpleVal.createInt(owner.tryGetOrdinalPos().intValue()));

					default: 
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// Only type and optional have defaults, so every other index reports false. The absent
			/// optional fields are reported instead by tryGetField returning null.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 2: 
						return AttrCompact.DEFAULT_TYPE_VALUE == null?owner.getType() == null:owner.getType() != null && AttrCompact.DEFAULT_TYPE_VALUE.eq(owner.getType());

					case 3: 
						return owner.getOptional() == AttrCompact.DEFAULT_OPTIONAL_VALUE;

					default: 
						return false;
				}
			}

			public StructTraverserImpl(AttrCompact owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
	}
}
