/*
 * Immutable bundle of a ValueExpr, an entity name and an ExtendedEnv, with all three required to
 * be non-null by create and by each setter. Each setter returns a new instance that copies the two
 * fields it does not replace, so the non-null checks made at construction hold for every instance.
 * eq compares expression, entity name and environment in that order and stops at the first
 * difference. GetHashCode combines all three hashes with distinct offsets and caches the result in
 * hash.
 */
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	public class ExprData : ImmObject
	{
		private const int TYPE_HASH = -1860010145;

		/// <summary>
		/// Filled lazily by GetHashCode, and zero means not computed yet; caching works because
		/// every field is readonly.
		/// </summary>
		private int hash;

		private readonly ValueExpr expr;

		private readonly string entityName;

		private readonly ExtendedEnv env;

		private ExprData(ValueExpr expr, string entityName, ExtendedEnv env)
		{
			hash = 0;
			this.expr = expr;
			this.entityName = entityName;
			this.env = env;
		}

		public static ExprData create(ValueExpr expr, string entityName, ExtendedEnv env)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(entityName != null);
			SchemaException.ensure(env != null);
			return new ExprData(expr, entityName, env);
		}

		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}

		public virtual string getEntityName()
		{
			return this.entityName;
		}

		public virtual ExtendedEnv getEnv()
		{
			return this.env;
		}

		public virtual ExprData setExpr(ValueExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new ExprData(expr, this.entityName, this.env);
		}

		public virtual ExprData setEntityName(string entityName)
		{
			SchemaException.ensure(entityName != null);
			return new ExprData(this.expr, entityName, this.env);
		}

		public virtual ExprData setEnv(ExtendedEnv env)
		{
			SchemaException.ensure(env != null);
			return new ExprData(this.expr, this.entityName, env);
		}

		public override bool Equals(object obj)
		{
			if (obj is ExprData && eq((ExprData)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(ExprData obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Short-circuits, so a mismatch in expr skips the name and environment comparisons.
			if (!eqExpr(this, obj) || !eqEntityName(this, obj) || !eqEnv(this, obj))
			{
				return false;
			}
			return true;
		}

		private static bool eqExpr(ExprData o1, ExprData o2)
		{
			ValueExpr valueExpr = o1.getExpr();
			ValueExpr valueExpr2 = o2.getExpr();
			bool result;
			if (valueExpr == null)
			{
				result = ((valueExpr2 == null) ? true : false);
			}
			else if (valueExpr2 != null && valueExpr.eq(valueExpr2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// StringImpl.equals compares names by content, and a null name equals only another null.
		/// </summary>
		private static bool eqEntityName(ExprData o1, ExprData o2)
		{
			string text = o1.getEntityName();
			string text2 = o2.getEntityName();
			bool result;
			if (text == null)
			{
				result = ((text2 == null) ? true : false);
			}
			else if (text2 != null && StringImpl.equals(text, (object)text2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool eqEnv(ExprData o1, ExprData o2)
		{
			ExtendedEnv extendedEnv = o1.getEnv();
			ExtendedEnv extendedEnv2 = o2.getEnv();
			bool result;
			if (extendedEnv == null)
			{
				result = ((extendedEnv2 == null) ? true : false);
			}
			else if (extendedEnv2 != null && extendedEnv.eq(extendedEnv2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Output has the form {expr=..., entityName=..., env=...}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("expr=");
			stringBuffer.append((object)getExpr());
			stringBuffer.append(", ");
			stringBuffer.append("entityName=");
			stringBuffer.append(getEntityName());
			stringBuffer.append(", ");
			stringBuffer.append("env=");
			stringBuffer.append((object)getEnv());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= expr.GetHashCode() + -606070971;
				// The name is hashed with StringImpl.hashCode to match the StringImpl.equals used
				// in eq, so equal names give equal hashes.
				num ^= StringImpl.hashCode(entityName) + 717310558;
				num ^= env.GetHashCode() + 1227375005;
				// Zero falls back to TYPE_HASH, keeping zero as the marker that no hash is cached.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
