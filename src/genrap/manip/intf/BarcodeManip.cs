/*
 * Edits and reads barcodes at the current selection. editBarcode takes a BarcodeDesc, and
 * changeBarcodeIntoExpr takes an expression string in its place, with otherwise identical
 * arguments: style, report, caret, breaks, carets, ER schema, UFNames and selection.
 * isInsideBarcode and tryGetBarcodeDesc only read the report at a selection.
 */
using genrap.manip.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface BarcodeManip
	{

		genrap.manip.intf.types.ManipResult editBarcode(genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.selAndPtrs.RSSel sel);

		genrap.manip.intf.types.ManipResult changeBarcodeIntoExpr(string expr, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.selAndPtrs.RSSel sel);

		bool isInsideBarcode(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report);

		/// <summary>
		/// Parallels LogicIntf.tryGetBarcodeDesc but takes the report schema and RSSel directly
		/// instead of an ELState.
		/// </summary>
		genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

	}
}
