/*
 * Gathers the application-logic interfaces behind one object. Each of its twenty getters returns
 * one sub-interface, such as expression, filter, selection, sort or style handling, so code
 * holding a Functions can reach any of them without keeping separate references.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Functions
	{
		genrap.ui.appLogic.intf.ExpressionIntf getExpressionFunc();
		genrap.ui.appLogic.intf.EntityIntf getEntityFunc();
		genrap.ui.appLogic.intf.ConvertIntf getConvertFunc();
		genrap.ui.appLogic.intf.FilterIntf getFilterFunc();
		/// <summary>
		/// Unlike its siblings, this getter is named getPrintFactoryIntf rather than ending in
		/// Func; it returns the PrintFactoryIntf factory.
		/// </summary>
		genrap.ui.appLogic.intf.PrintFactoryIntf getPrintFactoryIntf();
		genrap.ui.appLogic.intf.RemapperIntf getRemapperFunc();
		genrap.ui.appLogic.intf.ReportParamsIntf getReportParamsFunc();
		genrap.ui.appLogic.intf.SelIntf getSelFunc();
		genrap.ui.appLogic.intf.SortIntf getSortFunc();
		genrap.ui.appLogic.intf.StyleIntf getStyleFunc();
		genrap.ui.appLogic.intf.BackgroundStyleIntf getBackgroundStyleFunc();
		genrap.ui.appLogic.intf.ExprTextIntf getExprTextFunc();
		genrap.ui.appLogic.intf.GroupByIntf getGroupByFunc();
		genrap.ui.appLogic.intf.SearchIntf getSearchFunc();
		genrap.ui.appLogic.intf.MarginIntf getMarginFunc();
		
		genrap.ui.appLogic.intf.ColWidthIntf getColWidthFunc();
		genrap.ui.appLogic.intf.ErrorIntf getErrorFunc();
		genrap.ui.appLogic.intf.BarcodeIntf getBarcodeFunc();
		genrap.ui.appLogic.intf.ImageIntf getImageFunc();
		genrap.ui.appLogic.intf.RowHeightIntf getRowHeightFunc();
	}
}
