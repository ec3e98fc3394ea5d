/*
 * Holds one attribute description as five readonly fields: an optional SQL column name, a required
 * SQL type, a data type that defaults to string, an optional flag that defaults to false, and a
 * nullable ordinal position. Setters return changed copies, equality compares all five fields, and
 * the hash code is computed lazily and cached. The nested Constr builds an instance field by field
 * in the fixed order 0 to 4 through AttrCompactConstr, and its dispose returns the result only
 * after done. AttrCompactTraverser reads the fields back by the same indices and reports which
 * defaulted fields hold their default.
 */
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using genrap.fileformat.types.datatypes;
namespace genrap.fileformat.types.erschema
{
	/// <remarks> Declaration of schema type "AttrCompact"
	/// and its implementation. </remarks> 
	public class AttrCompact : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(AttrCompact));
		/// <summary><para> Schema type name. </para><para> This is the name
		/// of the type as declared in the data schema. </para></summary> 
		public const System.String TYPE_NAME = "AttrCompact";
		/// <summary>
		/// Seeds the hash computation, and replaces a computed hash of 0 so that the cache sentinel
		/// 0 is never stored.
		/// </summary>
		private const System.Int32 TYPE_HASH = -1937719342;
		/// <summary><para> Cache for the object hash code value. Its value
		/// <code><see cref="AttrCompact.hash"/> == 0</code>
		/// is used to signal that the hash has
		/// not been calculated yet. </para></summary> 
		private System.Int32 hash;
		/// <summary><para> Field {sqlCol} of type {string?}. </para></summary> 
		private readonly System.String sqlCol;
		/// <summary><para> Field {sqlType} of type {string}. </para></summary> 
		private readonly System.String sqlType;
		/// <summary><para> Field {type} of type {DataType}. </para></summary> 
		private readonly DataType type;
		/// <summary><para> Field {optional} of type {bool}. </para></summary> 
		private readonly System.Boolean optional;
		/// <summary><para> Field {ordinalPos} of type {int?}. </para></summary> 
		private readonly Integer ordinalPos;
		/// <summary><para> Default value for field {type}. </para></summary>
		private static readonly DataType DEFAULT_TYPE_VALUE = DataType.createString();
		/// <summary><para> Default value for field {optional}. </para></summary>
		private const System.Boolean DEFAULT_OPTIONAL_VALUE = false;
		/// <summary>
		/// Performs no null checks itself; create and the setters enforce the non-null fields. The
		/// hash cache starts at 0, meaning not yet computed.
		/// </summary>
		private AttrCompact(System.String sqlCol, System.String sqlType, DataType type, System.Boolean optional, Integer ordinalPos)
		{
			hash = 0;
			this.sqlCol = sqlCol;
			this.sqlType = sqlType;
			this.type = type;
			this.optional = optional;
			this.ordinalPos = ordinalPos;
		}
		/// <summary>
		/// Throws SchemaException when sqlType or type is null; sqlColOrNull and ordinalPosOrNull
		/// may be null.
		/// </summary>
		public static AttrCompact create(System.String sqlColOrNull, System.String sqlType, DataType type, System.Boolean optional, Integer ordinalPosOrNull)
		{
			SchemaException.ensure((System.Object)sqlType != null);
			SchemaException.ensure((System.Object)type != null);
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
		public virtual System.Boolean getOptional()
		{
			return optional;
		}
		public virtual Integer tryGetOrdinalPos()
		{
			return ordinalPos;
		}
		/// <summary>
		/// Each setter builds a new instance with one field replaced and leaves this one unchanged;
		/// the copy starts with an empty hash cache.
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
			SchemaException.ensure((System.Object)type != null);
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
		}
		public virtual AttrCompact setOptional(System.Boolean optional)
		{
			SchemaException.ensure(true);
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPos);
		}
		public virtual AttrCompact setOrdinalPos(Integer ordinalPosOrNull)
		{
			return new AttrCompact(sqlCol, sqlType, type, optional, ordinalPosOrNull);
		}
		/// <summary>
		/// Any object that is not an AttrCompact, including null, is unequal; otherwise comparison
		/// is delegated to eq.
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is AttrCompact && eq((AttrCompact) obj);
		}
		public virtual System.Boolean eq(AttrCompact obj)
		{
			if ((System.Object)obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			// Fields are compared in declaration order and evaluation stops at the first mismatch.
			return (eqSqlCol(this, obj) && eqSqlType(this, obj) && eqType(this, obj) && eqOptional(this, obj) && eqOrdinalPos(this, obj));
		}
		private static System.Boolean eqSqlCol(AttrCompact o1, AttrCompact o2)
		{
			System.String fld1 = o1.tryGetSqlCol();
			System.String fld2 = o2.tryGetSqlCol();
			// Two nulls count as equal and null against non-null as unequal, so an absent column
			// matches only another absent column.
			return (fld1 == null ? fld2 == null : fld2 != null && fld1.Equals((System.Object) fld2));
		}
		private static System.Boolean eqSqlType(AttrCompact o1, AttrCompact o2)
		{
			System.String fld1 = o1.getSqlType();
			System.String fld2 = o2.getSqlType();
			return (fld1 == null ? fld2 == null : fld2 != null && fld1.Equals((System.Object) fld2));
		}
		private static System.Boolean eqType(AttrCompact o1, AttrCompact o2)
		{
			DataType fld1 = o1.getType();
			DataType fld2 = o2.getType();
			// DataType values are compared with their own eq method rather than Equals.
			return (fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2));
		}
		private static System.Boolean eqOptional(AttrCompact o1, AttrCompact o2)
		{
			System.Boolean fld1 = o1.getOptional();
			System.Boolean fld2 = o2.getOptional();
			return (fld1 == fld2);
		}
		private static System.Boolean eqOrdinalPos(AttrCompact o1, AttrCompact o2)
		{
			Integer fld1 = o1.tryGetOrdinalPos();
			Integer fld2 = o2.tryGetOrdinalPos();
			return (fld1 == null ? fld2 == null : fld2 != null && fld1.Equals((System.Object) fld2));
		}
		/// <summary>
		/// Produces text of the form {sqlCol=..., sqlType=..., type=..., optional=...,
		/// ordinalPos=...}, with fields in declaration order.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("sqlCol=");
			buf.append(tryGetSqlCol());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(getSqlType());
			buf.append(", ");
			buf.append("type=");
			buf.append((System.Object)getType());
			buf.append(", ");
			buf.append("optional=");
			buf.append(getOptional());
			buf.append(", ");
			buf.append("ordinalPos=");
			buf.append((System.Object)tryGetOrdinalPos());
			buf.append("}");
			return buf.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with one term per field, each the field's hash plus a per-field offset. A
		/// null field contributes its offset alone, and optional contributes one of two constants.
		/// The result is computed once and cached in hash.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h;
				h = TYPE_HASH;
				h ^= ((sqlCol != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810 : 2075531810);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048);
				h ^= (type.GetHashCode() + -605623158);
				h ^= ((optional) ? -1578401616 : 1578401615);
				h ^= ((ordinalPos != null) ? ordinalPos.GetHashCode() + 2099036019 : 2099036019);
				// A result of 0 would look like an empty cache and be recomputed on every call, so
				// it is replaced by TYPE_HASH.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new AttrCompactTraverser(this));
		}
		public static AttrCompact.Constr constructor()
		{
			return new AttrCompact.Constr();
		}
		/// <summary>
		/// Mutable single-use builder that collects field values and produces an AttrCompact once
		/// done has been called.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to be started or skipped; it reaches 5 once all fields have
			/// been handled.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			private SimpleConstr sqlColConstrOrNull;
			private SimpleConstr sqlTypeConstrOrNull;
			private DataType.Constr typeConstrOrNull;
			private SimpleConstr optionalConstrOrNull;
			private SimpleConstr ordinalPosConstrOrNull;
			private System.String sqlColVal;
			private System.String sqlTypeVal;
			private DataType typeVal;
			private System.Boolean optionalVal;
			private Integer ordinalPosVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				sqlColConstrOrNull = null;
				sqlTypeConstrOrNull = null;
				typeConstrOrNull = null;
				optionalConstrOrNull = null;
				ordinalPosConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new AttrCompactConstr(this));
			}
			/// <summary>
			/// Throws unless done has run. create then rejects a null sqlType or type.
			/// </summary>
			public virtual AttrCompact dispose()
			{
				SchemaException.ensure(isDone);
				return AttrCompact.create(sqlColVal, sqlTypeVal, typeVal, optionalVal, ordinalPosVal);
			}
			/// <summary>
			/// Drives the field sequence for the outer Constr. Every call to nextFieldConstr, a
			/// skip method or done first finalises the sub-constructor of the previously started
			/// field.
			/// </summary>
			public class AttrCompactConstr : StructConstr
			{
				private AttrCompact.Constr _struct_of_class;
				/// <summary><para> Disposes the constructor of the previous field, if any,
				/// and stores the value it produced. </para></summary> 
				private void disposePrevious()
				{
					// next - 1 is the index of the last field started or skipped, and -1 before
					// the first field. For example, after field 2 was started (next = 3), the
					// following call turns the DataType constructor into typeVal.
					switch (_struct_of_class.next - 1)
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							// The sub-constructor is null when the field was skipped, because the
							// skip method has already stored its value.
							if (_struct_of_class.sqlColConstrOrNull != null)
							{
								_struct_of_class.sqlColVal = _struct_of_class.sqlColConstrOrNull.dispose().asString();
								_struct_of_class.sqlColConstrOrNull = null;
							}
							break;
						}

						case 1:
						{
							// sqlType has no skip path, so its sub-constructor must exist at this
							// point.
							SchemaException.ensure(_struct_of_class.sqlTypeConstrOrNull != null);
							_struct_of_class.sqlTypeVal = _struct_of_class.sqlTypeConstrOrNull.dispose().asString();
							_struct_of_class.sqlTypeConstrOrNull = null;
							break;
						}

						case 2:
						{
							if (_struct_of_class.typeConstrOrNull != null)
							{
								_struct_of_class.typeVal = _struct_of_class.typeConstrOrNull.dispose();
								_struct_of_class.typeConstrOrNull = null;
							}
							break;
						}

						case 3:
						{
							if (_struct_of_class.optionalConstrOrNull != null)
							{
								_struct_of_class.optionalVal = _struct_of_class.optionalConstrOrNull.dispose().asBool();
								_struct_of_class.optionalConstrOrNull = null;
							}
							break;
						}

						case 4:
						{
							if (_struct_of_class.ordinalPosConstrOrNull != null)
							{
								// Boxes the built int as an Integer so that ordinalPosVal can also
								// hold null for an absent position.
								_struct_of_class.ordinalPosVal = new Integer(_struct_of_class.ordinalPosConstrOrNull.dispose().asInt());
								_struct_of_class.ordinalPosConstrOrNull = null;
							}
							break;
						}

						// Indices beyond 4 raise SchemaException.
						default:
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary><para> Accessor for the untyped construction process of the next constructor field subexpression
				/// for the structure type. </para></summary> 
				public virtual UntypedConstr nextFieldConstr()
				{
					// The previous field is finalised before next advances, so its stored value is
					// complete before the next field begins.
					this.disposePrevious();
					// The post-increment lets the switch see the current index while next already
					// points at the following field. A call at index 5 or later throws below, but
					// next has still advanced.
					switch (_struct_of_class.next++)
					{
						case 0:
						{
							_struct_of_class.sqlColConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(_struct_of_class.sqlColConstrOrNull);
						}

						case 1:
						{
							_struct_of_class.sqlTypeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(_struct_of_class.sqlTypeConstrOrNull);
						}

						case 2:
						{
							_struct_of_class.typeConstrOrNull = DataType.constructor();
							return _struct_of_class.typeConstrOrNull.asUntyped();
						}

						case 3:
						{
							_struct_of_class.optionalConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(_struct_of_class.optionalConstrOrNull);
						}

						case 4:
						{
							_struct_of_class.ordinalPosConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(_struct_of_class.ordinalPosConstrOrNull);
						}

					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Only sqlCol (0) and ordinalPos (4) may be skipped, and they are set to null.
				/// Skipping any other index throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch (_struct_of_class.next++)
					{
						case 0:
						{
							_struct_of_class.sqlColVal = null;
							break;
						}

						case 4:
						{
							_struct_of_class.ordinalPosVal = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// Only type (2) and optional (3) have defaults: the shared string DataType and
				/// false. Any other index throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					switch (_struct_of_class.next++)
					{
						case 2:
						{
							_struct_of_class.typeVal = AttrCompact.DEFAULT_TYPE_VALUE;
							break;
						}

						case 3:
						{
							_struct_of_class.optionalVal = AttrCompact.DEFAULT_OPTIONAL_VALUE;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// Requires that all five fields were started or skipped (next == 5) and that done
				/// has not already run. It then finalises the last field. A typical sequence is
				/// five field steps, then done, then Constr.dispose.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!_struct_of_class.isDone);
					SchemaException.ensure(_struct_of_class.next == 5);
					this.disposePrevious();
					_struct_of_class.isDone = true;
				}
				public AttrCompactConstr(AttrCompact.Constr outer)
				{
					_struct_of_class = outer;
				}
			}

		}

		/// <summary><para> Accessor for the run-time traversal process of the AttrCompact type. </para></summary>
		public class AttrCompactTraverser : StructTraverser
		{
			readonly private AttrCompact _struct_of_class;
			/// <summary>
			/// Uses the same field indices as construction. It returns null for an absent sqlCol or
			/// ordinalPos and throws for indices outside 0 to 4.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						if (_struct_of_class.tryGetSqlCol() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createString(_struct_of_class.tryGetSqlCol()));
					}

					case 1:
					{
						return new SchemaTraverser(SimpleVal.createString(_struct_of_class.getSqlType()));
					}

					case 2:
					{
						return _struct_of_class.getType().traverser();
					}

					case 3:
					{
						return new SchemaTraverser(SimpleVal.createBool(_struct_of_class.getOptional()));
					}

					case 4:
					{
						if (_struct_of_class.tryGetOrdinalPos() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createInt(_struct_of_class.tryGetOrdinalPos().intValue()));
					}

				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Only fields 2 and 3 can report true, and only when they equal their defaults. Every
			/// other index, including an out-of-range one, yields false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 2:
					{
						// The type is checked against the default with DataType.eq, matching the
						// comparison used by eqType.
						return (AttrCompact.DEFAULT_TYPE_VALUE == null ? _struct_of_class.getType() == null : _struct_of_class.getType() != null && AttrCompact.DEFAULT_TYPE_VALUE.eq(_struct_of_class.getType()));
					}

					case 3:
					{
						return (_struct_of_class.getOptional() == AttrCompact.DEFAULT_OPTIONAL_VALUE);
					}

				}
				return false;
			}
			public AttrCompactTraverser(AttrCompact outer)
			{
				_struct_of_class = outer;
			}
		}

	}

}
