/*
 * Immutable value pairing an SQL expression with a data type name given as a string. Both fields
 * are required, checked in create and in each setter. Each setter returns a new CastExpr instead
 * of changing this one. Equality compares the expression through SqlExpr.eq and the type name as a
 * string, and the hash code mixes both and is cached after its first computation.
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
	public class CastExpr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 99374580;
		private int hash;
		private readonly genrap.odl_sql.sql.types.SqlExpr expr;
		/// <summary>
		/// Type name kept as a plain string, compared and hashed through StringImpl rather than as
		/// an expression.
		/// </summary>
		private readonly string dataType;
		
		private CastExpr(genrap.odl_sql.sql.types.SqlExpr expr, string dataType)
		{
			this.hash = 0;
			this.expr = expr;
			this.dataType = dataType;
		}
		
		public static CastExpr create(genrap.odl_sql.sql.types.SqlExpr expr, string dataType)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(dataType != null);
			return new CastExpr(expr, dataType);
		}
		
		public virtual genrap.odl_sql.sql.types.SqlExpr getExpr()
		{
			return expr;
		}
		
		public virtual string getDataType()
		{
			return dataType;
		}
		
		public virtual CastExpr setExpr(genrap.odl_sql.sql.types.SqlExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new CastExpr(expr, dataType);
		}
		
		public virtual CastExpr setDataType(string dataType)
		{
			SchemaException.ensure(dataType != null);
			return new CastExpr(expr, dataType);
		}
		
		public override bool Equals(object obj)
		{
			return obj is CastExpr && eq((CastExpr) obj);
		}
		
		/// <summary>
		/// False for null and true for the same reference. Otherwise expr and dataType must both
		/// match, and dataType is compared only if expr matches.
		/// </summary>
		public virtual bool eq(CastExpr obj)
		{
			if (obj == null)
			;
			else if ((object) this == (object) obj)
				return true;
			else if (!eqExpr(this, obj) || !eqDataType(this, obj))
			;
			else
				return true;
			return false;
		}
		
		private static bool eqExpr(CastExpr o1, CastExpr o2)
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
		
		private static bool eqDataType(CastExpr o1, CastExpr o2)
		{
			string left = o1.getDataType();
			string right = o2.getDataType();
			
			if (left == null)
			{
				if (right != null)
				return false;
			}
			else if (right == null || !StringImpl.equals(left, right))
			return false;
			return true;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("expr=");
			buffer.append((object) getExpr());
			buffer.append(", ");
			buffer.append("dataType=");
			buffer.append(getDataType());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= expr.GetHashCode() + -606070971;
				// dataType is non-null by the checks in create and the setters. Its StringImpl
				// hash is offset by a constant before the XOR.
				code ^= StringImpl.hashCode(dataType) + 289686356;
				// Zero marks an empty cache, so a zero result is stored as TYPE_HASH instead.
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
