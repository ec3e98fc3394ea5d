/*
 * Implements TrustedEnvUtilsIntf by passing each call unchanged to a TrustedEnvUtils built from
 * the ER schema given to the constructor.
 */
using genrap.odl.impl.common;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.odl.impl
{
	public class TrustedEnvUtilsImpl : TrustedEnvUtilsIntf {

		public virtual QueryEnv             extendEnv                 (QueryEnv env, ForExpr iter, EnvIdent ident)                       { return eu.extendEnv                (env, iter, ident); }
		public virtual EntityRefOption      resolveAttrEntity         (AttrValueExpr expr, QueryEnv env)                                 { return eu.resolveAttrEntity        (expr, env);        }
		public virtual FieldAttrType        resolveAttrType           (AttrValueExpr expr, QueryEnv env)                                 { return eu.resolveAttrType          (expr, env);        }

		public TrustedEnvUtilsImpl(ERSchema er) {
			eu = new TrustedEnvUtils(er);
		}

		/// <summary>
		/// Built once in the constructor from the schema, and used by all three forwarding methods.
		/// </summary>
		private readonly TrustedEnvUtils eu;
	}
}
