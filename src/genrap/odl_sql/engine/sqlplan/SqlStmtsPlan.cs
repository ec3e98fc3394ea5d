/*
 * Pairs a QuerySqlPlan with a SqlStmtsDict as an immutable value. create and both setters reject
 * null and build a fresh instance, so plan and stmts are never null once constructed, and
 * GetHashCode relies on this when it calls their GetHashCode without a check. Equality compares
 * both parts through their eq methods, and the hash is computed on first use and cached.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.odl_sql.engine.sqlplan
{
	
	using schema.runtime.datatypes;
	
	using schema.runtime.err;
	
	//----------------------------------------------------------------------
	// immutable class
	//----------------------------------------------------------------------
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlStmtsPlan:ImmObject
	{
		private SqlStmtsPlan(QuerySqlPlan plan, SqlStmtsDict stmts)
		{
			hash = 0;
			this.plan = plan;
			this.stmts = stmts;
		}
		public static SqlStmtsPlan create(QuerySqlPlan plan, SqlStmtsDict stmts)
		{
			SchemaException.ensure(plan != null);
			SchemaException.ensure(stmts != null);
			return new SqlStmtsPlan(plan, stmts);
		}
		public virtual QuerySqlPlan getPlan()
		{
			return plan;
		}
		public virtual SqlStmtsDict getStmts()
		{
			return stmts;
		}
		public virtual SqlStmtsPlan setPlan(QuerySqlPlan plan)
		{
			SchemaException.ensure(plan != null);
			// Only the plan changes; the existing stmts reference is carried over, and this
			// instance is left as it was.
			return new SqlStmtsPlan(plan, this.stmts);
		}
		public virtual SqlStmtsPlan setStmts(SqlStmtsDict stmts)
		{
			SchemaException.ensure(stmts != null);
			return new SqlStmtsPlan(this.plan, stmts);
		}
		public override bool Equals(Object obj)
		{
			return (obj is SqlStmtsPlan) && eq((SqlStmtsPlan) obj);
		}
		public virtual bool eq(SqlStmtsPlan obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The plan is compared before the statements, and && skips the dictionary walk when
			// the plans differ.
			return eqPlan(this, obj) && eqStmts(this, obj);
		}
		private static bool eqPlan(SqlStmtsPlan o1, SqlStmtsPlan o2)
		{
			return o1.getPlan() == null?o2.getPlan() == null:o2.getPlan() == null?false:o1.getPlan().eq(o2.getPlan());
		}
		private static bool eqStmts(SqlStmtsPlan o1, SqlStmtsPlan o2)
		{
			return o1.getStmts() == null?o2.getStmts() == null:o2.getStmts() == null?false:o1.getStmts().eq(o2.getStmts());
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("plan=");
			sb.append(getPlan());
			sb.append(", ");
			sb.append("stmts=");
			sb.append(getStmts());
			sb.append("}");
			return sb.toString();
		}
		
		private const int TYPE_HASH = - 1120698010;
		
		private int hash;
		
		private readonly QuerySqlPlan plan;
		
		private readonly SqlStmtsDict stmts;
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH seeds the value, and each field's hash, shifted by its own fixed
				// constant, is XORed in.
				int h = TYPE_HASH;
				h ^= plan.GetHashCode() + - 605755271;
				h ^= stmts.GetHashCode() + - 1595523493;
				// A result of 0 would read as not yet computed on the next call, so TYPE_HASH is
				// cached in its place.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
		, JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
