/*
 * Pairs a non-null CExpr with a non-null CExprValueKind (group or aggr) as an immutable value.
 * Instances come only from create, setExpr and setKind, and each of these checks its argument
 * before calling the private constructor, so neither field is ever null. The setters return a new
 * instance and leave the receiver unchanged. Equality compares both parts through their own eq
 * methods, and the hash is computed once and then cached.
 */
using System;
using System.Text;
namespace genrap.odl_sql.engine.planner.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - expresie si tipul ei</summary>
	public class CExprValue : ImmObject
	{
		private const int TYPE_HASH = -2090626183;
		/// <summary>
		/// GetHashCode fills this in lazily. Zero means not yet computed, so a computed result of
		/// zero is stored as TYPE_HASH instead.
		/// </summary>
		private int hash = 0; // 0 = not computed
		private readonly CExpr expr;
		private readonly CExprValueKind kind;
		
		
		/// <summary> constructor</summary>
		private CExprValue(CExpr expr, CExprValueKind kind)
		{
			this.expr = expr;
			this.kind = kind;
		}
		
	
		/// <summary> create a new instance</summary>
		public static CExprValue create(CExpr expr, CExprValueKind kind)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(kind != null);
			return new CExprValue(expr, kind);
		}
		

		/// <summary> expresie</summary>
		public virtual CExpr getExpr()
		{
			return expr;
		}
		

		/// <summary> tip expresie</summary>
		public virtual CExprValueKind getKind()
		{
			return kind;
		}
		

		/// <summary> expresie</summary>
		public virtual CExprValue setExpr(CExpr expr)
		{
			SchemaException.ensure(expr != null);
			// Keeps the current kind. The receiver cannot change because both fields are readonly.
			return new CExprValue(expr, kind);
		}
		

		/// <summary> tip expresie</summary>
		public virtual CExprValue setKind(CExprValueKind kind)
		{
			SchemaException.ensure(kind != null);
			return new CExprValue(expr, kind);
		}
		

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CExprValue && eq((CExprValue) obj))?true:false;
		}

		
		public virtual bool eq(CExprValue obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object) obj)
				return true;
			// Two instances are equal when their expressions match by CExpr.eq and their kinds
			// have the same variant.
			return eqExpr(this, obj) && eqKind(this, obj)?true:false;
		}
		
		private static bool eqExpr(CExprValue o1, CExprValue o2)
		{
			CExpr v1 = o1.getExpr();
			CExpr v2 = o2.getExpr();
			return (v1 == null?v2 == null:(v2 != null && v1.eq(v2)))?true:false;
		}
		
		private static bool eqKind(CExprValue o1, CExprValue o2)
		{
			CExprValueKind v1 = o1.getKind();
			CExprValueKind v2 = o2.getKind();
			return (v1 == null?v2 == null:(v2 != null && v1.eq(v2)))?true:false;
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("expr=");
			sb.Append(getExpr());
			sb.Append(", ");
			sb.Append("kind=");
			sb.Append(getKind());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field hash gets its own added constant before it is XORed in, so equal
				// hashes for expr and kind do not cancel each other out.
				h ^= expr.GetHashCode() + -606070971;
				h ^= kind.GetHashCode() + -605906716;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
