using System;
using genrap.odl.intf.types.expr;

namespace genrap.odl_sql.engine.planner.types
{
	
	/// <summary> Immutable object NormalCAggrExpr.
	/// NormalCAggrExpr(AggrFunction aggrOp, CExpr expr).
	/// </summary>
	public class NormalCAggrExpr:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1938204002;
		// type hashcode
		private int hash;
		/// <summary>
		/// Both fields are non-null; create, setAggrOp and setExpr all check them.
		/// </summary>
		private readonly AggrFunction aggrOp;
		private readonly CExpr expr;
		
		private NormalCAggrExpr(AggrFunction aggrOp, CExpr expr)
		{
			this.hash = 0;
			this.aggrOp = aggrOp;
			this.expr = expr;
		}
		
		/// <summary> Factory  method for immutable object NormalCAggrExpr.
		/// </summary>
		/// <param name="expr">may not be null
		/// </param>
		public static NormalCAggrExpr create(AggrFunction aggrOp, CExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(aggrOp != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new NormalCAggrExpr(aggrOp, expr);
		}
		
		/// <summary> AggrFunction select.
		/// </summary>
		/// <returns> AggrFunction select
		/// </returns>
		public virtual AggrFunction getAggrOp()
		{
			return aggrOp;
		}
		
		/// <summary> CExpr select.
		/// </summary>
		/// <returns> CExpr select
		/// </returns>
		public virtual CExpr getExpr()
		{
			return expr;
		}
		
		/// <summary> AggrFunction update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual NormalCAggrExpr setAggrOp(AggrFunction aggrOp)
		{
			schema.runtime.err.SchemaException.ensure(aggrOp != null);
			return new NormalCAggrExpr(aggrOp, expr);
		}
		
		/// <summary> CExpr update.
		/// </summary>
		/// <param name="expr">may not be null
		/// </param>
		/// <returns> new immutable object value
		/// </returns>
		public virtual NormalCAggrExpr setExpr(CExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new NormalCAggrExpr(aggrOp, expr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is NormalCAggrExpr) && eq((NormalCAggrExpr) obj);
		}
		
		/// <summary> Returns information about NormalCAggrExpr object.
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(NormalCAggrExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqAggrOp(this, obj) && eqExpr(this, obj);
		}
		
		private static bool eqAggrOp(NormalCAggrExpr o1, NormalCAggrExpr o2)
		{
			AggrFunction v1 = o1.getAggrOp();
			AggrFunction v2 = o2.getAggrOp();
			// Compares with the operand type's eq, so equality depends on how AggrFunction and
			// CExpr define it.
			return v1 == null?v2 == null:v1.eq(v2);
		}
		
		private static bool eqExpr(NormalCAggrExpr o1, NormalCAggrExpr o2)
		{
			CExpr v1 = o1.getExpr();
			CExpr v2 = o2.getExpr();
			return v1 == null?v2 == null:v1.eq(v2);
		}
		
		/// <summary> Return textual representation of this immutable object.
		/// </summary>
		/// <returns> immutable object representation
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("aggrOp="); buf.Append(getAggrOp()); buf.Append(", ");
			buf.Append("expr="); buf.Append(getExpr());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary> Returns hash code for this object. 
		/// </summary>
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Both parts feed the hash, so the same expression under a different aggregate
				// function usually hashes differently.
				h ^= (aggrOp.GetHashCode() + 1550867106);
				h ^= (expr.GetHashCode() + - 606070971);
				// Zero is kept for "not computed", so TYPE_HASH replaces it.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
