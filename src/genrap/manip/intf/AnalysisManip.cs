/*
 * Data-analysis edits on a report, each returning a ManipResult: gap detection as a filter or a
 * select, duplicate detection, Benford analysis, and stratification by value or by date. All six
 * take the report schema, line breaks, an RSDualCaretArray and an ER schema. Each also receives
 * either a Manipulator (gap, duplicate, Benford) or a GroupByManip (both stratifications).
 */
using genrap.manip.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface AnalysisManip
	{

		genrap.manip.intf.types.ManipResult detectGapFilter(genrap.manip.intf.types.GapDetectionDescExt desc, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.RSDualCaretArray carets, Manipulator manip, genrap.manip.intf.types.NewElemStyle style);

		/// <summary>
		/// Compared with detectGapFilter, this adds an RSStyleModifier, a title string and UFNames,
		/// and takes otherwise the same arguments.
		/// </summary>
		genrap.manip.intf.types.ManipResult detectGapSelect(genrap.manip.intf.types.GapDetectionDescExt desc, genrap.reportschema.document.RSStyleModifier mod, string title, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs breaks, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.manip.intf.types.RSDualCaretArray carets, Manipulator manip, genrap.manip.intf.types.NewElemStyle style);

		/// <summary>
		/// Receives the starting caret as beg, and the GroupByExpr passed as detectExpr.
		/// </summary>
		genrap.manip.intf.types.ManipResult detectDuplicate(genrap.reportschema.selAndPtrs.RSCaret beg, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.expr.GroupByExpr detectExpr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.NewElemStyle style, Manipulator manip);

		/// <summary>
		/// The only analysis here that takes no NewElemStyle; its options come as BenfordOptions.
		/// </summary>
		genrap.manip.intf.types.ManipResult benfordAnalysis(genrap.manip.intf.types.BenfordOptions benfordOptions, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, Manipulator manip);

		/// <summary>
		/// stratification and stratificationDate share a GroupByManip, a GroupCmdItem and the
		/// current RSSel. They differ in taking Stratification or StratificationDate options, and
		/// only this value variant takes a caret.
		/// </summary>
		genrap.manip.intf.types.ManipResult stratification(GroupByManip groupManip, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.Stratification strat, genrap.reportschema.RSLinePtrs breaks, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.RSDualCaretArray array, genrap.reportschema.selAndPtrs.RSSel sel);

		genrap.manip.intf.types.ManipResult stratificationDate(GroupByManip groupManip, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.StratificationDate strat, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray array, genrap.reportschema.selAndPtrs.RSSel sel);

	}
}
