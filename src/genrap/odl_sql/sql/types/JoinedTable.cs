/*
 * Describes a join between two table sources: the left and right sides, the predicate that
 * connects them, and a JoinKind. create and each setter require all four parts. Every setter
 * returns a new JoinedTable that carries over the other three parts and leaves this one as it was.
 * Equality compares the parts in a fixed order through their own eq methods. GetHashCode folds the
 * four part hashes into TYPE_HASH once and caches the outcome.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JoinedTable : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JoinedTable) this);
			result = base.MemberwiseClone();
			return result;
		}
		private const int TYPE_HASH = - 150089243;
		/// <summary>
		/// Hash cache; 0 marks a value not yet computed, and the constructor resets it for each new
		/// instance.
		/// </summary>
		private int hash;
		private readonly TableSource left;
		private readonly TableSource right;
		private readonly Predicate searchCondition;
		private readonly JoinKind joinKind;
		
		private JoinedTable(TableSource left, TableSource right, Predicate searchCondition, JoinKind joinKind)
		{
			this.hash = 0;
			this.left = left;
			this.right = right;
			this.searchCondition = searchCondition;
			this.joinKind = joinKind;
		}
		/// <summary>
		/// Rejects null for every part through SchemaException.ensure, so later code such as
		/// GetHashCode can call into each part without checks.
		/// </summary>
		public static JoinedTable create(TableSource left, TableSource right, Predicate searchCondition, JoinKind joinKind)
		{
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(searchCondition != null);
			SchemaException.ensure(joinKind != null);
			return new JoinedTable(left, right, searchCondition, joinKind);
		}
		public virtual TableSource getLeft()
		{
			return left;
		}
		public virtual TableSource getRight()
		{
			return right;
		}
		public virtual Predicate getSearchCondition()
		{
			return searchCondition;
		}
		public virtual JoinKind getJoinKind()
		{
			return joinKind;
		}
		/// <summary>
		/// Builds a new join, so the left side changes on the copy only, and the copy's cached hash
		/// starts at 0.
		/// </summary>
		public virtual JoinedTable setLeft(TableSource left)
		{
			SchemaException.ensure(left != null);
			return new JoinedTable(left, right, searchCondition, joinKind);
		}
		public virtual JoinedTable setRight(TableSource right)
		{
			SchemaException.ensure(right != null);
			return new JoinedTable(left, right, searchCondition, joinKind);
		}
		public virtual JoinedTable setSearchCondition(Predicate searchCondition)
		{
			SchemaException.ensure(searchCondition != null);
			return new JoinedTable(left, right, searchCondition, joinKind);
		}
		public virtual JoinedTable setJoinKind(JoinKind joinKind)
		{
			SchemaException.ensure(joinKind != null);
			return new JoinedTable(left, right, searchCondition, joinKind);
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JoinedTable && eq((JoinedTable) obj);
		}
		public virtual bool eq(JoinedTable obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// Reference identity short-circuits to true. Otherwise left, right, search condition
			// and join kind are compared in that order, and evaluation stops at the first
			// difference.
			return eqLeft(this, obj) && eqRight(this, obj) && eqSearchCondition(this, obj) && eqJoinKind(this, obj);
		}
		/// <summary>
		/// Treats two nulls as equal, though create and the setters do not let a null through.
		/// </summary>
		private static bool eqLeft(JoinedTable o1, JoinedTable o2)
		{
			TableSource v1 = o1.getLeft();
			TableSource v2 = o2.getLeft();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqRight(JoinedTable o1, JoinedTable o2)
		{
			TableSource v1 = o1.getRight();
			TableSource v2 = o2.getRight();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqSearchCondition(JoinedTable o1, JoinedTable o2)
		{
			Predicate v1 = o1.getSearchCondition();
			Predicate v2 = o2.getSearchCondition();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		private static bool eqJoinKind(JoinedTable o1, JoinedTable o2)
		{
			JoinKind v1 = o1.getJoinKind();
			JoinKind v2 = o2.getJoinKind();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		/// <summary>
		/// Each part is rendered by its own ToString, so the join kind appears as innerJoin or
		/// leftOuter inside the braces.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("left=");
			buf.Append(getLeft());
			buf.Append(", ");
			buf.Append("right=");
			buf.Append(getRight());
			buf.Append(", ");
			buf.Append("searchCondition=");
			buf.Append(getSearchCondition());
			buf.Append(", ");
			buf.Append("joinKind=");
			buf.Append(getJoinKind());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// Each part's hash plus its own constant is XORed in; the join kind's contribution
				// comes from JoinKind.GetHashCode, which depends only on its variant.
				hash ^= left.GetHashCode() + - 605881001;
				hash ^= right.GetHashCode() + - 1596780852;
				hash ^= searchCondition.GetHashCode() + 1142699267;
				hash ^= joinKind.GetHashCode() + 1393564974;
				// Zero is kept as the uncomputed marker, so a zero outcome is stored as TYPE_HASH
				// and the cache still takes effect.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
	}
}
