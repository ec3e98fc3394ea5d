namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Tagged variant: a column name (tag 0) or an expression (tag 1); both carry data, so there is
	/// no shared constant.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = 1943774763;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> Variant tag.</summary>
		private readonly int variant;
		/// <summary> Variant data.</summary>
		private readonly System.Object value;
		
		/// <param name="variant">variant tag</param>
		/// <param name="value">variant data</param>
		private GroupByExpr(int variant, System.Object value)
		{
			this.hash = 0;
			// Both variants need a value, so null column names or expressions are rejected here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static GroupByExpr createColumn(System.String value)
		{
			return new GroupByExpr(0, value);
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static GroupByExpr createExpr(SqlExpr value)
		{
			return new GroupByExpr(1, value);
		}
		
		/// <summary> Returns true if this variant is column.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isColumn()
		{
			return variant == 0;
		}
		/// <summary> Returns value of this variant.
		/// 
		/// </summary>
		/// <returns> value of this variant
		/// </returns>
		public virtual System.String asColumn()
		{
			schema.runtime.err.SchemaException.ensure(isColumn());
			// Column values are stored as strings, and the cast helper turns the stored object
			// back into one.
			return VerifierFix.genCastToString(value);
		}
		/// <summary> Returns true if this variant is expr.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isExpr()
		{
			return variant == 1;
		}
		/// <summary> Returns value of this variant.
		/// 
		/// </summary>
		/// <returns> value of this variant
		/// </returns>
		public virtual SqlExpr asExpr()
		{
			// Reading an expression from a column variant fails here.
			schema.runtime.err.SchemaException.ensure(isExpr());
			return (SqlExpr) (SqlExpr) this.value;
		}
		
		/// <summary> Matches variant</summary>
		public virtual void match()
		{
			if (isColumn())
			{
			}
			else if (isExpr())
			{
			}
			else
			{
				// Only tags 0 and 1 are valid.
				throw Err.errM(this);
			}
		}
		
		/// <summary> Matches variant</summary>
		public virtual void matchUnpack()
		{
			if (isColumn())
			{
				asColumn();
			}
			else if (isExpr())
			{
				asExpr();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			if (isColumn())
			{
				return new System.Text.StringBuilder().Append("column(").Append(asColumn()).Append(")").ToString();
			}
			if (isExpr())
			{
				return new System.Text.StringBuilder().Append("expr(").Append(asExpr()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(GroupByExpr obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// A column and an expression never compare equal, even if they print the same.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is GroupByExpr) && eq((GroupByExpr) obj));
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object val = value;
					// String payloads use the J# string hash for stable values; others use their
					// own GetHashCode.
					hash ^= (val is System.String)?(com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val)): (val.GetHashCode());
				}
				else
					hash ^= TYPE_HASH;
				// Zero is reserved for "not computed", so it is mapped to TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
