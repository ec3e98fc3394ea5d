/*
 * Immutable pair of a ForExprFilterExpr (forEntity) and a ValueRefExpr (expr), used as the attr
 * part of AggregationFilterExp. create and both set methods check for non-null values. The setters
 * return a new pair instead of changing this one. eq compares forEntity, then expr, through their
 * own eq methods. The hash combines both parts and is cached after the first call.
 */
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class AggregationFilterArg : ImmObject {
		private const int TYPE_HASH = 1370894108;
		private int hash;
		private readonly ForExprFilterExpr forEntity;
		private readonly ValueRefExpr expr;

		/// <summary>
		/// Takes its arguments unchecked. Callers are create and the two setters, which check them
		/// first.
		/// </summary>
		private AggregationFilterArg(ForExprFilterExpr forEntity,
				ValueRefExpr expr) {
			hash = 0;
			this.forEntity = forEntity;
			this.expr = expr;
		}

		public static AggregationFilterArg create(ForExprFilterExpr forEntity,
				ValueRefExpr expr) {
			SchemaException.ensure(forEntity != null);
			SchemaException.ensure(expr != null);
			return new AggregationFilterArg(forEntity, expr);
		}

		public virtual ForExprFilterExpr getForEntity() {
			return forEntity;
		}

		public virtual ValueRefExpr getExpr() {
			return expr;
		}

		public virtual AggregationFilterArg setForEntity(ForExprFilterExpr forEntity) {
			SchemaException.ensure(forEntity != null);
			return new AggregationFilterArg(forEntity, expr);
		}

		public virtual AggregationFilterArg setExpr(ValueRefExpr expr) {
			SchemaException.ensure(expr != null);
			return new AggregationFilterArg(forEntity, expr);
		}

		public override bool Equals(object obj) {
			return (obj is AggregationFilterArg) && (eq((AggregationFilterArg)obj));
		}

		/// <summary>
		/// The two parts are compared with their own eq methods, so equality is structural, not by
		/// reference.
		/// </summary>
		public virtual bool eq(AggregationFilterArg obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return eqForEntity(this, obj)
				&& eqExpr(this, obj);
		}

		private static bool eqForEntity(AggregationFilterArg o1, AggregationFilterArg o2) {
			ForExprFilterExpr v1 = o1.getForEntity();
			ForExprFilterExpr v2 = o2.getForEntity();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		private static bool eqExpr(AggregationFilterArg o1, AggregationFilterArg o2) {
			ValueRefExpr v1 = o1.getExpr();
			ValueRefExpr v2 = o2.getExpr();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		public override string ToString() {
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("forEntity="); buf.Append(getForEntity());
			buf.Append(", ");
			buf.Append("expr="); buf.Append(getExpr());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Relies on both fields being non-null, which create and the setters guarantee. A zero
		/// result is stored as TYPE_HASH so it is not recomputed.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ (forEntity.GetHashCode() + 1442141884);
				result = result ^ (expr.GetHashCode() + -606070971);
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
