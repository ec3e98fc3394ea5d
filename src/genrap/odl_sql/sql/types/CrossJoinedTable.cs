namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Immutable node for a cross join of two table sources; left and right order matters for
	/// equality and hashing.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CrossJoinedTable : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = - 1933322811;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> Left field.</summary>
		private readonly TableSource left;
		/// <summary> Right field.</summary>
		private readonly TableSource right;
		
		/// <param name="left">cannot be null</param>
		/// <param name="right">cannot be null</param>
		private CrossJoinedTable(TableSource left, TableSource right)
		{
			// Zero means the hash is not yet cached.
			this.hash = 0;
			this.left = left;
			this.right = right;
		}
		
		/// <summary> Creates new type.
		/// 
		/// </summary>
		/// <param name="left">cannot be null</param>
		/// <param name="right">cannot be null</param>
		/// <returns> new type
		/// </returns>
		public static CrossJoinedTable create(TableSource left, TableSource right)
		{
			// Both sides are required; a cross join with a missing table cannot be built through
			// create or the setters.
			schema.runtime.err.SchemaException.ensure(left != null);
			schema.runtime.err.SchemaException.ensure(right != null);
			return new CrossJoinedTable(left, right);
		}
		
		/// <summary> Returns left.
		/// 
		/// </summary>
		/// <returns> left
		/// </returns>
		public virtual TableSource getLeft()
		{
			return left;
		}
		/// <summary> Returns right.
		/// 
		/// </summary>
		/// <returns> right
		/// </returns>
		public virtual TableSource getRight()
		{
			return right;
		}
		
		/// <summary> Updates left and returns updated type.
		/// 
		/// </summary>
		/// <param name="left">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual CrossJoinedTable setLeft(TableSource left)
		{
			// Returns a new join with only the left side replaced; the right side instance is
			// shared, not copied.
			schema.runtime.err.SchemaException.ensure(left != null);
			return new CrossJoinedTable(left, right);
		}
		/// <summary> Updates right and returns updated type.
		/// 
		/// </summary>
		/// <param name="right">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual CrossJoinedTable setRight(TableSource right)
		{
			schema.runtime.err.SchemaException.ensure(right != null);
			return new CrossJoinedTable(left, right);
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is CrossJoinedTable) && eq((CrossJoinedTable) obj));
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public virtual bool eq(CrossJoinedTable obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Equality is ordered, so A cross B and B cross A are different nodes even though the
			// joins give the same rows.
			return (eqLeft(this, obj) && eqRight(this, obj));
		}
		
		/// <summary> Compares o1.left and o2.left</summary>
		private static bool eqLeft(CrossJoinedTable o1, CrossJoinedTable o2)
		{
			return (o1.getLeft() == null?o2.getLeft() == null:(o2.getLeft() != null && o1.getLeft().eq(o2.getLeft())));
		}
		
		/// <summary> Compares o1.right and o2.right</summary>
		private static bool eqRight(CrossJoinedTable o1, CrossJoinedTable o2)
		{
			return (o1.getRight() == null?o2.getRight() == null:(o2.getRight() != null && o1.getRight().eq(o2.getRight())));
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			return new System.Text.StringBuilder().Append("{").Append("left=").Append(getLeft()).Append(", ").Append("right=").Append(getRight()).Append("}").ToString();
		}
		
		/// <summary> Returns hash code of this object.</summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// Distinct offsets per side make swapping left and right usually change the hash,
				// matching the ordered equality.
				hash ^= left.GetHashCode() + - 605881001;
				hash ^= right.GetHashCode() + - 1596780852;
				// Zero is reserved for "not computed", so a zero result falls back to TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
