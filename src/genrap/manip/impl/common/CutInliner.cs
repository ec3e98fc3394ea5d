/*
 * Inlines expressions either across a whole report schema or inside one ForExprVal. The schema
 * path walks the report's data with a DataWalker driving an InlineVisitor. The ForExprVal path
 * walks variable references with a VarRefWalker driving an InlineExprRefVisitor.
 */
namespace genrap.manip.impl.common {
using System;

using expr = genrap.odl.intf.types.expr;
using query = genrap.odl.intf.types.query;

using InlineVisitor = genrap.manip.impl.common.visitors.InlineVisitor;
using InlineExprRefVisitor = genrap.manip.impl.common.visitors.InlineExprRefVisitor;
using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using ExprDict = genrap.odl.intf.types.query.ExprDict;
using DataEnvHelpers = genrap.manip.impl.common.helpers.DataEnvHelpers;
using DataWalkerVisitor = genrap.manip.impl.common.visitors.DataWalkerVisitor;
using ForExprVal = genrap.odl.intf.types.expr.ForExprVal;
using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
using VarRefWalker = genrap.manip.impl.common.visitors.VarRefWalker;
using ExprRefVisitor = genrap.manip.impl.common.visitors.ExprRefVisitor;
using ReportSchema = genrap.reportschema.document.ReportSchema;

public class CutInliner : Object
{
	public static genrap.reportschema.document.ReportSchema inline(
			genrap.odl.intf.types.query.ExprDict allExprs,
			genrap.odl.intf.types.query.ExprDict exprToProcess,
			genrap.odl.intf.types.query.ExprDict exprsToInline,
			genrap.reportschema.document.ReportSchema rs,
			genrap.odl.intf.types.erschema.ERSchema schema
	) {

		// With nothing to process, the same schema instance comes back and no walk is done.
		if (exprToProcess.size() == 0) {
			return rs;
		}

		genrap.manip.impl.common.visitors.InlineVisitor visitor =
				new InlineVisitor(allExprs, exprToProcess, exprsToInline, schema);

		DataWalker dw = new DataWalker(schema);
		// The walk starts from an empty data environment seeded with the report's own entity and
		// value params, and the schema it returns replaces rs.
		rs = dw.walk(genrap.manip.impl.common.helpers.DataEnvHelpers.createEmpty(rs.getEntityParams(), rs.getValueParams()), rs, visitor);
		return rs;
	}

	public static genrap.odl.intf.types.expr.ForExprVal inline(genrap.odl.intf.types.expr.ForExprVal forExprVal,
			genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.ExprDict exprs,
			genrap.odl.intf.types.erschema.ERSchema schema) {
		genrap.manip.impl.common.visitors.InlineExprRefVisitor visitor = new InlineExprRefVisitor();
		genrap.manip.impl.common.visitors.VarRefWalker vrw = new VarRefWalker(exprs, visitor, schema);
		// Walks forExprVal in env, with exprs and schema given to the walker and the visitor
		// handling each reference it meets.
		return vrw.walk(forExprVal, env);
	}
}
}
