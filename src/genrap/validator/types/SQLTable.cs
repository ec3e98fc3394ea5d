/*
 * Holds one table description as an immutable value: a name, its attributes, its unique
 * constraints, its foreign keys and an optional primary key. New instances come from create or
 * from the set methods. Each set method builds a fresh SQLTable with one field swapped and the
 * rest shared, so an existing table never changes. Equality walks the five fields in turn through
 * null-tolerant helpers. The hash is computed lazily from the same five fields and cached in the
 * hash field.
 */
namespace genrap.validator.types {
	using System;
	using genrap.validator.types;
	using java.lang;
	using ocean.common;
	using schema.runtime.err;
	
	public class SQLTable : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = - 245897536;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed; it is the only field written after
		/// construction.
		/// </summary>
		private int hash;
		private readonly string tableName;
		private readonly genrap.validator.types.Attributes attributes;
		private readonly genrap.validator.types.Uniques uniqeus;
		private readonly genrap.validator.types.ForeignKeys foreignKeys;
		/// <summary>
		/// May be null, because create and setPrimaryKey accept a missing primary key, unlike the
		/// other three parts.
		/// </summary>
		private readonly genrap.validator.types.Unique primaryKey;
		
		private SQLTable(string tableName, genrap.validator.types.Attributes attributes, genrap.validator.types.Uniques uniqeus, genrap.validator.types.ForeignKeys foreignKeys, genrap.validator.types.Unique primaryKey) {
			this.hash = 0;
			this.tableName = tableName;
			this.attributes = attributes;
			this.uniqeus = uniqeus;
			this.foreignKeys = foreignKeys;
			this.primaryKey = primaryKey;
		}
		
		/// <summary>
		/// Rejects a null name, attribute set, unique set or foreign key set through
		/// SchemaException.ensure before building; only the primary key may be null.
		/// </summary>
		public static genrap.validator.types.SQLTable create(string tableName, genrap.validator.types.Attributes attributes, genrap.validator.types.Uniques uniqeus, genrap.validator.types.ForeignKeys foreignKeys, genrap.validator.types.Unique primaryKeyOrNull) {
			schema.runtime.err.SchemaException.ensure(tableName != null);
			schema.runtime.err.SchemaException.ensure(attributes != (Attributes) null);
			schema.runtime.err.SchemaException.ensure(uniqeus != (Uniques) null);
			schema.runtime.err.SchemaException.ensure(foreignKeys != (ForeignKeys) null);
			return new SQLTable(tableName, attributes, uniqeus, foreignKeys, primaryKeyOrNull);
		}
		
		public virtual string getTableName() {
			return this.tableName;
		}
		
		public virtual genrap.validator.types.Attributes getAttributes() {
			return this.attributes;
		}
		
		public virtual genrap.validator.types.Uniques getUniqeus() {
			return this.uniqeus;
		}
		
		public virtual genrap.validator.types.ForeignKeys getForeignKeys() {
			return this.foreignKeys;
		}
		
		/// <summary>
		/// Returns null when the table was built without a primary key.
		/// </summary>
		public virtual genrap.validator.types.Unique tryGetPrimaryKey() {
			return this.primaryKey;
		}
		
		/// <summary>
		/// Each setter checks its argument as create does and returns a new table; that instance
		/// starts with hash 0, so its hash is recomputed from its own fields.
		/// </summary>
		public virtual genrap.validator.types.SQLTable setTableName(string tableName) {
			schema.runtime.err.SchemaException.ensure(tableName != null);
			return new SQLTable(tableName, this.attributes, this.uniqeus, this.foreignKeys, this.primaryKey);
		}
		
		public virtual genrap.validator.types.SQLTable setAttributes(genrap.validator.types.Attributes attributes) {
			schema.runtime.err.SchemaException.ensure(attributes != (Attributes) null);
			return new SQLTable(this.tableName, attributes, this.uniqeus, this.foreignKeys, this.primaryKey);
		}
		
		public virtual genrap.validator.types.SQLTable setUniqeus(genrap.validator.types.Uniques uniqeus) {
			schema.runtime.err.SchemaException.ensure(uniqeus != (Uniques) null);
			return new SQLTable(this.tableName, this.attributes, uniqeus, this.foreignKeys, this.primaryKey);
		}
		
		public virtual genrap.validator.types.SQLTable setForeignKeys(genrap.validator.types.ForeignKeys foreignKeys) {
			schema.runtime.err.SchemaException.ensure(foreignKeys != (ForeignKeys) null);
			return new SQLTable(this.tableName, this.attributes, this.uniqeus, foreignKeys, this.primaryKey);
		}
		
