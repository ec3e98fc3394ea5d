/*
 * Immutable value pairing an SQL expression with a boolean flag named not. The expression is
 * required and checked in create and setExpr, while the flag may take either value. Setters return
 * new instances. Equality compares expr through SqlExpr.eq and the flag by value, and the hash
 * code is cached after its first computation.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;

namespace genrap.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CheckNullPredicate : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1812545560;
		private int hash;
		private readonly genrap.odl_sql.sql.types.SqlExpr expr;
		/// <summary>
		/// Part of equality, the hash code and the printed form, alongside expr.
		/// </summary>
		private readonly bool not;
		
		private CheckNullPredicate(genrap.odl_sql.sql.types.SqlExpr expr, bool not)
		{
			this.hash = 0;
			this.expr = expr;
			this.not = not;
		}
		
		public static CheckNullPredicate create(genrap.odl_sql.sql.types.SqlExpr expr, bool not)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(true);
			return new CheckNullPredicate(expr, not);
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr getExpr()
		{
			return expr;
		}
		
		public virtual bool getNot()
		{
			return not;
		}
		
		public virtual CheckNullPredicate setExpr(genrap.odl_sql.sql.types.SqlExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new CheckNullPredicate(expr, not);
		}
		
		public virtual CheckNullPredicate setNot(bool not)
		{
			SchemaException.ensure(true);
			return new CheckNullPredicate(expr, not);
		}
		
		public override bool Equals(object obj)
		{
			return obj is CheckNullPredicate && eq((CheckNullPredicate) obj);
		}
		
		/// <summary>
		/// False for null and true for the same reference. Otherwise expr and the flag must both
		/// match.
		/// </summary>
		public virtual bool eq(CheckNullPredicate obj)
		{
			if (obj == null)
			;
			else if ((object) this == (object) obj)
				return true;
			else if (!eqExpr(this, obj) || !eqNot(this, obj))
			;
			else
				return true;
			return false;
		}
		
		private static bool eqExpr(CheckNullPredicate o1, CheckNullPredicate o2)
		{
			genrap.odl_sql.sql.types.SqlExpr left = o1.getExpr();
			genrap.odl_sql.sql.types.SqlExpr right = o2.getExpr();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !left.eq(right))
			return false;
			return true;
		}
		
		/// <summary>
		/// Plain value comparison; a bool needs no null handling.
		/// </summary>
		private static bool eqNot(CheckNullPredicate o1, CheckNullPredicate o2)
		{
			bool left = o1.getNot();
			bool right = o2.getNot();
			
			return left == right;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("expr=");
			buffer.append((object) getExpr());
			buffer.append(", ");
			buffer.append("not=");
			// Uses StringBuffer's boolean overload, so the text shows true or false.
			buffer.append(getNot());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= expr.GetHashCode() + -606070971;
				// The two flag values XOR in different fixed constants, so the flag takes part in
				// the hash.
				code ^= !not?-1227383684:1227383683;
				// A zero mix is stored as TYPE_HASH, keeping zero as the not-computed marker.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
