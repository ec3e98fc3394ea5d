namespace genrap.geom.rdom.intf
{
    /// <summary>
    /// Declares a report document tree whose nodes wrap report schema elements, each returned by
    /// getRS, together with their data. It has a root with body, header and footer content, content
    /// nodes holding five kinds of element, paragraphs with their elements, tables, and grids with
    /// header, footer, page-header, page-footer and detail rows. Hidden checks and font or value
    /// lookups take a content modifier array and ExprValues, so the same node can resolve
    /// differently under different modifiers. LDOM regions point back to these nodes through
    /// getNode.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface]public interface RDOM
	{ 
		/// <summary>
		/// Whether a chart is hidden depends on the chart's current content modifiers and the
		/// selected ExprValues passed in.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface ChartNode
		{
			genrap.reportschema.document.RSChart getRS();			
			genrap.geom.chart.intf.types.desc.ChartDataOpt getData();
			RDOM.ContentElemNode getParent();		
			bool isHidden(genrap.reportschema.document.RSContentModifierArray currentChartModifiers, genrap.geom.data.types.ExprValues selValues);
		} 
				
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface ContentElemNode
		{
			genrap.reportschema.document.RSContentElem getRS();
			bool isPar();
			bool isTable();
			bool isGrid();
			bool isPageBr();
			bool isChart();
			RDOM.ParNode asPar();
			RDOM.TableNode asTable();
			RDOM.GridNode asGrid();
			RDOM.PageBrNode asPageBr();
			RDOM.ChartNode asChart();			
			RDOM.ContentNode getParent();			
			int getContentPos();
			genrap.reportschema.selAndPtrs.RSContentElemPtr getPtr();
		} 
		/// <summary>
		/// getEmptyContentNode returns an element node apart from the indexed ones.
		/// getConditionValue turns an Expr into a string for this content.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface ContentNode
		{
			genrap.reportschema.document.RSContent getRS();
			
			int size();
			RDOM.ContentElemNode getElem(int ix);
			RDOM.ContentElemNode getEmptyContentNode();
			
			genrap.reportschema.selAndPtrs.RSReportContPtr getPtr();
			genrap.reportschema.selAndPtrs.RSContentEdge tryGetEdge();
			genrap.reportschema.@base.Color tryGetBgColor(genrap.geom.data.formating.ContentSelAccessor contentSelAccessor);	
			string getConditionValue(genrap.reportschema.document.Expr expr);
			RDOM.ContentElemNode tryGetParent();
			
			genrap.geom.data.types.ExprValues getGridCellsExprValues(genrap.reportschema.document.RSContentModifierArray allModifiers);
		} 
		/// <summary>
		/// Background style and prapareGridCells both read from a GridSelAccessor; margin,
		/// alignment and borders take no arguments.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface GridCellNode
		{
			genrap.reportschema.selAndPtrs.RSGridEdge getEdge();
			genrap.reportschema.document.RSMargin getMargin();
			genrap.reportschema.document.RSVAlign getVAlign();
			RDOM.ContentNode getContent();			
			genrap.reportschema.document.RSGridBorder getBorder();
			genrap.reportschema.document.RSBorderLines getHeaderHBorders();
			genrap.reportschema.document.RSBorderLines getFooterHBorders();	
			genrap.reportschema.document.BackgroundStyle getBgStyle(genrap.geom.data.formating.GridSelAccessor sel);
			genrap.geom.data.types.ExprValues prapareGridCells(genrap.geom.data.formating.GridSelAccessor sel);
		}
		
		/// <summary>
		/// One grid row, with its cells indexed by column.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface GridCellNodes
		{
			int size();
			RDOM.GridCellNode get(int colIx);
		} 
		
		/// <summary>
		/// Detail, header and footer cells are addressed by column and row. The page-header and
		/// page-footer forms take an extra last-footer row index. hasPageHeader and hasPageFooter
		/// take a flag for checking before the first row or after the last.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface GridNode
		{
			genrap.reportschema.document.RSGrid getRS();
			
			int getNumCols();
			int getNumRows();
			bool hasHeader();
			
			bool hasPageHeader(bool checkBeforeFirstRow);
			
			bool hasFooter();
			
			bool hasPageFooter(bool checkAfterLastRow);
			
			RDOM.ContentNode getDetailCell(int col, int row);
			RDOM.ContentNode getHeaderCell(int col, int beforeRow);
			RDOM.ContentNode getPageHeaderCell(int col, int beforeRow, int lastFooterBeforeRow);
			RDOM.ContentNode getFooterCell(int col, int afterRow);
			RDOM.ContentNode getPageFooterCell(int col, int afterRow, int lastFooterAfterRow);
			
			RDOM.ContentElemNode getParent();
			/// <summary>
			/// getCell addresses a cell either by an RSIterEdge or by a row kind plus a row index.
			/// </summary>
			RDOM.ContentNode getCell(int col, genrap.reportschema.selAndPtrs.RSIterEdge row);
			RDOM.ContentNode getCell(int col, genrap.reportschema.document.RSIterRow rowKind, int rowIx);
			
			RDOM.GridCellNodes getHeaderRow(int rowIx);
			RDOM.GridCellNodes getPageHeaderRow(int rowIx, int lastFooterBeforeRow);
			RDOM.GridCellNodes getDetailRow(int rowIx);
			RDOM.GridCellNodes getFooterRow(int rowIx);
			RDOM.GridCellNodes getPageFooterRow(int afterRow, int lastFooterAfterRow);
			
			genrap.reportschema.document.RSBorderLines getHeaderHBorders();
			genrap.reportschema.document.RSBorderLines getFooterHBorders();			
			genrap.reportschema.document.RSBorderLines getPageHeaderHBorders();
			genrap.reportschema.document.RSBorderLines getPageFooterHBorders();			
			
			bool isHidden(genrap.reportschema.document.RSContentModifierArray sel, genrap.geom.data.types.ExprValues selValues);
			genrap.geom.data.types.ExprValues getExprValues(genrap.reportschema.document.RSContentModifierArray modifiers);			
			genrap.reportschema.document.BackgroundStyle getBgStyle();
		} 
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface PageBrNode
		{ 
			RDOM.ContentElemNode getParent();
			bool isHidden(genrap.reportschema.document.RSContentModifierArray sel, genrap.geom.data.types.ExprValues selValues);
		} 
		
		/// <summary>
		/// Text comes in three forms: plain text, variable text, and variable data with size error
		/// information. getFormatedText formats from a character position; getFormatedOther formats
		/// under modifiers and values.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface ParElemNode
		{ 
			genrap.reportschema.document.RSParElem getRS();
		
			string tryGetText();
			string tryGetVarText();
			genrap.geom.data.types.DataStringWithSizeErrInfo tryGetVarDataString();
		
			RDOM.ParNode getParent();
			int getParPos();
			
			genrap.geom.data.types.FormattedParElems getFormatedText(genrap.geom.common.TextMetrics tm, genrap.geom.data.formating.ParSelAccessor sel, int charPos);		
			genrap.geom.data.types.FormattedParElem getFormatedOther(genrap.geom.common.TextMetrics tm, genrap.reportschema.document.RSContentModifierArray sel, genrap.geom.data.types.ExprValues selValues);
		} 
		/// <summary>
		/// modifyFont derives the effective RSFont from a base font under the given modifiers and
		/// selected values.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface ParNode
		{
			genrap.reportschema.document.RSPar getRS();
			RDOM.ContentElemNode getParent();
			bool isEmptyContentPar();

			int size();
			RDOM.ParElemNode getElem(int ix);
			bool isHidden(genrap.reportschema.document.RSContentModifierArray sel, genrap.geom.data.types.ExprValues selValues);
			genrap.reportschema.document.RSFont modifyFont(genrap.geom.common.TextMetrics tm, genrap.reportschema.document.RSFont @base, genrap.reportschema.document.RSContentModifierArray modifiers, genrap.geom.data.types.ExprValues selValues);
			genrap.reportschema.document.BackgroundStyle getBgStyle();
			genrap.geom.data.DataContext getDataCx();
		} 
		
		/// <summary>
		/// Header and footer content is looked up per HeadersPtr kind, and hasHeaders tests for
		/// that kind.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface ReportRoot
		{
			genrap.reportschema.document.ReportSchema getRS();
			
			RDOM.ContentNode getContent();
			RDOM.ContentNode tryGetHeader(genrap.reportschema.selAndPtrs.HeadersPtr headersKind);
			RDOM.ContentNode tryGetFooter(genrap.reportschema.selAndPtrs.HeadersPtr headersKind);
			bool hasHeaders(genrap.reportschema.selAndPtrs.HeadersPtr headersKind);
		} 
		
		/// <summary>
		/// Table cells are looked up by column and row through tryGetCell.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface TableNode
		{
			genrap.reportschema.document.RSTable getRS();
			
			int getNumCols();
			int getNumRows();
			RDOM.ContentNode tryGetCell(int col, int row);
			
			RDOM.ContentElemNode getParent();
			
			bool isHidden(genrap.reportschema.document.RSContentModifierArray sel, genrap.geom.data.types.ExprValues selValues);
			genrap.reportschema.document.BackgroundStyle getBgStyle();
		} 
	}
}
