namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Immutable GROUP BY node: a required list of expressions plus an optional HAVING predicate.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByClause : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = - 412007387;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> Group by list field.</summary>
		private readonly SqlExprs groupByList;
		/// <summary> Having field.</summary>
		private readonly Predicate having;
		
		/// <param name="groupByList">cannot be null</param>
		/// <param name="having">may be null</param>
		private GroupByClause(SqlExprs groupByList, Predicate having)
		{
			// Zero means the hash is not yet cached.
			this.hash = 0;
			this.groupByList = groupByList;
			this.having = having;
		}
		
		/// <summary> Creates new type.
		/// 
		/// </summary>
		/// <param name="groupByList">cannot be null</param>
		/// <param name="havingOrNull">may be null</param>
		/// <returns> new type
		/// </returns>
		public static GroupByClause create(SqlExprs groupByList, Predicate havingOrNull)
		{
			// Only the list is checked; a null HAVING means the clause has no HAVING part.
			schema.runtime.err.SchemaException.ensure(groupByList != null);
			return new GroupByClause(groupByList, havingOrNull);
		}
		
		/// <summary> Returns groupByList.
		/// 
		/// </summary>
		/// <returns> groupByList
		/// </returns>
		public virtual SqlExprs getGroupByList()
		{
			return groupByList;
		}
		/// <summary> Returns having.
		/// 
		/// </summary>
		/// <returns> having or null
		/// </returns>
		public virtual Predicate tryGetHaving()
		{
			return having;
		}
		
		/// <summary> Updates groupByList and returns updated type.
		/// 
		/// </summary>
		/// <param name="groupByList">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual GroupByClause setGroupByList(SqlExprs groupByList)
		{
			schema.runtime.err.SchemaException.ensure(groupByList != null);
			return new GroupByClause(groupByList, having);
		}
		/// <summary> Updates having and returns updated type.
		/// 
		/// </summary>
		/// <param name="havingOrNull">may be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual GroupByClause setHaving(Predicate havingOrNull)
		{
			// No check here, so passing null removes the HAVING part.
			return new GroupByClause(groupByList, havingOrNull);
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is GroupByClause) && eq((GroupByClause) obj));
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public virtual bool eq(GroupByClause obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return (eqGroupByList(this, obj) && eqHaving(this, obj));
		}
		
		/// <summary> Compares o1.groupByList and o2.groupByList</summary>
		private static bool eqGroupByList(GroupByClause o1, GroupByClause o2)
		{
			return (o1.getGroupByList() == null?o2.getGroupByList() == null:(o2.getGroupByList() != null && o1.getGroupByList().eq(o2.getGroupByList())));
		}
		
		/// <summary> Compares o1.having and o2.having</summary>
		private static bool eqHaving(GroupByClause o1, GroupByClause o2)
		{
			// Two clauses without HAVING are equal on this part; one with and one without are not.
			return (o1.tryGetHaving() == null?o2.tryGetHaving() == null:(o2.tryGetHaving() != null && o1.tryGetHaving().eq(o2.tryGetHaving())));
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			// A missing HAVING is printed as the text null.
			return new System.Text.StringBuilder().Append("{").Append("groupByList=").Append(getGroupByList()).Append(", ").Append("having=").Append((System.Object) tryGetHaving() ?? "null").Append("}").ToString();
		}
		
		/// <summary> Returns hash code of this object.</summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= groupByList.GetHashCode() + - 227541596;
				// A null HAVING contributes only the constant, so it still hashes differently from
				// most present predicates.
				hash ^= (having != null?having.GetHashCode() + 1746169205:1746169205);
				// Zero is reserved for "not computed", so a zero result becomes TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
