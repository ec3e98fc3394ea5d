/*
 * Turns an IconType value into a fixed camelCase name string. It asks the value a long series of
 * yes/no questions in a fixed order and returns the string tied to the first question answered
 * true. Each string is the predicate's name with "is" dropped and the first letter lowered, so
 * isPrevPage gives "prevPage". A value that answers false to every test is thrown as the error
 * that Err.errM builds. Apart from that static conversion, the class only routes cloning and
 * ToString through the vjsharp ObjectImpl helpers and shares no state.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.config.ui.types;
using ocean.common;
namespace genrap.ui.appLogic.resources{
	/// <summary>
	/// Declares no fields, so an instance carries nothing that convertToString needs; the
	/// conversion is reached through the type itself.
	/// </summary>
	public class IconTypeConverterFunc : Object{
		/// <summary>
		/// Gets its result by calling the predicates one after another until one returns true, so a
		/// late entry such as reportExpr costs a call to every earlier predicate first. type must
		/// not be null: the first call, isNewFile, would throw NullReferenceException before the
		/// error branch is reached. A new IconType kind needs its own branch above the final else,
		/// or converting it throws.
		/// </summary>
		static public String convertToString(IconType type){
			// Every branch either assigns this or throws, which keeps it definitely assigned at
			// the return.
			String imageName;
			// Branch order is the priority order: if a value ever answered true to two predicates,
			// the one tested first decides the string and the later one is never called.
			if (type.isNewFile()){
				imageName = "newFile";
			}
			else if (type.isOpenFile()){
				imageName = "openFile";
			}
			else if (type.isSaveFile()){
				imageName = "saveFile";
			}
			else if (type.isGeneratePdf()){
				imageName = "generatePdf";
			}
			else if (type.isPrint()){
				imageName = "print";
			}
			else if (type.isPreview()){
				imageName = "preview";
			}
			else if (type.isCut()){
				imageName = "cut";
			}
			else if (type.isCopy()){
				imageName = "copy";
			}
			else if (type.isPaste()){
				imageName = "paste";
			}
			else if (type.isUndo()){
				imageName = "undo";
			}
			else if (type.isRedo()){
				imageName = "redo";
			}
			else if (type.isTable()){
				imageName = "table";
			}
			else if (type.isPrevPage()){
				// The page-navigation names (prevPage, nextPage) and the record-navigation names
				// (first, previous, next, last) are separate predicates with distinct strings;
				// "previous" is not an alias of "prevPage".
				imageName = "prevPage";
			}
			else if (type.isNextPage()){
				imageName = "nextPage";
			}
			else if (type.isFirst()){
				imageName = "first";
			}
			else if (type.isPrevious()){
				imageName = "previous";
			}
			else if (type.isNext()){
				imageName = "next";
			}
			else if (type.isLast()){
				imageName = "last";
			}
			else if (type.isTorch()){
				imageName = "torch";
			}
			else if (type.isShowBodies()){
				imageName = "showBodies";
			}
			else if (type.isPilcrowSign()){
				imageName = "pilcrowSign";
			}
			else if (type.isShowLines()){
				imageName = "showLines";
			}
			else if (type.isSortAscending()){
				imageName = "sortAscending";
			}
			else if (type.isSortDescending()){
				imageName = "sortDescending";
			}
			else if (type.isFolder()){
				imageName = "folder";
			}
			else if (type.isColumn()){
				// Column and grid kinds come in base and "added" forms, each with its own string;
				// for example isAddedRelatedGrid gives "addedRelatedGrid", not "relatedGrid".
				imageName = "column";
			}
			else if (type.isAddedColumn()){
				imageName = "addedColumn";
			}
			else if (type.isGrid()){
				imageName = "grid";
			}
			else if (type.isRelatedGrid()){
				imageName = "relatedGrid";
			}
			else if (type.isAddedRelatedGrid()){
				imageName = "addedRelatedGrid";
			}
			else if (type.isFunctionGrid()){
				imageName = "functionGrid";
			}
			else if (type.isNewCondSel()){
				imageName = "newCondSel";
			}
			else if (type.isEdit()){
				imageName = "edit";
			}
			else if (type.isUp()){
				imageName = "up";
			}
			else if (type.isDown()){
				imageName = "down";
			}
			else if (type.isDelete()){
				imageName = "delete";
			}
			else if (type.isExpressionCreator()){
				imageName = "expressionCreator";
			}
			else if (type.isDate()){
				imageName = "date";
			}
			else if (type.isNum()){
				imageName = "num";
			}
			else if (type.isBool()){
				imageName = "bool";
			}
			else if (type.isString()){
				imageName = "string";
			}
			else if (type.isBold()){
				imageName = "bold";
			}
			else if (type.isItalic()){
				imageName = "italic";
			}
			else if (type.isUnderline()){
				imageName = "underline";
			}
			else if (type.isAlignLeft()){
				imageName = "alignLeft";
			}
			else if (type.isAlignCenter()){
				imageName = "alignCenter";
			}
			else if (type.isAlignRight()){
				imageName = "alignRight";
			}
			else if (type.isAlignJustify()){
				imageName = "alignJustify";
			}
			else if (type.isDetailsInfo()){
				imageName = "detailsInfo";
			}
			else if (type.isBorderAll()){
				// The border family maps each edge and inner-line choice to its own name, from
				// borderAll and borderNone down to borderRight.
				imageName = "borderAll";
			}
			else if (type.isBorderOuter()){
				imageName = "borderOuter";
			}
			else if (type.isBorderInner()){
				imageName = "borderInner";
			}
			else if (type.isBorderNone()){
				imageName = "borderNone";
			}
			else if (type.isBorderTop()){
				imageName = "borderTop";
			}
			else if (type.isBorderHorizInner()){
				imageName = "borderHorizInner";
			}
			else if (type.isBorderBottom()){
				imageName = "borderBottom";
			}
			else if (type.isBorderLeft()){
				imageName = "borderLeft";
			}
			else if (type.isBorderVertInner()){
				imageName = "borderVertInner";
			}
			else if (type.isBorderRight()){
				imageName = "borderRight";
			}
			else if (type.isGreenTick()){
				imageName = "greenTick";
			}
			else if (type.isRefresh()){
				imageName = "refresh";
			}
			else if (type.isToolbarSpace()){
				imageName = "toolbarSpace";
			}
			else if (type.isCellAlignTopLeft()){
				// The nine cell-alignment names follow one pattern, vertical position (Top,
				// Middle, Bottom) then horizontal (Left, Center, Right). isCellAlignMiddleCenter
				// therefore gives "cellAlignMiddleCenter".
				imageName = "cellAlignTopLeft";
			}
			else if (type.isCellAlignTopCenter()){
				imageName = "cellAlignTopCenter";
			}
			else if (type.isCellAlignTopRight()){
				imageName = "cellAlignTopRight";
			}
			else if (type.isCellAlignMiddleLeft()){
				imageName = "cellAlignMiddleLeft";
			}
			else if (type.isCellAlignMiddleCenter()){
				imageName = "cellAlignMiddleCenter";
			}
			else if (type.isCellAlignMiddleRight()){
				imageName = "cellAlignMiddleRight";
			}
			else if (type.isCellAlignBottomLeft()){
				imageName = "cellAlignBottomLeft";
			}
			else if (type.isCellAlignBottomCenter()){
				imageName = "cellAlignBottomCenter";
			}
			else if (type.isCellAlignBottomRight()){
				imageName = "cellAlignBottomRight";
			}
			else if (type.isInsert()){
				imageName = "insert";
			}
			else if (type.isInsertAs()){
				imageName = "insertAs";
			}
			else if (type.isLbluePlus()){
				imageName = "lbluePlus";
			}
			else if (type.isSigmaFolio()){
				imageName = "sigmaFolio";
			}
			else if (type.isSigma()){
				imageName = "sigma";
			}
			else if (type.isAvg()){
				// The aggregate names avg, min, max and count here are the plain forms. Their
				// "Del" variants further down are different predicates with different strings, so
				// isAvgDel gives "avgDel", never "avg".
				imageName = "avg";
			}
			else if (type.isMin()){
				imageName = "min";
			}
			else if (type.isMax()){
				imageName = "max";
			}
			else if (type.isCount()){
				imageName = "count";
			}
			else if (type.isExists()){
				imageName = "exists";
			}
			else if (type.isParamFromList()){
				imageName = "paramFromList";
			}
			else if (type.isList()){
				imageName = "list";
			}
			else if (type.isValue()){
				imageName = "value";
			}
			else if (type.isFunction()){
				imageName = "function";
			}
			else if (type.isBulletArrow()){
				// isBulletArrow is tested before isFind and isBullet. A value answering true to
				// both bullet predicates would get "bulletArrow".
				imageName = "bulletArrow";
			}
			else if (type.isFind()){
				imageName = "find";
			}
			else if (type.isBullet()){
				imageName = "bullet";
			}
			else if (type.isLeftToRightPar()){
				imageName = "leftToRightPar";
			}
			else if (type.isRightToLeftPar()){
				imageName = "rightToLeftPar";
			}
			else if (type.isXls()){
				imageName = "xls";
			}
			else if (type.isGroup()){
				// "group" here and "groupIcon" further down come from different predicates
				// (isGroup and isGroupIcon), so the two strings are never interchanged.
				imageName = "group";
			}
			else if (type.isEye()){
				imageName = "eye";
			}
			else if (type.isAddedGrid()){
				imageName = "addedGrid";
			}
			else if (type.isChart()){
				imageName = "chart";
			}
			else if (type.isWorkaround()){
				imageName = "workaround";
			}
			else if (type.isRepositoryNew()){
				imageName = "repositoryNew";
			}
			else if (type.isRepositoryOpen()){
				imageName = "repositoryOpen";
			}
			else if (type.isRepositorySave()){
				imageName = "repositorySave";
			}
			else if (type.isChartProperties()){
				imageName = "chartProperties";
			}
			else if (type.isAddOddlParam()){
				imageName = "addOddlParam";
			}
			else if (type.isColumnWithUfname()){
				// The "WithUfname" variants get names that keep that suffix inside the string, as
				// in "relatedGridWithUfnameOneMany". The OneMany and OneOne relation kinds
				// likewise each get a distinct name.
				imageName = "columnWithUfname";
			}
			else if (type.isGridWithUfname()){
				imageName = "gridWithUfname";
			}
			else if (type.isRelatedGridWithUfnameOneMany()){
				imageName = "relatedGridWithUfnameOneMany";
			}
			else if (type.isFunctionGridWithUfname()){
				imageName = "functionGridWithUfname";
			}
			else if (type.isRelatedGridOneMany()){
				imageName = "relatedGridOneMany";
			}
			else if (type.isRelatedGridOneOne()){
				imageName = "relatedGridOneOne";
			}
			else if (type.isAddedRelatedGridOneMany()){
				imageName = "addedRelatedGridOneMany";
			}
			else if (type.isAddedRelatedGridOneOne()){
				imageName = "addedRelatedGridOneOne";
			}
			else if (type.isRelatedGridWithUfnameOneOne()){
				imageName = "relatedGridWithUfnameOneOne";
			}
			else if (type.isRepositoryNewDir()){
				imageName = "repositoryNewDir";
			}
			else if (type.isRepositoryEditReport()){
				imageName = "repositoryEditReport";
			}
			else if (type.isRepositoryNewReport()){
				imageName = "repositoryNewReport";
			}
			else if (type.isRepositoryDelete()){
				imageName = "repositoryDelete";
			}
			else if (type.isRepositoryGotoLink()){
				imageName = "repositoryGotoLink";
			}
			else if (type.isAddLink()){
				imageName = "addLink";
			}
			else if (type.isAnchor()){
				imageName = "anchor";
			}
			else if (type.isExpression()){
				imageName = "expression";
			}
			else if (type.isGeneratePs()){
				imageName = "generatePs";
			}
			else if (type.isExistsDel()){
				// Start of the "Del" forms of the aggregates. They are listed in the order exists,
				// sigma, avg, max, min, count, which differs from the plain forms' order, but
				// since each predicate is distinct the order changes no result.
				imageName = "existsDel";
			}
			else if (type.isSigmaDel()){
				imageName = "sigmaDel";
			}
			else if (type.isAvgDel()){
				imageName = "avgDel";
			}
			else if (type.isMaxDel()){
				imageName = "maxDel";
			}
			else if (type.isMinDel()){
				imageName = "minDel";
			}
			else if (type.isCountDel()){
				imageName = "countDel";
			}
			else if (type.isShowAggregation()){
				imageName = "showAggregation";
			}
			else if (type.isBarcode()){
				imageName = "barcode";
			}
			else if (type.isAddedGridWithUfname()){
				imageName = "addedGridWithUfname";
			}
			else if (type.isHelp()){
				imageName = "help";
			}
			else if (type.isInsertImage()){
				imageName = "insertImage";
			}
			else if (type.isHtmlImport()){
				imageName = "htmlImport";
			}
			else if (type.isHtmlExport()){
				imageName = "htmlExport";
			}
			else if (type.isExcelPreview()){
				imageName = "excelPreview";
			}
			else if (type.isHeaderFooter()){
				imageName = "headerFooter";
			}
			else if (type.isChartToListing()){
				imageName = "chartToListing";
			}
			else if (type.isListingToChart()){
				imageName = "listingToChart";
			}
			else if (type.isFormatFont()){
				imageName = "formatFont";
			}
			else if (type.isFormatParagraph()){
				imageName = "formatParagraph";
			}
			else if (type.isInsertColumnAfter()){
				imageName = "insertColumnAfter";
			}
			else if (type.isInsertColumnBefore()){
				imageName = "insertColumnBefore";
			}
			else if (type.isInsertRowAbove()){
				imageName = "insertRowAbove";
			}
			else if (type.isInsertRowBelow()){
				imageName = "insertRowBelow";
			}
			else if (type.isBarChart()){
				imageName = "barChart";
			}
			else if (type.isStackedBarChart()){
				imageName = "stackedBarChart";
			}
			else if (type.isPieChart()){
				imageName = "pieChart";
			}
			else if (type.isLineChart()){
				imageName = "lineChart";
			}
			else if (type.isChart3DChanger()){
				// Mixed case inside a predicate name is kept as is: isChart3DChanger yields
				// "chart3DChanger", with the digit and capital D unchanged.
				imageName = "chart3DChanger";
			}
			else if (type.isChartTitleEdit()){
				// Chart element actions come in two parallel runs, an Edit run and then a Delete
				// run, over the same elements (title, legend, background, axes, axis labels, data
				// area, gridlines, walls). Only the Edit run also has chartSeriesEdit.
				imageName = "chartTitleEdit";
			}
			else if (type.isChartLegendEdit()){
				imageName = "chartLegendEdit";
			}
			else if (type.isChartBackgroundEdit()){
				imageName = "chartBackgroundEdit";
			}
			else if (type.isChartXAxisEdit()){
				imageName = "chartXAxisEdit";
			}
			else if (type.isChartYAxisEdit()){
				imageName = "chartYAxisEdit";
			}
			else if (type.isChartXAxisLabelsEdit()){
				imageName = "chartXAxisLabelsEdit";
			}
			else if (type.isChartYAxisLabelsEdit()){
				imageName = "chartYAxisLabelsEdit";
			}
			else if (type.isChartDataAreaEdit()){
				imageName = "chartDataAreaEdit";
			}
			else if (type.isChartVGridlinesEdit()){
				imageName = "chartVGridlinesEdit";
			}
			else if (type.isChartHGridlinesEdit()){
				imageName = "chartHGridlinesEdit";
			}
			else if (type.isChartVWallEdit()){
				imageName = "chartVWallEdit";
			}
			else if (type.isChartHWallEdit()){
				imageName = "chartHWallEdit";
			}
			else if (type.isChartSeriesEdit()){
				imageName = "chartSeriesEdit";
			}
			else if (type.isChartTitleDelete()){
				imageName = "chartTitleDelete";
			}
			else if (type.isChartLegendDelete()){
				imageName = "chartLegendDelete";
			}
			else if (type.isChartBackgroundDelete()){
				imageName = "chartBackgroundDelete";
			}
			else if (type.isChartXAxisDelete()){
				imageName = "chartXAxisDelete";
			}
			else if (type.isChartYAxisDelete()){
				imageName = "chartYAxisDelete";
			}
			else if (type.isChartXAxisLabelsDelete()){
				imageName = "chartXAxisLabelsDelete";
			}
			else if (type.isChartYAxisLabelsDelete()){
				imageName = "chartYAxisLabelsDelete";
			}
			else if (type.isChartDataAreaDelete()){
				imageName = "chartDataAreaDelete";
			}
			else if (type.isChartVGridlinesDelete()){
				imageName = "chartVGridlinesDelete";
			}
			else if (type.isChartHGridlinesDelete()){
				imageName = "chartHGridlinesDelete";
			}
			else if (type.isChartVWallDelete()){
				imageName = "chartVWallDelete";
			}
			else if (type.isChartHWallDelete()){
				imageName = "chartHWallDelete";
			}
			else if (type.isChartData()){
				imageName = "chartData";
			}
			else if (type.isGroupIcon()){
				imageName = "groupIcon";
			}
			else if (type.isUngroupIcon()){
				imageName = "ungroupIcon";
			}
			else if (type.isToolbarFontColorChooser()){
				// The three toolbar colour-chooser names keep their full "toolbar" prefix in the
				// returned string.
				imageName = "toolbarFontColorChooser";
			}
			else if (type.isToolbarFontBackgroundColorChooser()){
				imageName = "toolbarFontBackgroundColorChooser";
			}
			else if (type.isToolbarBorderLineColorChooser()){
				imageName = "toolbarBorderLineColorChooser";
			}
			else if (type.isRtf()){
				imageName = "rtf";
			}
			else if (type.isUfsFilterCancelFiltering()){
				imageName = "ufsFilterCancelFiltering";
			}
			else if (type.isUfsFilterSettings()){
				imageName = "ufsFilterSettings";
			}
			else if (type.isPromptForAll()){
				imageName = "promptForAll";
			}
			else if (type.isSplitCells()){
				imageName = "splitCells";
			}
			else if (type.isMergeCells()){
				imageName = "mergeCells";
			}
			else if (type.isUnsupportedExpr()){
				// The last three tests separate expression kinds into unsupportedExpr,
				// internalExpr and reportExpr. These are the final chances for a match before the
				// error branch.
				imageName = "unsupportedExpr";
			}
			else if (type.isInternalExpr()){
				imageName = "internalExpr";
			}
			else if (type.isReportExpr()){
				imageName = "reportExpr";
			}
			else {
				// Reached only when every predicate above returned false. The value itself is cast
				// to Object and handed to Err.errM, whose result is thrown, so no string is
				// returned for an unrecognised kind.
				throw Err.errM((Object)type);
			}
			// Only reached after one branch has matched and set the name.
			return imageName;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone(){
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString(){
			return ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// Needs no setup: there are no fields to initialise, and convertToString is static.
		/// </summary>
		public IconTypeConverterFunc(){
		}
	}
}
