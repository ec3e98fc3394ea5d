/*
 * Holds an optional from clause and an optional where predicate as an immutable value. Unlike the
 * neighbouring types with required fields, create and the setters accept null for either part, and
 * the tryGet accessors can return null. Equality treats two absent parts as matching, and ToString
 * prints null for an absent part. The hash is computed once, and an absent part counts only
 * through its constant.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JoinSpec : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JoinSpec) this);
			result = base.MemberwiseClone();
			return result;
		}
		private const int TYPE_HASH = - 1337128923;
		private int hash;
		private readonly FromClause from;
		private readonly Predicate where;
		
		private JoinSpec(FromClause from, Predicate where)
		{
			this.hash = 0;
			this.from = from;
			this.where = where;
		}
		/// <summary>
		/// No checks are made: either argument may be null, and both may be null at once.
		/// </summary>
		public static JoinSpec create(FromClause fromOrNull, Predicate whereOrNull)
		{
			return new JoinSpec(fromOrNull, whereOrNull);
		}
		public virtual FromClause tryGetFrom()
		{
			return from;
		}
		public virtual Predicate tryGetWhere()
		{
			return where;
		}
		/// <summary>
		/// Returns a new spec that keeps the current where value, null included.
		/// </summary>
		public virtual JoinSpec setFrom(FromClause fromOrNull)
		{
			return new JoinSpec(fromOrNull, where);
		}
		public virtual JoinSpec setWhere(Predicate whereOrNull)
		{
			return new JoinSpec(from, whereOrNull);
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JoinSpec && eq((JoinSpec) obj);
		}
		public virtual bool eq(JoinSpec obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			return eqFrom(this, obj) && eqWhere(this, obj);
		}
		private static bool eqFrom(JoinSpec o1, JoinSpec o2)
		{
			FromClause v1 = o1.tryGetFrom();
			FromClause v2 = o2.tryGetFrom();
			// Null on both sides counts as equal; null on only one side counts as different.
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqWhere(JoinSpec o1, JoinSpec o2)
		{
			Predicate v1 = o1.tryGetWhere();
			Predicate v2 = o2.tryGetWhere();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("from=");
			// The explicit branch prints the word null for an absent part instead of calling
			// ToString on it.
			buf.Append(tryGetFrom() != null ? tryGetFrom().ToString() : "null");
			buf.Append(", ");
			buf.Append("where=");
			buf.Append(tryGetWhere() != null ? tryGetWhere().ToString() : "null");
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// An absent from contributes just its constant, as if its hash were 0, which
				// avoids calling GetHashCode on null.
				hash ^= from != null?from.GetHashCode() + - 606046982:- 606046982;
				hash ^= where != null?where.GetHashCode() + - 1592194665:- 1592194665;
				// Zero stays reserved as the uncomputed marker, so a zero outcome is stored as
				// TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
	}
}
