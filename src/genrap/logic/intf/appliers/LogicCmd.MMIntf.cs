/*
 * Declares, nested inside LogicCmd, the set of commands an implementing object must accept: mouse,
 * key, caret and drag input, text and border formatting, tables, charts, grouping, data-schema
 * edits, viewport moves and rendering steps. Every member returns void, so a call hands nothing
 * back, and any outcome has to be read from whatever state the implementer exposes. Many commands
 * come in families that share argument shapes. The conditional-selection commands are addressed by
 * one pair of integers, and initState and insertInitReport take the same long list of report, data
 * and schema arguments.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;

	public partial class LogicCmd : ImmObject
	{
		/// <summary>
		/// These J# attributes carry the type's Java-side interface metadata, which the J# runtime
		/// reads rather than C# code, so they stay with the declaration.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntf
		{
			void resetState();

			void startAutoScroll();

			void stopAutoScroll();

			/// <summary>
			/// The location arrives as a Loc, the same type that externalDrag and externalDragStop
			/// receive.
			/// </summary>
			void setAutoScrollLocation(genrap.logic.intf.types.Loc value);

			void processMouse(genrap.logic.intf.types.ELMouseEvent value);

			/// <summary>
			/// Takes a Pnt rather than the Loc type used by the auto-scroll and drag commands, so a
			/// location from those calls cannot be passed here without converting it.
			/// </summary>
			void contextMenuClosed(genrap.logic.intf.types.Pnt value);

			void processKey(string value);

			void selectAll();

			void modifyFont(genrap.logic.intf.types.StyleModify value);

			void modifyBorder(genrap.logic.intf.types.BorderModify value);

			void modifyBackgroundStyle(genrap.reportschema.document.BackgroundStyle value);

			/// <summary>
			/// externalDragStop repeats loc, clipboard and realExternal from this call and adds a
			/// remapper and forcePasteAtPlace. A caller ending a drag therefore supplies the same
			/// kinds of values it passed while dragging.
			/// </summary>
			void externalDrag(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, bool realExternal);

			/// <summary>
			/// The SelectedRemapperArray here is the same type that paste receives, so a drop and a
			/// paste hand remapping data over in one form.
			/// </summary>
			void externalDragStop(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace);

			/// <summary>
			/// Takes no arguments, so it cannot say which drag it ends; it relies on whatever drag
			/// state the implementer kept from the earlier externalDrag calls.
			/// </summary>
			void externalDragCancel();

			void mouseDraggedCancel();

			void mouseDroppedOutside(bool value);

			void toggleShowSpecialSigns();

			void toggleShowTableLines();

			void toggleShowAllVariables();

			void changeTextAlign(genrap.reportschema.document.RSTextAlign value);

			void changeHAlign(genrap.reportschema.document.RSHAlign value);

			void changeVAlign(genrap.reportschema.document.RSVAlign value);

			void changeParDirection(genrap.reportschema.document.RSDirection value);

			void changeMargins(genrap.logic.intf.types.MarginModify value);

			void changeHTabSettings(genrap.logic.intf.types.HTabSettingsModify value);

			void changeParSettings(genrap.logic.intf.types.ParSettingsModify value);

			void insertHTabPos(genrap.reportschema.document.RSHTabPos value);

			/// <summary>
			/// Removal takes a long, while insertHTabPos receives a whole RSHTabPos, so the two
			/// calls do not share an argument type.
			/// </summary>
			void removeHTabPos(long value);

			void changeBorderLine(genrap.logic.intf.types.BorderLineModify value);

			void toggleBorder(genrap.logic.intf.types.BorderQualifier value);

			void setDocMargin(genrap.logic.intf.types.MarginSide side, genrap.reportschema.@base.Length value);

			void changeHeaderFooterStyle(genrap.logic.intf.types.HeaderFooterStyle value);

			void changeSpecialHeaders(genrap.logic.intf.types.SpecialHeadersPresence value);

			void undo();

			void redo();

			/// <summary>
			/// The counts come as columns then rows, the reverse of splitCell's rows-then-cols
			/// order. Take care when passing the same pair of numbers to both.
			/// </summary>
			void createTable(int columns, int rows);

			void createChart(genrap.reportschema.document.ChartDesc chart);

			void editChart(genrap.reportschema.document.ChartDesc chart);

			void changeChartElemStyle(genrap.reportschema.document.ChartStyleModify chartModify);

			void deleteChartElem(genrap.reportschema.document.ChartElemPtr chartElemPtr);

			void insertAnchor(genrap.reportschema.document.RSAnchorData value);

			void editAnchor(genrap.reportschema.document.RSAnchorData value);

			void insertBarcode(genrap.reportschema.document.BarcodeDesc barcode);

			void editBarcode(genrap.reportschema.document.BarcodeDesc barcode);

			void changeBarcodeIntoExpr(string expr);

			void insertRow(bool isInsertedUnder);

			void insertCol(bool isInsertedAfter);

			/// <summary>
			/// Order here is rows then cols, opposite to createTable.
			/// </summary>
			void splitCell(int rows, int cols);

			void mergeCells();

			void insertDetailsRow();

			void showHeader();

			void showFooter();

			void setData(genrap.odl.intf.types.datatypes.LimitedTreeData value);

			void toggleShowFormulas();

			/// <summary>
			/// The base id comes first and the new id last, with the expression text between them,
			/// whereas addExpression takes the expression before its id.
			/// </summary>
			void changeExpression(string baseExprId, string expr, string newExprId);

			void changeExpressionFormat(genrap.ufn.intf.types.ExprFormat value);

			void createRptLink(string title, genrap.reportschema.RptLinkDest dest);

			/// <summary>
			/// Addressed by a ContentSelPos, whereas selectRptLink and removeRptLink take a pair of
			/// ints, selIndex then contentIndex.
			/// </summary>
			void modifyRptLing(ContentSelPos ptr, LinkModifier modifier);

			void selectRptLink(int selIndex, int contentIndex);

			void removeRptLink(int selIndex, int contentIndex);

			/// <summary>
			/// gridCellsOrNull is a boxed java.lang.Boolean rather than bool, so unlike the other
			/// flags in this interface it can carry null as a third value besides true and false.
			/// </summary>
			void createCondSel(string title, string expr, genrap.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCellsOrNull);

			/// <summary>
			/// The condition-selection commands from here through gotoCondSel all address an item
			/// by the same integer pair ix, ixx; changeCondSel adds the modifier as a third
			/// argument.
			/// </summary>
			void selectCondSel(int ix, int ixx);

			void removeCondSel(int ix, int ixx);

			void moveUpCondSel(int ix, int ixx);

			void moveDownCondSel(int ix, int ixx);

			void changeCondSel(int ix, int ixx, genrap.reportschema.CondSelModifierInfo mod);

			void gotoCondSel(int ix, int ixx);

			void setODDLParams(genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams);

			void removeOddlParams(genrap.logic.intf.types.ODDLParamKeys value);

			void addArgsToUpdate(genrap.logic.intf.types.ArgNamesDict value);

			void removeArgsToUpdate(genrap.logic.intf.types.ArgNamesDict value);

			/// <summary>
			/// Combines in one call the argument types of addArgsToUpdate, removeArgsToUpdate and
			/// setODDLParams, plus a PromptChangesDict. A caller can therefore send all of these
			/// changes together instead of issuing the separate commands.
			/// </summary>
			void updateArgsAndPromptingSettings(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate, genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams, genrap.logic.intf.types.PromptChangesDict updatePrompt);

			void changeBaseRefOrderExpr(genrap.odl.intf.types.query.SortOrderText value);

			void defaultSort(bool value);

			void changeBaseRefFilterExpr(genrap.logic.intf.types.FilterExpr value);

			void insertImage(genrap.reportschema.@base.RSImage value);

			void toogleBreakGridRows();

			void showHideLastPageFooter();

			void showHideFirstPageHeader();

			void removePageFooter();

			void removePageHeader();

			void removeFooter();

			void removeHeader();

			void showPageFooter();

			void showPageHeader();

			void setGridHeadersFooters(genrap.logic.intf.types.HeaderFooterModify value);

			void toggleEditHeaderFooter();

			void cut();

			void paste(genrap.convertschema.ClipboardDataToPaste data, genrap.reportschema.SelectedRemapperArray selectedRemapper);

			void processDelete();

			void processBackspace();

			void processCaretMove(genrap.logic.intf.types.CaretMove cm);

			void processParElem(genrap.logic.intf.types.ParElem elem);

			void addExpr(genrap.logic.intf.types.AdvExprKind value);

			/// <summary>
			/// Receives the same AdvExprKind that addExpr takes, so one kind value can drive either
			/// command.
			/// </summary>
			void replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind value);

			void setUFName(genrap.ufn.intf.types.UFSchemaElem elem, genrap.ufn.intf.types.UFName name, genrap.ufn.intf.types.ExprFormat format, genrap.ufn.intf.types.DefaultFields fields);

			void autoSetUFNames(genrap.ufn.intf.types.UFSchemaElems elems);

			void setServerOption(genrap.ufn.intf.types.DatabaseServerOption value);

			void setUFNames(genrap.ufn.intf.types.UFNames value);

			void removeUFName(genrap.ufn.intf.types.UFSchemaElem value);

			void setUFExpr(genrap.ufn.intf.types.UFExpr value);

			void removeUFExprs(genrap.odl.intf.types.erschema.EntityAttrRefs value);

			void addUFExprs(genrap.ufn.intf.types.UFPotExprs value);

			void addUserDefRel(genrap.ufn.intf.types.UFUserDefRel value);

			void newFolder(string name, genrap.odl.intf.types.expr.EntityRef parent);

			void setFolderName(genrap.ufn.intf.types.UFFolder folder, string name);

			void removeFolders(genrap.ufn.intf.types.UFFolderArray value);

			void moveToFolder(genrap.ufn.intf.types.UFFolderArray newFolders, genrap.ufn.intf.types.AttrRefArray elems, genrap.ufn.intf.types.UFFolderOption target, genrap.odl.intf.types.expr.EntityRef parent);

			void updateFolderForUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef exprRef, string newName);

			void removeUserDefRels(genrap.logic.intf.types.StringArray value);

			void setUserDefRel(genrap.ufn.intf.types.UFUserDefRel value);

			void putUserDefEnt(genrap.ufn.intf.types.UFUserDefEnt value);

			/// <summary>
			/// Extends putUserDefEnt's single UFUserDefEnt with copy flags, default fields,
			/// relations, a base name, folders, expressions and a UFDefKey, all in one call.
			/// </summary>
			void putUserDefEntExt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull);

			void editEntFilter(string name, genrap.odl.intf.types.expr.ValueExpr filterExpr);

			void removeUserDefEnts(genrap.logic.intf.types.StringArray value);

			void putUserDefKeys(genrap.ufn.intf.types.UFDefKey value);

			void setPrivileges(genrap.odl.intf.types.erschema.SchemaPrivileges value);

			void setViewportWindow(genrap.logic.intf.types.ViewportWindow value);

			/// <summary>
			/// insertInitReport takes this same argument list with an InitReport in front, so a
			/// parameter added to one signature leaves the two differing unless it is added to
			/// both.
			/// </summary>
			void initState(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress);

			/// <summary>
			/// Receives only the UFSchema, which initState also takes among its other arguments.
			/// </summary>
			void initUfs(genrap.ufn.intf.types.UFSchema value);

			void close();

			void expandOuter();

			void expandInner();

			void groupByExprs();

			void groupByEntity();

			void ungroup();

			void addGroupItemByExpr();

			void addGroupItemByEntity();

			void removeGroupItem();

			void groupByMultipleItems(genrap.odl.intf.types.expr.GroupByExpr value);

			void changeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr value);

			void changePageSize(genrap.reportschema.document.PageDim value);

			void find(genrap.logic.intf.types.SearchParams value);

			void viewportCmd(ViewportCmd value);

			void scrollLogY(long value);

			/// <summary>
			/// Width comes before height, both as int.
			/// </summary>
			void setViewSize(int width, int height);

			void incPageNo(int value);

			void setPageNo(int value);

			void setZoom(Zoom value);

			void applyTableGridCellMarginModify(genrap.logic.intf.types.MarginModify value);

			void changeTableGridColsWidth(genrap.reportschema.document.RSColsWidth value);

			void changePageSetup(genrap.logic.intf.types.PageSetup value);

			void changeSimpleDataDict(genrap.reportschema.SimpleDataDict value);

			void changeGridIntoChart(genrap.reportschema.document.ChartDesc desc);

			/// <summary>
			/// Takes no ChartDesc, unlike changeGridIntoChart, so no chart description is passed
			/// back in.
			/// </summary>
			void changeChartIntoGrid();

			void setImageScale(genrap.logic.intf.types.ImageScale value);

			/// <summary>
			/// The expression text comes before its id, unlike changeExpression, which starts with
			/// the base id.
			/// </summary>
			void addExpression(string expr, string id);

			void selectExpression(string value);

			void doInsertPageNumberProc(genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr);

			void setVisualFlags(genrap.config.VisualFlags value);

			/// <summary>
			/// The date arrives as a string, not as a typed date value.
			/// </summary>
			void insertConstDate(string date);

			void resetRendering();

			void applyRenderingStep(genrap.logic.intf.types.RenderingStep value);

			void changeUfnProperties(genrap.ufn.intf.types.UFPropertyArray value);

			void changeRowHeight(genrap.reportschema.document.RSRowsHeight value);

			void expandAggregation();

			void detectGap(GapDetectionSetup setup, string title);

			void stratification(genrap.logic.intf.types.Stratification strat);

			void stratificationDate(genrap.logic.intf.types.StratificationDate strat);

			/// <summary>
			/// Takes the same GroupByExpr type as groupByMultipleItems and
			/// changeBaseRefGroupByExpr.
			/// </summary>
			void detectDuplicate(genrap.odl.intf.types.expr.GroupByExpr value);

			void benfordAnalysis(genrap.logic.intf.types.BenfordOptions benfordOptions);

			void insertInitReport(genrap.reportschema.document.InitReport initReport, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress);

			void editUnionEnt(genrap.odl.intf.types.erschema.UnionEnt unionEnt);
		}
	}
}
