/*
 * Bundles a table alias string, a ColsWithType, a SqlRowset and a limited flag into one immutable
 * value. The three reference members must be non-null at create and in their setters. Each setter
 * copies the other three members into a new instance. Equality checks alias, columns, rowset and
 * flag in that order and stops at the first mismatch. The hash is computed from all four members
 * on first request and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtSqlRowsetElem : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 389181412;
		/// <summary>
		/// 0 until GetHashCode first runs, and never 0 afterwards.
		/// </summary>
		private int hash;
		private readonly string tableAlias;
		private readonly ColsWithType cols;
		private readonly genrap.odl_sql.sql.types.SqlRowset rowset;
		private readonly bool limited;
		private ExtSqlRowsetElem(string tableAlias, ColsWithType cols, genrap.odl_sql.sql.types.SqlRowset rowset, bool limited) {
			hash = 0;
			this.tableAlias = tableAlias;
			this.cols = cols;
			this.rowset = rowset;
			this.limited = limited;
		}
		public static ExtSqlRowsetElem create(string tableAlias, ColsWithType cols, genrap.odl_sql.sql.types.SqlRowset rowset, bool limited) {
			schema.runtime.err.SchemaException.ensure(tableAlias != null);
			schema.runtime.err.SchemaException.ensure(cols != null);
			schema.runtime.err.SchemaException.ensure(rowset != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new ExtSqlRowsetElem(tableAlias, cols, rowset, limited);
		}
		public virtual string getTableAlias() {
			return tableAlias;
		}
		public virtual ColsWithType getCols() {
			return cols;
		}
		public virtual genrap.odl_sql.sql.types.SqlRowset getRowset() {
			return rowset;
		}
		public virtual bool getLimited() {
			return limited;
		}
		//Member Setters
		public virtual ExtSqlRowsetElem setTableAlias(string tableAlias) {
			schema.runtime.err.SchemaException.ensure(tableAlias != null);
			return new ExtSqlRowsetElem(tableAlias, cols, rowset, limited);
		}
		public virtual ExtSqlRowsetElem setCols(ColsWithType cols) {
			schema.runtime.err.SchemaException.ensure(cols != null);
			return new ExtSqlRowsetElem(tableAlias, cols, rowset, limited);
		}
		public virtual ExtSqlRowsetElem setRowset(genrap.odl_sql.sql.types.SqlRowset rowset) {
			schema.runtime.err.SchemaException.ensure(rowset != null);
			return new ExtSqlRowsetElem(tableAlias, cols, rowset, limited);
		}
		public virtual ExtSqlRowsetElem setLimited(bool limited) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ExtSqlRowsetElem(tableAlias, cols, rowset, limited);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is ExtSqlRowsetElem && eq((ExtSqlRowsetElem)obj);
		}
		public virtual bool eq(ExtSqlRowsetElem obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// && short-circuits, so the string alias compare runs first, and the deeper cols and
			// rowset comparisons run only when the earlier members already match.
			return eqTableAlias(this, obj) && eqCols(this, obj) && eqRowset(this, obj) && eqLimited(this, obj);
		}
		private static bool eqTableAlias(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2) {
			string first = o1.getTableAlias();
			string second = o2.getTableAlias();
			if (first == null) {
				return second == null;
			} else {
				// string.Equals is ordinal and case-sensitive here, so aliases that differ only in
				// case make different elements.
				return second != null && first.Equals(second);
			}
		}
		private static bool eqCols(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2) {
			ColsWithType first = o1.getCols();
			ColsWithType second = o2.getCols();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		private static bool eqRowset(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2) {
			genrap.odl_sql.sql.types.SqlRowset first = o1.getRowset();
			genrap.odl_sql.sql.types.SqlRowset second = o2.getRowset();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		private static bool eqLimited(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2) {
			bool first = o1.getLimited();
			bool second = o2.getLimited();
			return (first == second);
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("tableAlias=");
			buf.append(getTableAlias());
			buf.append(", ");
			buf.append("cols=");
			buf.append(getCols());
			buf.append(", ");
			buf.append("rowset=");
			buf.append(getRowset());
			buf.append(", ");
			buf.append("limited=");
			buf.append(getLimited());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// The alias string is hashed through StringImpl.hashCode, while the other
				// reference members use their own GetHashCode; each contribution is offset by its
				// own constant before the XOR.
				h ^= StringImpl.hashCode(tableAlias) + 668122226;
				h ^= cols.GetHashCode() + -606139325;
				h ^= rowset.GetHashCode() + 2045429144;
				// limited picks one of two constants, so two elements that differ only in that
				// flag get different hashes.
				h ^= ((!limited) ? -2067412555 : 2067412554);
				// A zero result is swapped for TYPE_HASH (389181412) so the cache test above does
				// not rerun the computation on every call.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Shallow copy from base.MemberwiseClone after ObjectImpl.clone(this); the copy shares
		/// cols and rowset and keeps any cached hash.
		/// </summary>
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
