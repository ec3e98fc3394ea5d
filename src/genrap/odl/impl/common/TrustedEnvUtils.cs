/*
 * Provides environment-extension and attribute-resolution operations that must succeed. Each one
 * calls the matching try method of an internal EnvUtils built from the same schema. It then checks
 * with ODLErr.ensure that the result is non-null before returning it.
 */
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

using genrap.odl.intf.types.expr;


namespace genrap.odl.impl.common
{
	public class TrustedEnvUtils : TrustedEnvUtilsIntf
	{
		private readonly ERSchema er;
		private readonly EnvUtils eu;
		
		public TrustedEnvUtils(ERSchema er)
		{
			this.er = er;
			eu = new EnvUtils(er);
		}
		
		/// <summary>
		/// Shared by the three env-extending methods; the env is returned unchanged after
		/// ODLErr.ensure checks that it is non-null.
		/// </summary>
		private QueryEnv notNull(QueryEnv env)
		{
			ODLErr.ensure(env != null);
			QueryEnv DynamicLocalReturn1;
			DynamicLocalReturn1 = env;
			return DynamicLocalReturn1;
		}
		
		public virtual QueryEnv extendEnv(QueryEnv env, ForExpr iter, EnvIdent ident)
		{
			QueryEnv DynamicLocalReturn2;
			DynamicLocalReturn2 = notNull(eu.tryExtendEnv(env, iter, ident));
			return DynamicLocalReturn2;
		}
		
		public virtual QueryEnv extendEnv(QueryEnv env, ForEntity axis, EnvIdent ident)
		{
			QueryEnv DynamicLocalReturn3;
			DynamicLocalReturn3 = notNull(eu.tryExtendEnv(env, axis, ident));
			return DynamicLocalReturn3;
		}
		
		public virtual QueryEnv extendFilterEnv(QueryEnv env, DomainExpr expr, EnvIdent ident)
		{
			QueryEnv DynamicLocalReturn4;
			DynamicLocalReturn4 = notNull(eu.tryExtendFilterEnv(env, expr, ident));
			return DynamicLocalReturn4;
		}
		
		/// <summary>
		/// Does the same null check as notNull, but inline, because the result type is
		/// EntityRefOption rather than QueryEnv; resolveAttrType below follows the same pattern.
		/// </summary>
		public virtual EntityRefOption resolveAttrEntity(AttrValueExpr expr, QueryEnv env)
		{
			EntityRefOption a = eu.tryResolveAttrEntity(expr, env);
			ODLErr.ensure(a != null);
			EntityRefOption DynamicLocalReturn5;
			DynamicLocalReturn5 = a;
			return DynamicLocalReturn5;
		}
		
		public virtual FieldAttrType resolveAttrType(AttrValueExpr expr, QueryEnv env)
		{
			FieldAttrType a = eu.tryResolveAttrType(expr, env);
			ODLErr.ensure(a != null);
			FieldAttrType DynamicLocalReturn6;
			DynamicLocalReturn6 = a;
			return DynamicLocalReturn6;
		}
	}
}
