/*
 * Pairs a DataErrorInfo with the CExpr it concerns. create and both setters refuse null for either
 * field, and each setter returns a new CExprError that keeps the other field. Equality needs both
 * parts to be equal, and the cached hash XORs both parts' hashes into TYPE_HASH, each shifted by
 * its own constant.
 */
using System;
using System.Text;
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CExprError: ImmObject {
		const int TYPE_HASH = -2105814000;
		/// <summary>
		/// Cached hash; zero means not yet computed.
		/// </summary>
		int hash;
		readonly genrap.odl.intf.types.datatypes.DataErrorInfo err;
		readonly CExpr expr;
		CExprError(genrap.odl.intf.types.datatypes.DataErrorInfo err, CExpr expr) {
			this.err = err;
			this.expr = expr;
		}
		public static CExprError create(genrap.odl.intf.types.datatypes.DataErrorInfo err, CExpr expr) {
			schema.runtime.err.SchemaException.ensure(err != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new CExprError(err, expr);
		}
		public virtual genrap.odl.intf.types.datatypes.DataErrorInfo getErr() {
			return this.err;
		}
		public virtual CExpr getExpr() {
			return this.expr;
		}
		public virtual CExprError setErr(genrap.odl.intf.types.datatypes.DataErrorInfo err) {
			schema.runtime.err.SchemaException.ensure(err != null);
			return new CExprError(err, this.expr);
		}
		public virtual CExprError setExpr(CExpr expr) {
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new CExprError(this.err, expr);
		}
		public override bool Equals(object obj) {
			return ((obj is CExprError) && eq((CExprError) obj));
		}
		public virtual bool eq(CExprError obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Both fields must match; eqErr uses DataErrorInfo.eq and eqExpr uses CExpr.eq, each
			// treating two nulls as equal.
			return eqErr(this, obj) && eqExpr(this, obj);
		}
		private static bool eqErr(CExprError o1, CExprError o2) {
			genrap.odl.intf.types.datatypes.DataErrorInfo fst1 = o1.getErr();
			genrap.odl.intf.types.datatypes.DataErrorInfo fst2 = o2.getErr();
			return (fst1 == null) ? (fst2 == null) : (fst2 != null) && fst1.eq(fst2);
		}
		private static bool eqExpr(CExprError o1, CExprError o2) {
			CExpr snd1 = o1.getExpr();
			CExpr snd2 = o2.getExpr();
			return (snd1 == null) ? (snd2 == null) : (snd2 != null) && snd1.eq(snd2);
		}
		public override String ToString() {
			// Output has the form "{err=..., expr=...}".
			StringBuilder stringBuffer = new StringBuilder();
			stringBuffer.Append("{");
			stringBuffer.Append("err");
			stringBuffer.Append("=");
			stringBuffer.Append(getErr());
			stringBuffer.Append(", ");
			stringBuffer.Append("expr");
			stringBuffer.Append("=");
			stringBuffer.Append(getExpr());
			stringBuffer.Append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int hash = TYPE_HASH;
				hash ^= (this.err.GetHashCode() + 1227375125);
				hash ^= (this.expr.GetHashCode() + -606070971);
				// A zero result is stored as TYPE_HASH so the cache check above keeps working.
				this.hash = (hash != 0)? hash: TYPE_HASH;
			}
			return this.hash;
		}
	}
}
