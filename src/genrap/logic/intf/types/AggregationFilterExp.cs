/*
 * Immutable pair joining an AggregationFilterArg (attr) with an AggrFunction (fun). create and the
 * setters check both values are non-null, and each setter returns a new pair. Equality passes attr
 * to AggregationFilterArg.eq, which compares forEntity and expr in turn. The hash likewise folds
 * in the argument's cached hash.
 */
using System.Text;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class AggregationFilterExp : ImmObject {
		private const int TYPE_HASH = 1370898147;
		private int hash;
		private readonly AggregationFilterArg attr;
		private readonly AggrFunction fun;

		/// <summary>
		/// Has no checks of its own. create and the setters check the arguments before calling it.
		/// </summary>
		private AggregationFilterExp(AggregationFilterArg attr,
				AggrFunction fun) {
			hash = 0;
			this.attr = attr;
			this.fun = fun;
		}

		public static AggregationFilterExp create(AggregationFilterArg attr,
				AggrFunction fun) {
			SchemaException.ensure(attr != null);
			SchemaException.ensure(fun != null);
			return new AggregationFilterExp(attr, fun);
		}

		public virtual AggregationFilterArg getAttr() {
			return attr;
		}

		public virtual AggrFunction getFun() {
			return fun;
		}

		public virtual AggregationFilterExp setAttr(AggregationFilterArg attr) {
			SchemaException.ensure(attr != null);
			return new AggregationFilterExp(attr, fun);
		}

		public virtual AggregationFilterExp setFun(AggrFunction fun) {
			SchemaException.ensure(fun != null);
			return new AggregationFilterExp(attr, fun);
		}

		public override bool Equals(object obj) {
			return (obj is AggregationFilterExp) && (eq((AggregationFilterExp)obj));
		}

		/// <summary>
		/// Compares attr first and fun second. A difference in attr skips the AggrFunction
		/// comparison.
		/// </summary>
		public virtual bool eq(AggregationFilterExp obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return eqAttr(this, obj)
				&& eqFun(this, obj);
		}

		private static bool eqAttr(AggregationFilterExp o1, AggregationFilterExp o2) {
			AggregationFilterArg v1 = o1.getAttr();
			AggregationFilterArg v2 = o2.getAttr();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		private static bool eqFun(AggregationFilterExp o1, AggregationFilterExp o2) {
			AggrFunction v1 = o1.getFun();
			AggrFunction v2 = o2.getFun();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		public override string ToString() {
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("attr="); buf.Append(getAttr());
			buf.Append(", ");
			buf.Append("fun="); buf.Append(getFun());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// attr.GetHashCode returns AggregationFilterArg's own cached hash, so building this one
		/// does not rehash the nested expressions.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ (attr.GetHashCode() + -606193855);
				result = result ^ (fun.GetHashCode() + 1227376175);
				// A zero result is stored as TYPE_HASH so the value 0 keeps meaning "not yet
				// computed".
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