		/// <summary>
		/// There is no null check here, so passing null yields a table without a primary key.
		/// </summary>
		public virtual genrap.validator.types.SQLTable setPrimaryKey(genrap.validator.types.Unique primaryKeyOrNull) {
			return new SQLTable(this.tableName, this.attributes, this.uniqeus, this.foreignKeys, primaryKeyOrNull);
		}
		
		public override bool Equals(object obj) {
			return (obj is SQLTable && eq((SQLTable) obj)) ? true : false;
		}
		
		/// <summary>
		/// Reference-equal tables short-circuit to true; otherwise parts are tested in the order
		/// name, attributes, uniques, foreign keys, primary key, stopping at the first difference.
		/// </summary>
		public virtual bool eq(genrap.validator.types.SQLTable obj) {
			if (obj == null) {
				return false;
			} else if (this == obj) {
				return true;
			} else if (!eqTableName(this, obj) || !eqAttributes(this, obj) || !eqUniqeus(this, obj) || !eqForeignKeys(this, obj) || !eqPrimaryKey(this, obj)) {
				return false;
			} else {
				return true;
			}
		}
		
		/// <summary>
		/// Two null names count as equal and a null against a value as unequal; names use string
		/// Equals, while the other helpers call each part's own eq.
		/// </summary>
		private static bool eqTableName(genrap.validator.types.SQLTable o1, genrap.validator.types.SQLTable o2) {
			string f1 = o1.getTableName();
			string f2 = o2.getTableName();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			} else if (f2 == null || !f1.Equals(f2)) {
				return false;
			}
			return true;
		}
		
		private static bool eqAttributes(genrap.validator.types.SQLTable o1, genrap.validator.types.SQLTable o2) {
			genrap.validator.types.Attributes f1 = o1.getAttributes();
			genrap.validator.types.Attributes f2 = o2.getAttributes();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			} else if (f2 == null || !f1.eq(f2)) {
				return false;
			}
			return true;
		}
		
		private static bool eqUniqeus(genrap.validator.types.SQLTable o1, genrap.validator.types.SQLTable o2) {
			genrap.validator.types.Uniques f1 = o1.getUniqeus();
			genrap.validator.types.Uniques f2 = o2.getUniqeus();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			} else if (f2 == null || !f1.eq(f2)) {
				return false;
			}
			return true;
		}
		
		private static bool eqForeignKeys(genrap.validator.types.SQLTable o1, genrap.validator.types.SQLTable o2) {
			genrap.validator.types.ForeignKeys f1 = o1.getForeignKeys();
			genrap.validator.types.ForeignKeys f2 = o2.getForeignKeys();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			} else if (f2 == null || !f1.eq(f2)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two tables without a primary key match here, but a table with one never equals a table
		/// without one.
		/// </summary>
		private static bool eqPrimaryKey(genrap.validator.types.SQLTable o1, genrap.validator.types.SQLTable o2) {
			genrap.validator.types.Unique f1 = o1.tryGetPrimaryKey();
			genrap.validator.types.Unique f2 = o2.tryGetPrimaryKey();
			if (f1 == null) {
				if (f2 != null) {
					return false;
				}
			} else if (f2 == null || !f1.eq(f2)) {
				return false;
			}
			return true;
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("tableName=");
			sb.append(this.getTableName());
			sb.append(", ");
			sb.append("attributes=");
			sb.append(this.getAttributes());
			sb.append(", ");
			sb.append("uniqeus=");
			sb.append(this.getUniqeus());
			sb.append(", ");
			sb.append("foreignKeys=");
			sb.append(this.getForeignKeys());
			sb.append(", ");
			sb.append("primaryKey=");
			sb.append(this.tryGetPrimaryKey());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int h = SQLTable.TYPE_HASH;
				// Because + binds tighter than ^, each step XORs h with the part's hash plus a
				// fixed offset, not the other way round.
				h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(this.tableName) + - 1224996823;
				h = h ^ this.attributes.GetHashCode() + - 1688810841;
				h = h ^ this.uniqeus.GetHashCode() + 1604687186;
				h = h ^ this.foreignKeys.GetHashCode() + - 1952079464;
				// A missing primary key still contributes its offset on its own.
				h = h ^ (this.primaryKey != null ? this.primaryKey.GetHashCode() + 925590093 : 925590093);
				// A zero result is replaced by TYPE_HASH, since zero in the field means not
				// computed and would force a recompute on every call.
				this.hash = (h != 0 ? h : SQLTable.TYPE_HASH);
			}
			return this.hash;
		}
	}
}
