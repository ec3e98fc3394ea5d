/*
 * Holds an immutable mapping of an attribute to an SQL column, an SQL type and an optional ordinal
 * position, with copy-on-write setters, value equality and a cached hash. Values are built either
 * directly through create or step by step through Constr. Constr's FieldConstr receives the three
 * fields in the order 0, 1, 2 and turns each finished SimpleConstr into a plain value before the
 * next one starts. FieldTraverser reads the same three fields back by index, so the builder and
 * the traverser share one field numbering.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.erschema;
using genrap.fileformatold.types.erschema;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.types;
using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
using java.lang;
using c = java.lang.System;
using Math = System.Math;
using String = System.String;
namespace genrap
{
	namespace fileformatold
	{
		namespace types
		{
			namespace erschema
			{
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class AttrSQLMapping: ImmObject
				{
					/// <summary>
					/// Private so that every instance passes through create, a setter or Constr;
					/// hash 0 marks the hash as not yet computed.
					/// </summary>
					private AttrSQLMapping(String sqlColumn, String sqlType, Integer ordinalPos)
					{
						hash = 0;
						this.sqlColumn = sqlColumn;
						this.sqlType = sqlType;
						this.ordinalPos = ordinalPos;
					}
					
					/// <summary>
					/// Column and type must be non-null. The ordinal position may be null and stays
					/// null, and tryGetOrdinalPos then returns null.
					/// </summary>
					public static AttrSQLMapping create(String sqlColumn, String sqlType, Integer ordinalPosOrNull)
					{
						SchemaException.ensure(sqlColumn != null);
						SchemaException.ensure(sqlType != null);
						return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
					}
					
					public virtual String getSqlColumn()
					{
						return sqlColumn;
					}
					
					public virtual String getSqlType()
					{
						return sqlType;
					}
					
					public virtual Integer tryGetOrdinalPos()
					{
						return ordinalPos;
					}
					
					/// <summary>
					/// Each setter leaves this instance untouched and returns a new one that
					/// carries the other two fields over, so the new instance's cached hash starts
					/// again at 0.
					/// </summary>
					public virtual AttrSQLMapping setSqlColumn(String sqlColumn)
					{
						SchemaException.ensure(sqlColumn != null);
						return new AttrSQLMapping(sqlColumn, this.sqlType, this.ordinalPos);
					}
					
					public virtual AttrSQLMapping setSqlType(String sqlType)
					{
						SchemaException.ensure(sqlType != null);
						return new AttrSQLMapping(this.sqlColumn, sqlType, this.ordinalPos);
					}
					
					/// <summary>
					/// Null is accepted here and clears the ordinal position in the copy.
					/// </summary>
					public virtual AttrSQLMapping setOrdinalPos(Integer ordinalPosOrNull)
					{
						return new AttrSQLMapping(this.sqlColumn, this.sqlType, ordinalPosOrNull);
					}
					
					public override bool Equals(object obj)
					{
						return (obj is AttrSQLMapping && eq(((AttrSQLMapping) (obj))));
					}
					
					/// <summary>
					/// After the null and identity shortcuts, the fields are compared one by one.
					/// Ordinal positions count as equal when both are null or both hold equal
					/// Integers.
					/// </summary>
					public virtual bool eq(AttrSQLMapping obj)
					{
						if (obj == null)
							return false;
						
						if (this == obj)
							return true;
						
						return eqSqlColumn(this, obj) && eqSqlType(this, obj) && eqOrdinalPos(this, obj);
					}
					
					private static bool eqSqlColumn(AttrSQLMapping o1, AttrSQLMapping o2)
					{
						String e1val = o1.getSqlColumn();
						String e2val = o2.getSqlColumn();
						// Both null counts as equal and exactly one null as unequal; otherwise the
						// strings are compared by content.
						return (e1val == null?e2val == null:(e2val == null?false:StringImpl.equals(e1val, e2val)));
					}
					
					private static bool eqSqlType(AttrSQLMapping o1, AttrSQLMapping o2)
					{
						String e1val = o1.getSqlType();
						String e2val = o2.getSqlType();
						return (e1val == null?e2val == null:(e2val == null?false:StringImpl.equals(e1val, e2val)));
					}
					
					private static bool eqOrdinalPos(AttrSQLMapping o1, AttrSQLMapping o2)
					{
						Integer e1OrNull = o1.tryGetOrdinalPos();
						Integer e2OrNull = o2.tryGetOrdinalPos();
						return (e1OrNull == null?e2OrNull == null:(e2OrNull == null?false:e1OrNull.Equals(e2OrNull)));
					}
					
					public override String ToString()
					{
						StringBuffer sb = new StringBuffer();
						sb.append('{');
						sb.append("sqlColumn=");
						sb.append(getSqlColumn());
						sb.append(", ");
						sb.append("sqlType=");
						sb.append(getSqlType());
						sb.append(", ");
						sb.append("ordinalPos=");
						sb.append((object) tryGetOrdinalPos());
						sb.append('}');
						return sb.ToString();
					}
					
					/// <summary>
					/// The hash is computed once and cached in the field. Each field's hash is
					/// offset by its own constant and XORed in, and an absent ordinal position
					/// contributes only its constant. Because 0 means not computed, a result of 0
					/// is replaced by TYPE_HASH so that it is not recomputed on every call.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							// This local shadows the field until the assignment through this.hash
							// below.
							int hash = TYPE_HASH;
							hash ^= StringImpl.hashCode(sqlColumn) + 1819074420;
							hash ^= StringImpl.hashCode(sqlType) + - 82507048;
							hash ^= (ordinalPos != null?ordinalPos.GetHashCode() + 2099036019:2099036019);
							this.hash = (hash == 0?TYPE_HASH:hash);
						}
						
						return hash;
					}
					
					public virtual SchemaTraverser traverser()
					{
						return new SchemaTraverser(new FieldTraverser(this));
					}
					
					[JavaFlags(25)]
					public static AttrSQLMapping.Constr constructor()
					{
						return new AttrSQLMapping.Constr();
					}
					
					public virtual System.Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					/// <summary>
					/// Builds an instance one field at a time. next counts the field constructors
					/// handed out or skipped so far, and isDone is set by FieldConstr.done, which
					/// dispose requires.
					/// </summary>
					public class Constr
					{
						[JavaFlags(2)]
						public Constr()
						{
							next = 0;
							isDone = false;
							sqlColumnConstrOrNull = null;
							sqlTypeConstrOrNull = null;
							ordinalPosConstrOrNull = null;
						}
						
						public virtual UntypedConstr asUntyped()
						{
							return new UntypedConstr(new AttrSQLMapping.Constr.FieldConstr(this));
						}
						
						/// <summary>
						/// Fails unless done was called. The collected values then go through
						/// create, which checks again that column and type are non-null.
						/// </summary>
						public virtual AttrSQLMapping dispose()
						{
							SchemaException.ensure(isDone);
							return AttrSQLMapping.create(sqlColumnVal, sqlTypeVal, ordinalPosVal);
						}
						
						public virtual System.Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						public override System.String ToString()
						{
							return ObjectImpl.jloToString(this);
						}
						
						[Inner]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
						[JavaFlags(32)]
						public class FieldConstr: StructConstr
						{
							[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
							[JavaFlags(32770)]
							private AttrSQLMapping.Constr constr;
							
							/// <summary>
							/// Finishes the field handed out by the previous call, at index next-1;
							/// with next at 0 nothing has been handed out yet (case -1). Column and
							/// type must have a constructor in place. The ordinal position is read
							/// only when a constructor for it exists, because skipNextOptField
							/// leaves it null. Each constructor reference is cleared once its value
							/// is taken.
							/// </summary>
							private void  disposePrevious()
							{
								switch (constr.next - 1)
								{
									case - 1: 
										break;
									
									case 0: 
										SchemaException.ensure(constr.sqlColumnConstrOrNull != null);
										constr.sqlColumnVal = constr.sqlColumnConstrOrNull.dispose().asString();
										constr.sqlColumnConstrOrNull = null;
										break;
									
									case 1: 
										SchemaException.ensure(constr.sqlTypeConstrOrNull != null);
										constr.sqlTypeVal = constr.sqlTypeConstrOrNull.dispose().asString();
										constr.sqlTypeConstrOrNull = null;
										break;
									
									case 2: 
										if (constr.ordinalPosConstrOrNull != null)
										{
											constr.ordinalPosVal = new Integer(constr.ordinalPosConstrOrNull.dispose().asInt());
											constr.ordinalPosConstrOrNull = null;
										}
										break;
									
									default: 
										throw SchemaException.err();
									}
							}
							
							/// <summary>
							/// Finishes the previous field, then hands out a fresh SimpleConstr for
							/// the field at next and advances next. Trace from a new Constr: three
							/// calls give constructors for column (next 0 to 1), type (1 to 2) and
							/// ordinal position (2 to 3). A fourth call fails.
							/// </summary>
							public virtual UntypedConstr nextFieldConstr()
							{
								disposePrevious();
								switch (constr.next++)
								{
									case 0: 
										constr.sqlColumnConstrOrNull = SimpleConstr.create();
										return new UntypedConstr(constr.sqlColumnConstrOrNull);
									
									case 1: 
										constr.sqlTypeConstrOrNull = SimpleConstr.create();
										return new UntypedConstr(constr.sqlTypeConstrOrNull);
									
									case 2: 
										constr.ordinalPosConstrOrNull = SimpleConstr.create();
										return new UntypedConstr(constr.ordinalPosConstrOrNull);
									
									default: 
										throw SchemaException.err();
									}
							}
							
							/// <summary>
							/// Only the ordinal position, index 2, may be skipped, and its value is
							/// then null. After this call next is 3, so done can follow.
							/// </summary>
							public virtual void  skipNextOptField()
							{
								this.disposePrevious();
								switch (constr.next++)
								{
									case 2: 
										constr.ordinalPosVal = null;
										return ;
									
									default: 
										throw SchemaException.err();
									}
							}
							
							/// <summary>
							/// No field has a default, so this call always fails.
							/// </summary>
							public virtual void  skipNextDefField()
							{
								throw SchemaException.err();
							}
							
							/// <summary>
							/// Requires all three fields to be handed out or skipped (next is 3)
							/// and may run only once. It finishes the last field before it marks
							/// the build complete.
							/// </summary>
							public virtual void  done()
							{
								SchemaException.ensure(!constr.isDone);
								SchemaException.ensure(constr.next == 3);
								this.disposePrevious();
								constr.isDone = true;
							}
							
							public FieldConstr(AttrSQLMapping.Constr constr):base()
							{
								this.constr = constr;
								if (constr == null)
								{
									ObjectImpl.getClass(constr);
								}
							}
							
							public virtual System.Object MemberwiseClone()
							{
								ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							
							public override System.String ToString()
							{
								return ObjectImpl.jloToString(this);
							}
						}
						
						private int next;
						private bool isDone;
						private SimpleConstr sqlColumnConstrOrNull;
						private SimpleConstr sqlTypeConstrOrNull;
						private SimpleConstr ordinalPosConstrOrNull;
						private String sqlColumnVal;
						private String sqlTypeVal;
						private Integer ordinalPosVal;
					}
					
					[Inner]
					[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
					[JavaFlags(32)]
					public class FieldTraverser: StructTraverser
					{
						[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
						[JavaFlags(32770)]
						private AttrSQLMapping owner;
						
						/// <summary>
						/// Indices follow the builder's order: 0 is the column, 1 the type and 2
						/// the ordinal position. An absent ordinal position yields null instead of
						/// a traverser, and any other index fails.
						/// </summary>
						public virtual SchemaTraverser tryGetField(int fieldIndex)
						{
							switch (fieldIndex)
							{
								case 0: 
									return new SchemaTraverser(SimpleVal.createString(owner.getSqlColumn()));
								
								case 1: 
									return new SchemaTraverser(SimpleVal.createString(owner.getSqlType()));
								
								case 2: 
									if (owner.tryGetOrdinalPos() == null)
										return null;
									return new SchemaTraverser(SimpleVal.createInt(owner.tryGetOrdinalPos().intValue()));
								
								default: 
									throw SchemaException.err();
								}
						}
						
						/// <summary>
						/// Always false, which matches skipNextDefField, since no field has a
						/// default.
						/// </summary>
						public virtual bool isDefault(int fieldIndex)
						{
							return false;
						}
						
						public FieldTraverser(AttrSQLMapping owner):base()
						{
							this.owner = owner;
							if (owner == null)
							{
								ObjectImpl.getClass(owner);
							}
						}
						
						public virtual System.Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						public override System.String ToString()
						{
							return ObjectImpl.jloToString(this);
						}
					}
					
					public static readonly Schema SCHEMA = new Schema(typeof(AttrSQLMapping));
					
					public const String TYPE_NAME = "AttrSQLMapping";
					/// <summary>
					/// Seed for GetHashCode, and the value that replaces a computed hash of 0.
					/// </summary>
					private const int TYPE_HASH = - 1065714671;
					
					/// <summary>
					/// 0 means not yet computed; see GetHashCode.
					/// </summary>
					private int hash;
					private readonly String sqlColumn;
					private readonly String sqlType;
					private readonly Integer ordinalPos;
				}
			}
		}
	}
}
