/*
 * Holds one immutable row of five non-null strings: three tc-prefixed fields plus tableName and
 * tableSchema. Rows are built only through create or the set methods. Each of these checks its
 * arguments with SchemaException.ensure and returns a new row, so an existing row never changes.
 * Equality compares all five strings by value. The hash is computed on first use and then kept in
 * the hash field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.metadata.types {
	public class ConstraintsRow : ImmObject {
		private const int TYPE_HASH = 1102787556;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; it is not readonly because GetHashCode
		/// fills it in lazily.
		/// </summary>
		private int hash;
		private readonly String tcName;
		private readonly String tcSchema;
		private readonly String tcType;
		private readonly String tableName;
		private readonly String tableSchema;
		/// <summary>
		/// Private, so create and the set methods, which reject nulls, are the only ways to build a
		/// row.
		/// </summary>
		private ConstraintsRow(String tcName, String tcSchema, String tcType, String tableName, String tableSchema) {
			hash = 0;
			this.tcName = tcName;
			this.tcSchema = tcSchema;
			this.tcType = tcType;
			this.tableName = tableName;
			this.tableSchema = tableSchema;
		}
		/// <summary>
		/// Checks the arguments in parameter order, and a null one fails its ensure check before
		/// any row is built.
		/// </summary>
		public static ConstraintsRow create(String tcName, String tcSchema, String tcType, String tableName, String tableSchema) {
			SchemaException.ensure(tcName == null ? false : true);
			SchemaException.ensure(tcSchema == null ? false : true);
			SchemaException.ensure(tcType == null ? false : true);
			SchemaException.ensure(tableName == null ? false : true);
			SchemaException.ensure(tableSchema == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public virtual String getTcName() {
			return tcName;
		}
		public virtual String getTcSchema() {
			return tcSchema;
		}
		public virtual String getTcType() {
			return tcType;
		}
		public virtual String getTableName() {
			return tableName;
		}
		public virtual String getTableSchema() {
			return tableSchema;
		}
		/// <summary>
		/// Returns a copy with only tcName replaced and leaves the receiver as it was, so callers
		/// must keep the result; the other four set methods work the same way.
		/// </summary>
		public virtual ConstraintsRow setTcName(String tcName) {
			SchemaException.ensure(tcName == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public virtual ConstraintsRow setTcSchema(String tcSchema) {
			SchemaException.ensure(tcSchema == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public virtual ConstraintsRow setTcType(String tcType) {
			SchemaException.ensure(tcType == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public virtual ConstraintsRow setTableName(String tableName) {
			SchemaException.ensure(tableName == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public virtual ConstraintsRow setTableSchema(String tableSchema) {
			SchemaException.ensure(tableSchema == null ? false : true);
			return new ConstraintsRow(tcName, tcSchema, tcType, tableName, tableSchema);
		}
		public override bool Equals(Object obj) {
			return obj is ConstraintsRow && eq((ConstraintsRow)obj) ? true : false;
		}
		/// <summary>
		/// The reference check is a shortcut; otherwise the five field helpers run in order and the
		/// first mismatch ends the comparison.
		/// </summary>
		public virtual bool eq(ConstraintsRow obj) {
			if (obj == null) {
				return false;
			}
			if ((Object)this == (Object)obj) {
				return true;
			}
			return eqTcName(this, obj) && eqTcSchema(this, obj) && eqTcType(this, obj) && eqTableName(this, obj) && eqTableSchema(this, obj) ? true : false;
		}
		/// <summary>
		/// Two nulls count as equal and a null against a non-null counts as different; the four
		/// helpers below use the same rule.
		/// </summary>
		private static bool eqTcName(ConstraintsRow o1, ConstraintsRow o2) {
			String e1 = o1.getTcName();
			String e2 = o2.getTcName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqTcSchema(ConstraintsRow o1, ConstraintsRow o2) {
			String e1 = o1.getTcSchema();
			String e2 = o2.getTcSchema();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqTcType(ConstraintsRow o1, ConstraintsRow o2) {
			String e1 = o1.getTcType();
			String e2 = o2.getTcType();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqTableName(ConstraintsRow o1, ConstraintsRow o2) {
			String e1 = o1.getTableName();
			String e2 = o2.getTableName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqTableSchema(ConstraintsRow o1, ConstraintsRow o2) {
			String e1 = o1.getTableSchema();
			String e2 = o2.getTableSchema();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		/// <summary>
		/// Lists the fields in declaration order, giving text such as {tcName=a, tcSchema=b,
		/// tcType=c, tableName=t, tableSchema=s}.
		/// </summary>
		public override String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("tcName=");
			sb.Append(getTcName());
			sb.Append(", ");
			sb.Append("tcSchema=");
			sb.Append(getTcSchema());
			sb.Append(", ");
			sb.Append("tcType=");
			sb.Append(getTcType());
			sb.Append(", ");
			sb.Append("tableName=");
			sb.Append(getTableName());
			sb.Append(", ");
			sb.Append("tableSchema=");
			sb.Append(getTableSchema());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Starts from TYPE_HASH, adds a per-field constant to each field's hash and XORs the sum
		/// in; the fields are dereferenced without null checks because construction rejects nulls.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= tcName.GetHashCode() + 2090366698;
				h ^= tcSchema.GetHashCode() - 1057450432;
				h ^= tcType.GetHashCode() + 2090568601;
				h ^= tableName.GetHashCode() - 1224996823;
				h ^= tableSchema.GetHashCode() - 256060481;
				// A mixed result of 0 is stored as TYPE_HASH, so the hash == 0 test above does not
				// recompute it on every call.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Hides the inherited method with a public virtual one that calls ObjectImpl.clone on this
		/// and then returns a shallow copy sharing the same strings and cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
