/*
 * Wraps paged print generation. createPrinting builds a PageablePrintDoc from a report schema,
 * optional tree data, a data dictionary and a PrintingScope. Every other method takes that doc,
 * except one getRenderDocDim overload that takes the report schema itself. isPrintReady,
 * getPageOrNone and extractPrintState read the doc's progress, and getDim, getRenderDocDim and
 * getPrintDoc give its dimensions and printable form.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface PagesGeneratorProxy
	{

		genrap.logic.intf.types.PageablePrintDoc createPrinting(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData dataOrNull, genrap.reportschema.SimpleDataDict sdd, genrap.logic.intf.types.PrintingScope scope);

		bool isPrintReady(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.logic.intf.types.PageablePrintingResult getPageOrNone(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.logic.intf.types.Dim getDim(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.renderschema.RenderDocDim getRenderDocDim(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.renderschema.RenderDocDim getRenderDocDim(genrap.reportschema.document.ReportSchema rs);

		genrap.renderschema.PrintDoc getPrintDoc(genrap.logic.intf.types.PageablePrintDoc doc);

		genrap.logic.intf.types.PrintProgressState extractPrintState(genrap.logic.intf.types.PageablePrintDoc doc);

	}
}
