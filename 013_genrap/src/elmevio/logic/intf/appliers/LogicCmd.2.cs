namespace elmevio.logic.intf.appliers
{
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.vjdotnetimpl;
	using schema.runtime.datatypes;
	using schema.runtime.dispatch;

	/// <summary>
	/// LogicCmd carries no state of its own and only hosts the MMIntf callback interface, so
	/// equality and hashing are not defined here.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LogicCmd : ImmObject
	{
		/// <summary>
		/// Every editing command the designer accepts is one method here; an implementation
		/// receives each command as a call rather than as a data value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntf
		{
			void resetState();

			void startAutoScroll();

			void stopAutoScroll();

			/// <summary>
			/// Takes effect only while auto-scroll is running between startAutoScroll and
			/// stopAutoScroll.
			/// </summary>
			void setAutoScrollLocation(elmevio.logic.intf.types.Loc value);

			void processMouse(elmevio.logic.intf.types.ELMouseEvent value);

			void contextMenuClosed(elmevio.logic.intf.types.Pnt value);

			void processKey(string value);

			void selectAll();

			void modifyFont(elmevio.logic.intf.types.StyleModify value);

			void modifyBorder(elmevio.logic.intf.types.BorderModify value);

			void modifyBackgroundStyle(elmevio.reportschema.document.BackgroundStyle value);

			/// <summary>
			/// realExternal separates drags that come from outside the designer from those that
			/// start inside it and pass through the same path.
			/// </summary>
			void externalDrag(elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard clipboard, bool realExternal);

			/// <summary>
			/// Ends an externalDrag sequence; forcePasteAtPlace asks for the content to be placed
			/// at loc as dropped.
			/// </summary>
			void externalDragStop(elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace);

			/// <summary>
			/// Ends an externalDrag sequence without dropping anything.
			/// </summary>
			void externalDragCancel();

			void mouseDraggedCancel();

			void mouseDroppedOutside(bool value);

			void toggleShowSpecialSigns();

			void toggleShowTableLines();

			void toggleShowAllVariables();

			void changeTextAlign(elmevio.reportschema.document.RSTextAlign value);

			void changeHAlign(elmevio.reportschema.document.RSHAlign value);

			void changeVAlign(elmevio.reportschema.document.RSVAlign value);

			void changeParDirection(elmevio.reportschema.document.RSDirection value);

			void changeMargins(elmevio.logic.intf.types.MarginModify value);

			void changeHTabSettings(elmevio.logic.intf.types.HTabSettingsModify value);

			void changeParSettings(elmevio.logic.intf.types.ParSettingsModify value);

			void insertHTabPos(elmevio.reportschema.document.RSHTabPos value);

			/// <summary>
			/// Takes a long position rather than an RSHTabPos, so the tab stop is removed by its
			/// position alone.
			/// </summary>
			void removeHTabPos(long value);

			void changeBorderLine(elmevio.logic.intf.types.BorderLineModify value);

			void toggleBorder(elmevio.logic.intf.types.BorderQualifier value);

			void setDocMargin(elmevio.logic.intf.types.MarginSide side, elmevio.reportschema.@base.Length value);

			void changeHeaderFooterStyle(elmevio.logic.intf.types.HeaderFooterStyle value);

			void changeSpecialHeaders(elmevio.logic.intf.types.SpecialHeadersPresence value);

			void undo();

			void redo();

			void createTable(int columns, int rows);

			void createChart(elmevio.reportschema.document.ChartDesc chart);

			void editChart(elmevio.reportschema.document.ChartDesc chart);

			void changeChartElemStyle(elmevio.reportschema.document.ChartStyleModify chartModify);

			void deleteChartElem(elmevio.reportschema.document.ChartElemPtr chartElemPtr);

			void insertAnchor(elmevio.reportschema.document.RSAnchorData value);

			void editAnchor(elmevio.reportschema.document.RSAnchorData value);

			void insertBarcode(elmevio.reportschema.document.BarcodeDesc barcode);

			void editBarcode(elmevio.reportschema.document.BarcodeDesc barcode);

			/// <summary>
			/// Accepts an expression string; the barcode content then comes from that expression
			/// instead of a fixed value.
			/// </summary>
			void changeBarcodeIntoExpr(string expr);

			void insertRow(bool isInsertedUnder);

			void insertCol(bool isInsertedAfter);

			void splitCell(int rows, int cols);

			void mergeCells();

			void insertDetailsRow();

			void showHeader();

			void showFooter();

			void setData(elmevio.odl.intf.types.datatypes.LimitedTreeData value);

			void toggleShowFormulas();

			/// <summary>
			/// baseExprId names the expression being replaced and newExprId the id it is stored
			/// under afterwards; the two may differ.
			/// </summary>
			void changeExpression(string baseExprId, string expr, string newExprId);

			void changeExpressionFormat(elmevio.ufn.intf.types.ExprFormat value);

			void createRptLink(string title, elmevio.reportschema.RptLinkDest dest);

			void modifyRptLing(ContentSelPos ptr, LinkModifier modifier);

			void selectRptLink(int selIndex, int contentIndex);

			void removeRptLink(int selIndex, int contentIndex);

			/// <summary>
			/// gridCellsOrNull is a nullable boxed Boolean, so null is a third state distinct from
			/// true and false.
			/// </summary>
			void createCondSel(string title, string expr, elmevio.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCellsOrNull);

			/// <summary>
			/// The index pairs (ix, ixx) used by the CondSel commands address one conditional
			/// selection; all six commands use the same pair.
			/// </summary>
			void selectCondSel(int ix, int ixx);

			void removeCondSel(int ix, int ixx);

			void moveUpCondSel(int ix, int ixx);

			void moveDownCondSel(int ix, int ixx);

			void changeCondSel(int ix, int ixx, elmevio.reportschema.CondSelModifierInfo mod);

			void gotoCondSel(int ix, int ixx);

			void setODDLParams(elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.logic.intf.types.ValueParamChangesDict vparams);

			void removeOddlParams(elmevio.logic.intf.types.ODDLParamKeys value);

			void addArgsToUpdate(elmevio.logic.intf.types.ArgNamesDict value);

			void removeArgsToUpdate(elmevio.logic.intf.types.ArgNamesDict value);

			/// <summary>
			/// Combines addArgsToUpdate, removeArgsToUpdate, setODDLParams and prompt changes into
			/// one command, so they arrive together rather than as separate steps.
			/// </summary>
			void updateArgsAndPromptingSettings(elmevio.logic.intf.types.ArgNamesDict addArgsToUpdate, elmevio.logic.intf.types.ArgNamesDict removeArgsToUpdate, elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.logic.intf.types.ValueParamChangesDict vparams, elmevio.logic.intf.types.PromptChangesDict updatePrompt);

			void changeBaseRefOrderExpr(elmevio.odl.intf.types.query.SortOrderText value);

			void defaultSort(bool value);

			void changeBaseRefFilterExpr(elmevio.logic.intf.types.FilterExpr value);

			void insertImage(elmevio.reportschema.@base.RSImage value);

			void toogleBreakGridRows();

			void showHideLastPageFooter();

			void showHideFirstPageHeader();

			void removePageFooter();

			void removePageHeader();

			void removeFooter();

			void removeHeader();

			void showPageFooter();

			void showPageHeader();

			void setGridHeadersFooters(elmevio.logic.intf.types.HeaderFooterModify value);

			void toggleEditHeaderFooter();

			void cut();

			void paste(elmevio.convertschema.ClipboardDataToPaste data, elmevio.reportschema.SelectedRemapperArray selectedRemapper);

			void processDelete();

			void processBackspace();

			void processCaretMove(elmevio.logic.intf.types.CaretMove cm);

			void processParElem(elmevio.logic.intf.types.ParElem elem);

			void addExpr(elmevio.logic.intf.types.AdvExprKind value);

			void replaceGridWithExpr(elmevio.logic.intf.types.AdvExprKind value);

			void setUFName(elmevio.ufn.intf.types.UFSchemaElem elem, elmevio.ufn.intf.types.UFName name, elmevio.ufn.intf.types.ExprFormat format, elmevio.ufn.intf.types.DefaultFields fields);

			void autoSetUFNames(elmevio.ufn.intf.types.UFSchemaElems elems);

			void setServerOption(elmevio.ufn.intf.types.DatabaseServerOption value);

			void setUFNames(elmevio.ufn.intf.types.UFNames value);

			void removeUFName(elmevio.ufn.intf.types.UFSchemaElem value);

			void setUFExpr(elmevio.ufn.intf.types.UFExpr value);

			void removeUFExprs(elmevio.odl.intf.types.erschema.EntityAttrRefs value);

			void addUFExprs(elmevio.ufn.intf.types.UFPotExprs value);

			void addUserDefRel(elmevio.ufn.intf.types.UFUserDefRel value);

			void newFolder(string name, elmevio.odl.intf.types.expr.EntityRef parent);

			void setFolderName(elmevio.ufn.intf.types.UFFolder folder, string name);

			void removeFolders(elmevio.ufn.intf.types.UFFolderArray value);

			void moveToFolder(elmevio.ufn.intf.types.UFFolderArray newFolders, elmevio.ufn.intf.types.AttrRefArray elems, elmevio.ufn.intf.types.UFFolderOption target, elmevio.odl.intf.types.expr.EntityRef parent);

			void updateFolderForUFExpr(elmevio.odl.intf.types.erschema.EntityAttrRef exprRef, string newName);

			void removeUserDefRels(elmevio.logic.intf.types.StringArray value);

			void setUserDefRel(elmevio.ufn.intf.types.UFUserDefRel value);

			void putUserDefEnt(elmevio.ufn.intf.types.UFUserDefEnt value);

			/// <summary>
			/// defKeyOrNull may be null; copyProps and copyRels choose which parts of the
			/// user-defined entity are copied.
			/// </summary>
			void putUserDefEntExt(elmevio.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, elmevio.ufn.intf.types.DefaultFields fields, elmevio.ufn.intf.types.UFUserDefRelArray rels, string baseName, elmevio.ufn.intf.types.UFFolderArray folders, elmevio.ufn.intf.types.UFExprs exprs, elmevio.ufn.intf.types.UFDefKey defKeyOrNull);

			void editEntFilter(string name, elmevio.odl.intf.types.expr.ValueExpr filterExpr);

			void removeUserDefEnts(elmevio.logic.intf.types.StringArray value);

			void putUserDefKeys(elmevio.ufn.intf.types.UFDefKey value);

			void setPrivileges(elmevio.odl.intf.types.erschema.SchemaPrivileges value);

			void setViewportWindow(elmevio.logic.intf.types.ViewportWindow value);

			/// <summary>
			/// initState takes the same arguments as insertInitReport minus the InitReport, so the
			/// two must be kept in step when one gains a parameter.
			/// </summary>
			void initState(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.datatypes.LimitedTreeData data, elmevio.ufn.intf.types.UFSchema ufn, bool convert, elmevio.odl.intf.types.erschema.ERSchema fileSchema, elmevio.reportschema.SimpleDataDict sdd, elmevio.config.VisualFlags vf, bool renderingInProgress);

			void initUfs(elmevio.ufn.intf.types.UFSchema value);

			void close();

			void expandOuter();

			void expandInner();

			void groupByExprs();

			void groupByEntity();

			void ungroup();

			void addGroupItemByExpr();

			void addGroupItemByEntity();

			void removeGroupItem();

			void groupByMultipleItems(elmevio.odl.intf.types.expr.GroupByExpr value);

			void changeBaseRefGroupByExpr(elmevio.odl.intf.types.expr.GroupByExpr value);

			void changePageSize(elmevio.reportschema.document.PageDim value);

			void find(elmevio.logic.intf.types.SearchParams value);

			void viewportCmd(ViewportCmd value);

			void scrollLogY(long value);

			void setViewSize(int width, int height);

			/// <summary>
			/// incPageNo moves by a relative offset, while setPageNo sets an absolute page number.
			/// </summary>
			void incPageNo(int value);

			void setPageNo(int value);

			void setZoom(Zoom value);

			void applyTableGridCellMarginModify(elmevio.logic.intf.types.MarginModify value);

			void changeTableGridColsWidth(elmevio.reportschema.document.RSColsWidth value);

			void changePageSetup(elmevio.logic.intf.types.PageSetup value);

			void changeSimpleDataDict(elmevio.reportschema.SimpleDataDict value);

			void changeGridIntoChart(elmevio.reportschema.document.ChartDesc desc);

			void changeChartIntoGrid();

			void setImageScale(elmevio.logic.intf.types.ImageScale value);

			void addExpression(string expr, string id);

			void selectExpression(string value);

			void doInsertPageNumberProc(elmevio.logic.intf.types.PageNumberPlace headerOrFooter, elmevio.logic.intf.types.PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr);

			void setVisualFlags(elmevio.config.VisualFlags value);

			void insertConstDate(string date);

			void resetRendering();

			/// <summary>
			/// Rendering is fed step by step; resetRendering clears that progress before a new run.
			/// </summary>
			void applyRenderingStep(elmevio.logic.intf.types.RenderingStep value);

			void changeUfnProperties(elmevio.ufn.intf.types.UFPropertyArray value);

			void changeRowHeight(elmevio.reportschema.document.RSRowsHeight value);

			void expandAggregation();

			void detectGap(GapDetectionSetup setup, string title);

			void stratification(elmevio.logic.intf.types.Stratification strat);

			void stratificationDate(elmevio.logic.intf.types.StratificationDate strat);

			void detectDuplicate(elmevio.odl.intf.types.expr.GroupByExpr value);

			void benfordAnalysis(elmevio.logic.intf.types.BenfordOptions benfordOptions);

			void insertInitReport(elmevio.reportschema.document.InitReport initReport, elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.datatypes.LimitedTreeData data, elmevio.ufn.intf.types.UFSchema ufn, bool convert, elmevio.odl.intf.types.erschema.ERSchema fileSchema, elmevio.reportschema.SimpleDataDict sdd, elmevio.config.VisualFlags vf, bool renderingInProgress);

			void editUnionEnt(elmevio.odl.intf.types.erschema.UnionEnt unionEnt);
		}
	}
}
