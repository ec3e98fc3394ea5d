/*
 * Models an IN test as an immutable value: an expression, the set of expressions it is checked
 * against, and a negation flag. The create factory and the setters reject null parts, and each
 * call builds a fresh instance whose cached hash starts at zero. Equality compares the three parts
 * field by field. GetHashCode computes a value from the same three parts once and caches it.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InPredicate : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.InPredicate) this);
			result = base.MemberwiseClone();
			return result;
		}
		private const int TYPE_HASH = - 1814143502;
		/// <summary>
		/// Cached hash, where 0 means not yet computed, so a new instance from any setter computes
		/// its own.
		/// </summary>
		private int hash;
		private readonly SqlExpr expr;
		private readonly SqlExprs targetSet;
		private readonly bool not;
		
		private InPredicate(SqlExpr expr, SqlExprs targetSet, bool not)
		{
			this.hash = 0;
			this.expr = expr;
			this.targetSet = targetSet;
			this.not = not;
		}
		public static InPredicate create(SqlExpr expr, SqlExprs targetSet, bool not)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(targetSet != null);
			SchemaException.ensure(true);
			return new InPredicate(expr, targetSet, not);
		}
		public virtual SqlExpr getExpr()
		{
			return expr;
		}
		public virtual SqlExprs getTargetSet()
		{
			return targetSet;
		}
		public virtual bool getNot()
		{
			return not;
		}
		/// <summary>
		/// Returns a new predicate with the other two parts carried over; this instance and its
		/// cached hash stay as they were.
		/// </summary>
		public virtual InPredicate setExpr(SqlExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new InPredicate(expr, targetSet, not);
		}
		public virtual InPredicate setTargetSet(SqlExprs targetSet)
		{
			SchemaException.ensure(targetSet != null);
			return new InPredicate(expr, targetSet, not);
		}
		public virtual InPredicate setNot(bool not)
		{
			SchemaException.ensure(true);
			return new InPredicate(expr, targetSet, not);
		}
		public override bool Equals(System.Object obj)
		{
			return obj is InPredicate && eq((InPredicate) obj);
		}
		public virtual bool eq(InPredicate obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// The reference check above is only a shortcut; otherwise all three parts must match,
			// and evaluation stops at the first one that differs.
			return eqExpr(this, obj) && eqTargetSet(this, obj) && eqNot(this, obj);
		}
		/// <summary>
		/// Treats two nulls as equal and one null as a mismatch, although create and the setters
		/// check that expr is not stored as null.
		/// </summary>
		private static bool eqExpr(InPredicate o1, InPredicate o2)
		{
			SqlExpr v1 = o1.getExpr();
			SqlExpr v2 = o2.getExpr();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqTargetSet(InPredicate o1, InPredicate o2)
		{
			SqlExprs v1 = o1.getTargetSet();
			SqlExprs v2 = o2.getTargetSet();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqNot(InPredicate o1, InPredicate o2)
		{
			bool v1 = o1.getNot();
			bool v2 = o2.getNot();
			return v1 == v2;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("expr=");
			buf.Append(getExpr());
			buf.Append(", ");
			buf.Append("targetSet=");
			buf.Append(getTargetSet());
			buf.Append(", ");
			buf.Append("not=");
			buf.Append(getNot() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// The local hash below shadows the field. Each part's hash plus its own constant is
			// XORed in, and the flag adds one of two constants depending on its value.
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= expr.GetHashCode() + - 606070971;
				hash ^= targetSet.GetHashCode() + - 51867199;
				hash ^= not ? 1227383683 : - 1227383684;
				// A combined value of 0 would look uncomputed and be recalculated on every call,
				// so TYPE_HASH is stored in its place.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
	}
}
