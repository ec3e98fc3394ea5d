/*
 * Holds an immutable pair of CExpr values, left and right, which create and the setters both
 * require to be non-null. Each setter returns a new instance with one side replaced. Equality
 * pairs the sides by position: left is compared only with left and right only with right, through
 * CExpr.eq. The hash is computed once from both sides and cached.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValEqCExpr : ImmObject
	{
		private const int TYPE_HASH = 407628139;
		
		/// <summary>
		/// Cached hash, where 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly CExpr left;
		private readonly CExpr right;
		
		/// <summary>
		/// Private; create and the setters supply arguments that have already been checked.
		/// </summary>
		private ValEqCExpr(CExpr left, CExpr right)
		{
			this.left = left;
			this.right = right;
		}
		
		public static ValEqCExpr create(CExpr left, CExpr right)
		{
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			return new ValEqCExpr(left, right);
		}
		
		public virtual CExpr getLeft()
		{
			return left;
		}
		public virtual CExpr getRight()
		{
			return right;
		}
		
		public virtual ValEqCExpr setLeft(CExpr left)
		{
			SchemaException.ensure(left != null);
			return new ValEqCExpr(left, right);
		}
		public virtual ValEqCExpr setRight(CExpr right)
		{
			SchemaException.ensure(right != null);
			return new ValEqCExpr(left, right);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ValEqCExpr) && this.eq((ValEqCExpr) obj));
		}
		
		public virtual bool eq(ValEqCExpr obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// right is compared only if left matched.
			return eqLeft(this, obj) && eqRight(this, obj);
		}
		
		private static bool eqLeft(ValEqCExpr o1, ValEqCExpr o2)
		{
			CExpr v1 = o1.getLeft();
			CExpr v2 = o2.getLeft();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		private static bool eqRight(ValEqCExpr o1, ValEqCExpr o2)
		{
			CExpr v1 = o1.getRight();
			CExpr v2 = o2.getRight();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("left=");
			sb.Append(getLeft());
			sb.Append(", ");
			sb.Append("right=");
			sb.Append(getRight());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int code = TYPE_HASH;
				// Each side's hash gets its own offset before being XORed into the code.
				code ^= left.GetHashCode() + - 605881001;
				code ^= right.GetHashCode() + - 1596780852;
				// A total of 0 is replaced by TYPE_HASH, so the cache marker stays free.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy from base.MemberwiseClone carries both sides and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
