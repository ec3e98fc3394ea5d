/*
 * An immutable value describing how one entity maps onto SQL. It holds three required parts (a
 * table name, attribute mappings and primary-key columns), an optional table query and a boolean
 * flag that defaults to false. Instances come from create, from the set methods, which return an
 * altered copy, or from the nested Constr builder, which takes the five fields one at a time in
 * fixed order and yields the value through dispose after done. TraverserImpl reads the same five
 * fields by index in that order. Equality compares all five fields, and the hash is computed once
 * and cached.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.erschema
{    
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitySQLMapping : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EntitySQLMapping));

		public const String TYPE_NAME = "EntitySQLMapping";
		/// <summary>
		/// Seeds every hash computation and also replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)0xFAE1B783);
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash = 0;

		private readonly String sqlTable;
		private readonly AttrsSQLMapping attrs;
		private readonly PKColumns pkCols;
		private readonly String sqlTableQuery;
		private readonly bool userDefCols;
		/// <summary>
		/// Used by skipNextDefField, and matched by TraverserImpl.isDefault, which treats false as
		/// the default state.
		/// </summary>
		private const bool DEFAULT_USERDEFCOLS_VALUE = false;

		/// <summary>
		/// Performs no checks itself; create and the setters run the null checks on required fields
		/// before calling it.
		/// </summary>
		private EntitySQLMapping(String sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, String sqlTableQuery, bool userDefCols) {
			this.sqlTable = sqlTable;
			this.attrs = attrs;
			this.pkCols = pkCols;
			this.sqlTableQuery = sqlTableQuery;
			this.userDefCols = userDefCols;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when sqlTable, attrs or pkCols is null; a null
		/// sqlTableQueryOrNull is accepted and means the query is absent.
		/// </summary>
		public static EntitySQLMapping create(String sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, String sqlTableQueryOrNull, bool userDefCols) {
			SchemaException.ensure(sqlTable != null);
			SchemaException.ensure(attrs != null);
			SchemaException.ensure(pkCols != null);
			/* [optional] sqlTableQuery ok */
			SchemaException.ensure(true); /* [default] userDefCols */
			
			return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQueryOrNull, userDefCols);
		}

		public virtual String getSqlTable() {
			return this.sqlTable;
		}

		public virtual AttrsSQLMapping getAttrs() {
			return this.attrs;
		}

		public virtual PKColumns getPkCols() {
			return this.pkCols;
		}

		/// <summary>
		/// May return null, meaning no table query was given.
		/// </summary>
		public virtual String tryGetSqlTableQuery() {
			return this.sqlTableQuery;
		}

		public virtual bool getUserDefCols() {
			return this.userDefCols;
		}

		/// <summary>
		/// Each setter returns a new instance with one field replaced and leaves the receiver
		/// untouched, so the receiver's cached hash stays valid.
		/// </summary>
		public virtual EntitySQLMapping setSqlTable(String sqlTable) {
			SchemaException.ensure(sqlTable != null);
			return new EntitySQLMapping(sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.userDefCols);
		}

		public virtual EntitySQLMapping setAttrs(AttrsSQLMapping attrs) {
			SchemaException.ensure(attrs != null);
			return new EntitySQLMapping(this.sqlTable, attrs, this.pkCols, this.sqlTableQuery, this.userDefCols);
		}

		public virtual EntitySQLMapping setPkCols(PKColumns pkCols) {
			SchemaException.ensure(pkCols != null);
			return new EntitySQLMapping(this.sqlTable, this.attrs, pkCols, this.sqlTableQuery, this.userDefCols);
		}

		/// <summary>
		/// Passing null removes the optional query from the copy.
		/// </summary>
		public virtual EntitySQLMapping setSqlTableQuery(String sqlTableQueryOrNull) {
			/* [optional] sqlTableQueryOrNull */
			return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, sqlTableQueryOrNull, this.userDefCols);
		}

		public virtual EntitySQLMapping setUserDefCols(bool userDefCols) {
			SchemaException.ensure(true); /* [default] userDefCols */
			return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, userDefCols);
		}
		
		public override bool Equals(Object obj) { 
			return (obj is EntitySQLMapping && eq((EntitySQLMapping) obj));
		}

		/// <summary>
		/// Returns false for null and true for the same reference; otherwise it compares field by
		/// field and stops at the first mismatch, using eq for the nested values.
		/// </summary>
		public virtual bool eq(EntitySQLMapping obj) {
			if (obj == null) {
				return false;
			}
			if ((Object) this == (Object) obj) {
				return true;
			}

			return EntitySQLMapping.eqSqlTable(this, obj)
				&& EntitySQLMapping.eqAttrs(this, obj)
				&& EntitySQLMapping.eqPkCols(this, obj)
				&& EntitySQLMapping.eqSqlTableQuery(this, obj)
				&& EntitySQLMapping.eqUserDefCols(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal, exactly one null as unequal, otherwise String.Equals decides.
		/// </summary>
		private static bool eqSqlTable(EntitySQLMapping o1, EntitySQLMapping o2) {
			String value1 = o1.getSqlTable();
			String value2 = o2.getSqlTable();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.Equals(value2)) {
				return false;
			}
			
			return true;	
		}
		
		/// <summary>
		/// Compares through AttrsSQLMapping.eq rather than Equals, with the same null rule as
		/// eqSqlTable.
		/// </summary>
		private static bool eqAttrs(EntitySQLMapping o1, EntitySQLMapping o2) {
			AttrsSQLMapping value1 = o1.getAttrs();
			AttrsSQLMapping value2 = o2.getAttrs();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.eq(value2)) {
				return false;
			}
			
			return true;	
		}
		
		/// <summary>
		/// Compares through PKColumns.eq, with the same null rule.
		/// </summary>
		private static bool eqPkCols(EntitySQLMapping o1, EntitySQLMapping o2) {
			PKColumns value1 = o1.getPkCols();
			PKColumns value2 = o2.getPkCols();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.eq(value2)) {
				return false;
			}
			
			return true;	
		}
		
		/// <summary>
		/// An absent query equals only another absent query.
		/// </summary>
		private static bool eqSqlTableQuery(EntitySQLMapping o1, EntitySQLMapping o2) {
			String value1 = o1.tryGetSqlTableQuery();
			String value2 = o2.tryGetSqlTableQuery();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.Equals(value2)) {
				return false;
			}
			
			return true;	
		}
		
		private static bool eqUserDefCols(EntitySQLMapping o1, EntitySQLMapping o2) {
			bool value1 = o1.getUserDefCols();
			bool value2 = o2.getUserDefCols();
			if (value1 != value2) {
				return false;
			}
			
			return true;	
		}

		/// <summary>
		/// Produces text such as {sqlTable=T, attrs=..., pkCols=..., sqlTableQuery=null,
		/// userDefCols=false}; StringBuffer.append writes an absent query as null.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("sqlTable=");
			sb.append(this.getSqlTable());
			sb.append(", ");
			
			sb.append("attrs=");
			sb.append((Object) this.getAttrs());
			sb.append(", ");
			
			sb.append("pkCols=");
			sb.append((Object) this.getPkCols());
			sb.append(", ");
			
			sb.append("sqlTableQuery=");
			sb.append(this.tryGetSqlTableQuery());
			sb.append(", ");
			
			sb.append("userDefCols=");
			sb.append(this.getUserDefCols());
			
			sb.append("}");
			
			return sb.ToString();		
		}

		/// <summary>
		/// Computed only on the first call. Each field's hash is added to its own constant before
		/// being XORed in, so equal values in different fields do not cancel out. An absent query
		/// contributes only its constant, and the flag picks one of two constants. attrs and pkCols
		/// are dereferenced directly, which holds because create rejects null for both.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				
				/* sqlTable: String */
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.sqlTable) + unchecked((int) 0x678133F0);
				
				/* attrs: AttrsSQLMapping */
				h ^= this.attrs.GetHashCode() + unchecked((int) 0x9FE8B152);
				
				/* pkCols: PKColumns */
				h ^= this.pkCols.GetHashCode() + unchecked((int) 0x763104DE);
				
				/* sqlTableQuery: StringOptField */
				h ^= (this.sqlTableQuery != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.sqlTableQuery) + unchecked((int) 0xC67DEAB8) : unchecked((int) 0xC67DEAB8);
				
				/* userDefCols: BoolDefField */
				h ^= (!this.userDefCols) ? unchecked((int) 0xD3FCF902) : unchecked((int) 0x2C0306FD);
				
				// A stored zero would trigger a recompute on every call, so zero is replaced by
				// TYPE_HASH.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			
			return hash;
		}

		/// <summary>
		/// Reads fields of this instance by index; see TraverserImpl.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(
				new TraverserImpl(this)
			);
		}

		[JavaFlags(25)]
		public static EntitySQLMapping.Constr constructor() {
			return new EntitySQLMapping.Constr();
		}
        
		[JavaFlags(0x405005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Number of field steps taken so far, opened or skipped; it goes from 0 up to 5.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by ConstrImpl.done and required by dispose.
			/// </summary>
			private bool isDone;
			private SimpleConstr sqlTableConstrOrNull;
			private AttrsSQLMapping.Constr attrsConstrOrNull;
			private PKColumns.Constr pkColsConstrOrNull;
			private SimpleConstr sqlTableQueryConstrOrNull;
			private SimpleConstr userDefColsConstrOrNull;
			/// <summary>
			/// Finished field values. Fields not yet assigned keep their language defaults, null
			/// and false.
			/// </summary>
			private String sqlTableVal;
			private AttrsSQLMapping attrsVal;
			private PKColumns pkColsVal;
			private String sqlTableQueryVal;
			private bool userDefColsVal;

			[JavaFlags(2)]
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.sqlTableConstrOrNull = null;
				this.attrsConstrOrNull = null;
				this.pkColsConstrOrNull = null;
				this.sqlTableQueryConstrOrNull = null;
				this.userDefColsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(
					new EntitySQLMapping.Constr.ConstrImpl(this)
				);
			}

			/// <summary>
			/// Valid only after done. Each call passes the collected values to create, which again
			/// rejects null required fields.
			/// </summary>
			public virtual EntitySQLMapping dispose() {
				SchemaException.ensure(this.isDone);
				return EntitySQLMapping.create(this.sqlTableVal, this.attrsVal, this.pkColsVal, this.sqlTableQueryVal, this.userDefColsVal);
			}
            
			[JavaFlags(0x405005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
            
			[JavaFlags(0x405001)]
			public override String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class ConstrImpl : StructConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(0x8002)]
				private EntitySQLMapping.Constr owner;

				/// <summary>
				/// Finishes the field opened by the previous step, index next - 1. Example: after
				/// fields 0 and 1 were opened, next is 2, so case 1 disposes the attrs child into
				/// attrsVal and drops it. Case -1 is the first step, when nothing is open yet.
				/// Fields 0 to 2 must have an open child. For 3 and 4 the child is null when that
				/// step was a skip, and the value the skip stored is kept.
				/// </summary>
				private void disposePrevious() {
					switch(this.owner.next - 1) {
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.owner.sqlTableConstrOrNull != null);
						this.owner.sqlTableVal = this.owner.sqlTableConstrOrNull.dispose().asString();
						this.owner.sqlTableConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.owner.attrsConstrOrNull != null);
						this.owner.attrsVal = this.owner.attrsConstrOrNull.dispose();
						this.owner.attrsConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(this.owner.pkColsConstrOrNull != null);
						this.owner.pkColsVal = this.owner.pkColsConstrOrNull.dispose();
						this.owner.pkColsConstrOrNull = null;
						break;
					case 3:
						if (this.owner.sqlTableQueryConstrOrNull != null) {
							this.owner.sqlTableQueryVal = this.owner.sqlTableQueryConstrOrNull.dispose().asString();
							this.owner.sqlTableQueryConstrOrNull = null;
						}
						break;
					case 4:
						if (this.owner.userDefColsConstrOrNull != null) {
							this.owner.userDefColsVal = this.owner.userDefColsConstrOrNull.dispose().asBool();
							this.owner.userDefColsConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the previous field, then opens a child constructor for the field at
				/// next and returns it untyped. The caller must fill that child before the next
				/// step or before done. A sixth step throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					this.disposePrevious();
                    
					// Post-increment: the switch sees the old index while next advances.
					switch(this.owner.next++) {
					case 0:
						this.owner.sqlTableConstrOrNull = SimpleConstr.create();
						return new UntypedConstr((SimpleConstr) this.owner.sqlTableConstrOrNull);
					case 1:
						this.owner.attrsConstrOrNull = AttrsSQLMapping.constructor();
						return this.owner.attrsConstrOrNull.asUntyped();
					case 2:
						this.owner.pkColsConstrOrNull = PKColumns.constructor();
						return this.owner.pkColsConstrOrNull.asUntyped();
					case 3:
						this.owner.sqlTableQueryConstrOrNull = SimpleConstr.create();
						return new UntypedConstr((SimpleConstr) this.owner.sqlTableQueryConstrOrNull);
					case 4:
						this.owner.userDefColsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr((SimpleConstr) this.owner.userDefColsConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Valid only as the fourth step (index 3, the optional query); it records the
				/// query as absent.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					switch(this.owner.next++) {
					case 3:
						this.owner.sqlTableQueryVal = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Valid only as the fifth step (index 4); it stores the false default for the
				/// flag.
				/// </summary>
				public virtual void skipNextDefField() {
					this.disposePrevious();
					switch(this.owner.next++) {
					case 4:
						this.owner.userDefColsVal = EntitySQLMapping.DEFAULT_USERDEFCOLS_VALUE;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Requires exactly five steps and no earlier done; the final disposePrevious
				/// finishes field 4. Typical order: nextFieldConstr three times, then a step for
				/// field 3 and one for field 4, then done, then dispose.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 5);
					this.disposePrevious();
					this.owner.isDone = true;
				}
                
				/// <summary>
				/// Holds a reference to the builder, so several views share one state.
				/// </summary>
				public ConstrImpl(EntitySQLMapping.Constr owner) {
					this.owner = owner;
				}
                
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(0x405005)]
				public virtual Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
                
				[JavaFlags(0x405001)]
				public override String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class TraverserImpl : StructTraverser {
			[JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private EntitySQLMapping mapping;

			/// <summary>
			/// Indices match the builder's field order. Index 3 returns null when the query is
			/// absent. Index 4 always returns a value even when it is the default; isDefault tells
			/// the two apart. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch(fieldIndex) {
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.mapping.getSqlTable()));
				case 1:
					return this.mapping.getAttrs().traverser();
				case 2:
					return this.mapping.getPkCols().traverser();
				case 3:
					return (this.mapping.tryGetSqlTableQuery() != null) ? new SchemaTraverser(SimpleVal.createString(this.mapping.tryGetSqlTableQuery())) : null;
				case 4:
					return new SchemaTraverser(SimpleVal.createBool(this.mapping.getUserDefCols()));
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Only field 4 has a default, and it reports true when the flag is false. Every other
			/// index returns false without throwing, including indices out of range.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				switch(fieldIndex) {
				case 4:
					return !this.mapping.getUserDefCols();
				default:
					return false;
				}
			}

			/// <summary>
			/// Reads from the given instance; there is no copy, but the instance is immutable.
			/// </summary>
			public TraverserImpl(EntitySQLMapping mapping) {
				this.mapping = mapping;
			}
            
			[JavaFlags(0x405005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
            
			[JavaFlags(0x405001)]
			public override String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
