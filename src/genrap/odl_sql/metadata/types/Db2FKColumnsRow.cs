/*
 * Holds one immutable row of ten non-null strings: four fk-prefixed fields, four pk-prefixed
 * fields, keySeq and uniqueOrPrimary. Rows are built only through create and the set methods. Each
 * of these checks its arguments for null with SchemaException.ensure and returns a fresh row, so
 * existing rows never change. eq compares all ten fields as strings, and ToString lists them in
 * declaration order. GetHashCode mixes the fields once and caches the result in hash.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.metadata.types {
	public class Db2FKColumnsRow : ImmObject {
		private const int TYPE_HASH = -1648697162;
		/// <summary>
		/// Lazily filled hash cache; 0 means not computed yet, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		private readonly String fkName;
		private readonly String fkTableSchema;
		private readonly String fkTableName;
		private readonly String fkColName;
		private readonly String pkName;
		private readonly String pkTableSchema;
		private readonly String pkTableName;
		private readonly String pkColName;
		/// <summary>
		/// Kept as a string, so equality and hashing treat it as text; for example "1" and "01"
		/// make different rows.
		/// </summary>
		private readonly String keySeq;
		private readonly String uniqueOrPrimary;
		/// <summary>
		/// Private; only create and the set methods call it, and both validate first, so no field
		/// here is ever null.
		/// </summary>
		private Db2FKColumnsRow(String fkName, String fkTableSchema, String fkTableName, String fkColName, String pkName, String pkTableSchema, String pkTableName, String pkColName, String keySeq, String uniqueOrPrimary) {
			hash = 0;
			this.fkName = fkName;
			this.fkTableSchema = fkTableSchema;
			this.fkTableName = fkTableName;
			this.fkColName = fkColName;
			this.pkName = pkName;
			this.pkTableSchema = pkTableSchema;
			this.pkTableName = pkTableName;
			this.pkColName = pkColName;
			this.keySeq = keySeq;
			this.uniqueOrPrimary = uniqueOrPrimary;
		}
		/// <summary>
		/// Checks all ten arguments in parameter order; the first null fails its ensure check and
		/// no row is built.
		/// </summary>
		public static Db2FKColumnsRow create(String fkName, String fkTableSchema, String fkTableName, String fkColName, String pkName, String pkTableSchema, String pkTableName, String pkColName, String keySeq, String uniqueOrPrimary) {
			SchemaException.ensure(fkName == null ? false : true);
			SchemaException.ensure(fkTableSchema == null ? false : true);
			SchemaException.ensure(fkTableName == null ? false : true);
			SchemaException.ensure(fkColName == null ? false : true);
			SchemaException.ensure(pkName == null ? false : true);
			SchemaException.ensure(pkTableSchema == null ? false : true);
			SchemaException.ensure(pkTableName == null ? false : true);
			SchemaException.ensure(pkColName == null ? false : true);
			SchemaException.ensure(keySeq == null ? false : true);
			SchemaException.ensure(uniqueOrPrimary == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual String getFkName() {
			return fkName;
		}
		public virtual String getFkTableSchema() {
			return fkTableSchema;
		}
		public virtual String getFkTableName() {
			return fkTableName;
		}
		public virtual String getFkColName() {
			return fkColName;
		}
		public virtual String getPkName() {
			return pkName;
		}
		public virtual String getPkTableSchema() {
			return pkTableSchema;
		}
		public virtual String getPkTableName() {
			return pkTableName;
		}
		public virtual String getPkColName() {
			return pkColName;
		}
		public virtual String getKeySeq() {
			return keySeq;
		}
		public virtual String getUniqueOrPrimary() {
			return uniqueOrPrimary;
		}
		/// <summary>
		/// Builds a new row that copies the other nine fields and takes the given fkName; the
		/// receiver keeps its old value. The remaining nine set methods follow this pattern, each
		/// replacing only its own field.
		/// </summary>
		public virtual Db2FKColumnsRow setFkName(String fkName) {
			SchemaException.ensure(fkName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setFkTableSchema(String fkTableSchema) {
			SchemaException.ensure(fkTableSchema == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setFkTableName(String fkTableName) {
			SchemaException.ensure(fkTableName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setFkColName(String fkColName) {
			SchemaException.ensure(fkColName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setPkName(String pkName) {
			SchemaException.ensure(pkName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setPkTableSchema(String pkTableSchema) {
			SchemaException.ensure(pkTableSchema == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setPkTableName(String pkTableName) {
			SchemaException.ensure(pkTableName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setPkColName(String pkColName) {
			SchemaException.ensure(pkColName == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setKeySeq(String keySeq) {
			SchemaException.ensure(keySeq == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		public virtual Db2FKColumnsRow setUniqueOrPrimary(String uniqueOrPrimary) {
			SchemaException.ensure(uniqueOrPrimary == null ? false : true);
			return new Db2FKColumnsRow(fkName, fkTableSchema, fkTableName, fkColName, pkName, pkTableSchema, pkTableName, pkColName, keySeq, uniqueOrPrimary);
		}
		/// <summary>
		/// The is test also accepts subclasses; a null or an object of another type gives false
		/// without calling eq.
		/// </summary>
		public override bool Equals(Object obj) {
			return obj is Db2FKColumnsRow && eq((Db2FKColumnsRow)obj) ? true : false;
		}
		/// <summary>
		/// Returns false for null and true for the same instance; otherwise all ten helpers must
		/// agree, evaluated left to right and stopping at the first field that differs.
		/// </summary>
		public virtual bool eq(Db2FKColumnsRow obj) {
			if (obj == null) {
				return false;
			}
			if ((Object)this == (Object)obj) {
				return true;
			}
			return eqFkName(this, obj) && eqFkTableSchema(this, obj) && eqFkTableName(this, obj) && eqFkColName(this, obj) && eqPkName(this, obj) && eqPkTableSchema(this, obj) && eqPkTableName(this, obj) && eqPkColName(this, obj) && eqKeySeq(this, obj) && eqUniqueOrPrimary(this, obj) ? true : false;
		}
		/// <summary>
		/// Compares with string Equals, which is ordinal and case-sensitive, so "FK1" and "fk1"
		/// differ; two nulls would count as equal, and the nine helpers below repeat this rule for
		/// their own field.
		/// </summary>
		private static bool eqFkName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getFkName();
			String e2 = o2.getFkName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqFkTableSchema(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getFkTableSchema();
			String e2 = o2.getFkTableSchema();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqFkTableName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getFkTableName();
			String e2 = o2.getFkTableName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqFkColName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getFkColName();
			String e2 = o2.getFkColName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqPkName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getPkName();
			String e2 = o2.getPkName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqPkTableSchema(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getPkTableSchema();
			String e2 = o2.getPkTableSchema();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqPkTableName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getPkTableName();
			String e2 = o2.getPkTableName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqPkColName(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getPkColName();
			String e2 = o2.getPkColName();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqKeySeq(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getKeySeq();
			String e2 = o2.getKeySeq();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		private static bool eqUniqueOrPrimary(Db2FKColumnsRow o1, Db2FKColumnsRow o2) {
			String e1 = o1.getUniqueOrPrimary();
			String e2 = o2.getUniqueOrPrimary();
			return e1 == null ? e2 == null : e2 != null && e1.Equals(e2) ? true : false;
		}
		/// <summary>
		/// Gives text such as {fkName=F, fkTableSchema=S, fkTableName=T, fkColName=C, pkName=P,
		/// pkTableSchema=S2, pkTableName=T2, pkColName=C2, keySeq=1, uniqueOrPrimary=P}.
		/// </summary>
		public override String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("fkName=");
			sb.Append(getFkName());
			sb.Append(", ");
			sb.Append("fkTableSchema=");
			sb.Append(getFkTableSchema());
			sb.Append(", ");
			sb.Append("fkTableName=");
			sb.Append(getFkTableName());
			sb.Append(", ");
			sb.Append("fkColName=");
			sb.Append(getFkColName());
			sb.Append(", ");
			sb.Append("pkName=");
			sb.Append(getPkName());
			sb.Append(", ");
			sb.Append("pkTableSchema=");
			sb.Append(getPkTableSchema());
			sb.Append(", ");
			sb.Append("pkTableName=");
			sb.Append(getPkTableName());
			sb.Append(", ");
			sb.Append("pkColName=");
			sb.Append(getPkColName());
			sb.Append(", ");
			sb.Append("keySeq=");
			sb.Append(getKeySeq());
			sb.Append(", ");
			sb.Append("uniqueOrPrimary=");
			sb.Append(getUniqueOrPrimary());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Computed only on the first call, or again only if a mixed value would have been 0, which
		/// cannot happen because of the substitution below.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each field's hash gets its own offset before the XOR, so moving a value from one
				// field to another usually changes the result instead of cancelling out.
				h ^= fkName.GetHashCode() + 1696946752;
				h ^= fkTableSchema.GetHashCode() + 16500154;
				h ^= fkTableName.GetHashCode() + 1354054884;
				h ^= fkColName.GetHashCode() + 1202305110;
				h ^= pkName.GetHashCode() + 1983238262;
				h ^= pkTableSchema.GetHashCode() + 1377437380;
				h ^= pkTableName.GetHashCode() + 564410478;
				h ^= pkColName.GetHashCode() + 307629664;
				h ^= keySeq.GetHashCode() + 1835818704;
				h ^= uniqueOrPrimary.GetHashCode() - 245122;
				// Stores TYPE_HASH in place of 0 so the cached value is always non-zero and the
				// hash == 0 test skips recomputing.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Hides the inherited method with a public virtual one that calls ObjectImpl.clone on this
		/// and then returns base.MemberwiseClone, a shallow copy that shares the strings and the
		/// cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
