namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Immutable node pairing an expression with a keyword string; both are required.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprWithKeyword : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = 1066075374;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> Expr field.</summary>
		private readonly SqlExpr expr;
		/// <summary> keyword field.</summary>
		private readonly System.String keyword;
		
		/// <param name="expr">cannot be null</param>
		/// <param name="keyword">cannot be null</param>
		private ExprWithKeyword(SqlExpr expr, System.String keyword)
		{
			// Zero means the hash is not yet cached.
			this.hash = 0;
			this.expr = expr;
			this.keyword = keyword;
		}
		
		/// <summary> Creates new type.
		/// 
		/// </summary>
		/// <param name="expr">cannot be null</param>
		/// <param name="keyword">cannot be null</param>
		/// <returns> new type
		/// </returns>
		public static ExprWithKeyword create(SqlExpr expr, System.String keyword)
		{
			// Non-null checks here are what let GetHashCode use expr and keyword without null
			// tests.
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(keyword != null);
			return new ExprWithKeyword(expr, keyword);
		}
		
		/// <summary> Returns expr.
		/// 
		/// </summary>
		/// <returns> expr
		/// </returns>
		public virtual SqlExpr getExpr()
		{
			return expr;
		}
		/// <summary> Returns keyword.
		/// 
		/// </summary>
		/// <returns> keyword
		/// </returns>
		public virtual System.String getKeyword()
		{
			return keyword;
		}
		
		/// <summary> Updates expr and returns updated type.
		/// 
		/// </summary>
		/// <param name="expr">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual ExprWithKeyword setExpr(SqlExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ExprWithKeyword(expr, keyword);
		}
		/// <summary> Updates keyword and returns updated type.
		/// 
		/// </summary>
		/// <param name="keyword">cannot be null</param>
		/// <returns> updated object
		/// </returns>
		public virtual ExprWithKeyword setKeyword(System.String keyword)
		{
			// Returns a new node with the same expression and the new keyword; the old node is not
			// changed.
			schema.runtime.err.SchemaException.ensure(keyword != null);
			return new ExprWithKeyword(expr, keyword);
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ExprWithKeyword) && eq((ExprWithKeyword) obj));
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public virtual bool eq(ExprWithKeyword obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Keywords compare by exact string value, so case differences make nodes unequal.
			return (eqExpr(this, obj) && eqKeyword(this, obj));
		}
		
		/// <summary> Compares o1.expr and o2.expr</summary>
		private static bool eqExpr(ExprWithKeyword o1, ExprWithKeyword o2)
		{
			return (o1.getExpr() == null?o2.getExpr() == null:(o2.getExpr() != null && o1.getExpr().eq(o2.getExpr())));
		}
		
		/// <summary> Compares o1.keyword and o2.keyword</summary>
		private static bool eqKeyword(ExprWithKeyword o1, ExprWithKeyword o2)
		{
			return (o1.getKeyword() == null?o2.getKeyword() == null:(o2.getKeyword() != null && o1.getKeyword().Equals(o2.getKeyword())));
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			return new System.Text.StringBuilder().Append("{").Append("expr=").Append(getExpr()).Append(", ").Append("keyword=").Append(getKeyword()).Append("}").ToString();
		}
		
		/// <summary> Returns hash code of this object.</summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// Uses the same expr offset as ConvertExpr; the differing TYPE_HASH keeps the two
				// types apart for equal expressions.
				hash ^= expr.GetHashCode() + - 606070971;
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(keyword) + 1076887193;
				// Zero is reserved for "not computed", so a zero result becomes TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
