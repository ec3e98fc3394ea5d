/*
 * Works with a QueryEnv: extendEnv builds a new environment from an existing one, a ForExpr and an
 * EnvIdent. The resolve methods use such an environment to find an attribute expression's entity
 * and its field type.
 */
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using EntityRefOption = genrap.odl.intf.types.query.EntityRefOption;
	using ForExpr = genrap.odl.intf.types.expr.ForExpr;
	using AttrValueExpr = genrap.odl.intf.types.expr.AttrValueExpr;
	using FieldAttrType = genrap.odl.intf.types.erschema.FieldAttrType;
	using EnvIdent = genrap.odl.intf.types.query.EnvIdent;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	
	[JavaInterface]
	public interface TrustedEnvUtilsIntf
	{
		QueryEnv extendEnv(QueryEnv env, ForExpr iter, EnvIdent ident);

		EntityRefOption resolveAttrEntity(AttrValueExpr expr, QueryEnv env);

		FieldAttrType resolveAttrType(AttrValueExpr expr, QueryEnv env);
	}
}
