/*
 * Holds a RowsetDict together with a QuerySpec as an immutable value. create and the two setters
 * reject null members through SchemaException.ensure, and each setter returns a fresh instance
 * instead of changing this one. Equality compares both members through their own eq methods. The
 * hash is computed once from both members and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExecuteRes : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1762134773;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly RowsetDict rowsets;
		private readonly genrap.odl_sql.sql.types.QuerySpec querySpec;
		private ExecuteRes(RowsetDict rowsets, genrap.odl_sql.sql.types.QuerySpec querySpec) {
			hash = 0;
			this.rowsets = rowsets;
			this.querySpec = querySpec;
		}
		public static ExecuteRes create(RowsetDict rowsets, genrap.odl_sql.sql.types.QuerySpec querySpec) {
			schema.runtime.err.SchemaException.ensure(rowsets != null);
			schema.runtime.err.SchemaException.ensure(querySpec != null);
			return new ExecuteRes(rowsets, querySpec);
		}
		public virtual RowsetDict getRowsets() {
			return rowsets;
		}
		public virtual genrap.odl_sql.sql.types.QuerySpec getQuerySpec() {
			return querySpec;
		}
		//Member Setters
		public virtual ExecuteRes setRowsets(RowsetDict rowsets) {
			schema.runtime.err.SchemaException.ensure(rowsets != null);
			return new ExecuteRes(rowsets, querySpec);
		}
		public virtual ExecuteRes setQuerySpec(genrap.odl_sql.sql.types.QuerySpec querySpec) {
			schema.runtime.err.SchemaException.ensure(querySpec != null);
			return new ExecuteRes(rowsets, querySpec);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is ExecuteRes && eq((ExecuteRes)obj);
		}
		/// <summary>
		/// A null argument is unequal, and the same reference returns true at once, before any
		/// member-by-member comparison.
		/// </summary>
		public virtual bool eq(ExecuteRes obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqRowsets(this, obj) && eqQuerySpec(this, obj);
		}
		private static bool eqRowsets(ExecuteRes o1, ExecuteRes o2) {
			RowsetDict first = o1.getRowsets();
			RowsetDict second = o2.getRowsets();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		private static bool eqQuerySpec(ExecuteRes o1, ExecuteRes o2) {
			genrap.odl_sql.sql.types.QuerySpec first = o1.getQuerySpec();
			genrap.odl_sql.sql.types.QuerySpec second = o2.getQuerySpec();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("rowsets=");
			buf.append(getRowsets());
			buf.append(", ");
			buf.append("querySpec=");
			buf.append(getQuerySpec());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each member hash is offset by its own constant before being XORed in, so the two
				// members do not cancel each other out even when their hashes coincide.
				h ^= rowsets.GetHashCode() + -1016205861;
				h ^= querySpec.GetHashCode() + -1043180205;
				// A result of 0 could not be told apart from the unset cache and would be
				// recomputed on every call, so TYPE_HASH is stored in its place.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
