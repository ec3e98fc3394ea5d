/*
 * Exports a report to XLS cells, HTML pages and RTF elements, each export taking a TreeDataOption.
 * The HTML export also takes an images directory and the RTF export takes dialog options. Imports
 * HTML or RTF data back into a ReportSchema.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.convertschema;
    using genrap.convertschema.rtf;
    using genrap.logic.intf.types;
    using genrap.renderschema;
    using genrap.reportschema.document;
    
    
    [JavaInterface()]
    public interface ConvertIntf {
        
        ConvertCellResult tryConvertReportToXLS(TreeDataOption dataOpt);
        
        HTMLPageResult tryConvertReportToHtml(string imgsDir, TreeDataOption dataOpt);
        
        RtfElems tryConvertReportToRtf(RtfExportDialogOptions options, TreeDataOption dataOpt);
        
        ReportSchema tryImportHtml(HtmlData htmlData);
        
        ReportSchema tryImportRtf(RtfDocument rtfData);
    }
}
