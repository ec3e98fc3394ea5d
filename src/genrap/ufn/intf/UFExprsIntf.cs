/*
 * Looks up, sets, removes and formats UF expressions keyed by entity and attribute, and checks one
 * expression against the others with checkDAG. It also merges expressions into an ERSchema or a
 * UFSchema and extracts the entity attribute references an expression uses. The editing methods
 * return the same schema type they receive, so one call's result can feed the next.
 */
namespace genrap.ufn.intf
{
	using com.ms.vjsharp.cor;
	using EntityAttrRefs = genrap.odl.intf.types.erschema.EntityAttrRefs;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	using EntityAttrRef = genrap.odl.intf.types.erschema.EntityAttrRef;
	using AttrRef = genrap.odl.intf.types.expr.AttrRef;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using UFExpr = genrap.ufn.intf.types.UFExpr;
	using ExprFormat = genrap.ufn.intf.types.ExprFormat;
	using UFExprs = genrap.ufn.intf.types.UFExprs;
	using UFPotExprs = genrap.ufn.intf.types.UFPotExprs;
	using UFSchema = genrap.ufn.intf.types.UFSchema;
	
	[JavaInterface]
	public interface UFExprsIntf
	{
		UFExpr tryGetUFExpr(UFExprs exprs, EntityRef ent, AttrRef attr);

		UFSchema removeUFExpr(UFSchema ufs, EntityAttrRef attr);

		UFSchema setUFExpr(UFSchema ufs, UFExpr ufe);

		UFSchema setUFExprFormat(UFSchema ufs, EntityAttrRef attr, ExprFormat format);

		bool checkDAG(UFExprs exprs, UFExpr ufe, ERSchema er);

		ERSchema addUFExprs(ERSchema er, UFExprs exprs);

		UFSchema addUFExprs(UFSchema ufs, UFPotExprs exprs);

		EntityAttrRefs extractEntityAttrRefs(ERSchema er, UFExpr expr);
	}
}
