/*
 * Declares pageable printing. createPageablePrinting builds a PageablePrintDoc, and getNextPage,
 * isPageablePrintingFinished and extractPrintState then operate on that doc, so it has to be
 * created first. getPrintDim accepts either the doc or a report schema.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface PrintIntf
	{

		genrap.logic.intf.types.PageablePrintDoc createPageablePrinting(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData dataOrNull, genrap.reportschema.SimpleDataDict sdd, genrap.logic.intf.types.PrintingScope scope);

		genrap.logic.intf.types.PageablePrintingResult getNextPage(genrap.logic.intf.types.PageablePrintDoc doc);

		bool isPageablePrintingFinished(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.logic.intf.types.PrintProgressState extractPrintState(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.renderschema.RenderDocDim getPrintDim(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.renderschema.RenderDocDim getPrintDim(genrap.reportschema.document.ReportSchema rs);

	}
}
