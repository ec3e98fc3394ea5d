/*
 * Pairs a boolean check with each advanced edit. canInsertDeleteGridExpr shares the report, caret
 * and AdvExprKind with insertDeleteGridExpr, and canExpandAggregation shares the report and caret
 * with expand. Both edits also take line breaks, dual carets and a NewElemStyle and return a
 * ManipResult. expand additionally needs the ER schema and the user-function schema.
 */
using genrap.manip.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface AdvActionManip
	{

		bool canInsertDeleteGridExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind);

		bool canExpandAggregation(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret);

		genrap.manip.intf.types.ManipResult insertDeleteGridExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind);

		genrap.manip.intf.types.ManipResult expand(genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema report, genrap.ufn.intf.types.UFSchema ufs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.NewElemStyle style);

	}
}
