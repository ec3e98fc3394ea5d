namespace genrap.logic.intf.types {

using com.ms.vjsharp.lang;
using schema.runtime.err;

//
// ReportCmd class: variant of report editing commands.
//
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ReportCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed used by GetHashCode when the mixed hash would be 0, so that 0 stays free to mean "not
    /// yet computed".
    /// </summary>
    private const int TYPE_HASH = 1650612038;
    /// <summary>
    /// Lazily filled cache for GetHashCode. 0 means not computed yet; a computed value is never
    /// stored as 0.
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag from 0 to 101 that picks which command this is. The number each factory passes must
    /// match the one its is-test compares against. The accessors, match, matchUnpack, ToString and
    /// MyMM.invoke all depend on that pairing.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload whose runtime type is fixed by the variant, such as SetCaretPosCmd for variant 1.
    /// The constructor never lets it be null.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Private, so the create factories are the only way to set a variant. Every variant passed
    /// here lies in 0..101.
    /// </summary>
    private ReportCmd(int variant, object value) {
        this.hash = 0;
        // A null payload fails here, before any field is set. So every built ReportCmd has a
        // non-null value, and the null branches in eq and GetHashCode do not run for such objects.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    //
    // Factories.
    //

    public static ReportCmd createCombine(ReportCmdCombine value) {
        // Variant 0 wraps a pair of commands. mkCombine builds this as a ReportCmdCombine from two
        // ReportCmds.
        return new ReportCmd(0, value);
    }

    public static ReportCmd createSetCaretPos(SetCaretPosCmd value) {
        return new ReportCmd(1, value);
    }

    public static ReportCmd createSetCaret(SetCaretCmd value) {
        return new ReportCmd(2, value);
    }

    public static ReportCmd createInsertChar(InsertCharCmd value) {
        return new ReportCmd(3, value);
    }

    public static ReportCmd createInsertBr(InsertBrCmd value) {
        return new ReportCmd(4, value);
    }

    public static ReportCmd createInsertNbsp(InsertNbspCmd value) {
        return new ReportCmd(5, value);
    }

    public static ReportCmd createInsertPageBr(InsertPageBrCmd value) {
        return new ReportCmd(6, value);
    }

    public static ReportCmd createInsertNewLine(InsertNewLineCmd value) {
        return new ReportCmd(7, value);
    }

    public static ReportCmd createInsertHTab(InsertHTabCmd value) {
        return new ReportCmd(8, value);
    }

    public static ReportCmd createChangeDefHTabSize(ChangeDefHTabSizeCmd value) {
        return new ReportCmd(9, value);
    }

    public static ReportCmd createInsertImage(InsertImageCmd value) {
        return new ReportCmd(10, value);
    }

    public static ReportCmd createSetImageScale(SetImageScaleCmd value) {
        return new ReportCmd(11, value);
    }

    public static ReportCmd createInsertBarcode(InsertBarcodeCmd value) {
        return new ReportCmd(12, value);
    }

    public static ReportCmd createEditBarcode(EditBarcodeCmd value) {
        return new ReportCmd(13, value);
    }

    public static ReportCmd createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd value) {
        return new ReportCmd(14, value);
    }

    /// <summary>
    /// DeleteChartElem has no Cmd suffix, unlike most payload types. Use the name as it stands
    /// wherever this variant appears.
    /// </summary>
    public static ReportCmd createDeleteChartElem(DeleteChartElem value) {
        return new ReportCmd(15, value);
    }

    public static ReportCmd createInsertAnchor(InsertAnchorCmd value) {
        return new ReportCmd(16, value);
    }

    public static ReportCmd createEditAnchor(EditAnchorCmd value) {
        return new ReportCmd(17, value);
    }

    public static ReportCmd createBackspace(BackspaceCmd value) {
        return new ReportCmd(18, value);
    }

    public static ReportCmd createDelete(DeleteCmd value) {
        return new ReportCmd(19, value);
    }

    public static ReportCmd createCut(CutCmd value) {
        return new ReportCmd(20, value);
    }

    public static ReportCmd createPaste(PasteCmd value) {
        return new ReportCmd(21, value);
    }

    public static ReportCmd createPasteAtPlace(PasteAtPlaceCmd value) {
        return new ReportCmd(22, value);
    }

    public static ReportCmd createCutAndPaste(CutAndPasteCmd value) {
        return new ReportCmd(23, value);
    }

    public static ReportCmd createApplyStyle(ApplyStyleCmd value) {
        return new ReportCmd(24, value);
    }

    public static ReportCmd createApplyBorderStyle(ApplyBorderStyleCmd value) {
        return new ReportCmd(25, value);
    }

    public static ReportCmd createApplyBackgroundStyle(ApplyBackgroundStyleCmd value) {
        return new ReportCmd(26, value);
    }

    public static ReportCmd createSetColumnWidth(SetColumnWidthCmd value) {
        return new ReportCmd(27, value);
    }

    public static ReportCmd createSetRowHeight(SetRowHeightCmd value) {
        return new ReportCmd(28, value);
    }

    public static ReportCmd createMoveGridCol(MoveGridColCmd value) {
        return new ReportCmd(29, value);
    }

    public static ReportCmd createChangeDocMargin(ChangeMarginCmd value) {
        return new ReportCmd(30, value);
    }

    public static ReportCmd createChangeHeaderFooterStyle(ChangeHeaderFooterStyleCmd value) {
        return new ReportCmd(31, value);
    }

    public static ReportCmd createSetSpecialHeaders(SetSpecialHeadersCmd value) {
        return new ReportCmd(32, value);
    }

    public static ReportCmd createStartEditHeadersMode(StartEditHeadersModeCmd value) {
        return new ReportCmd(33, value);
    }

    public static ReportCmd createStopEditHeadersMode(StopEditHeadersModeCmd value) {
        return new ReportCmd(34, value);
    }

    public static ReportCmd createCreateTable(CreateTableCmd value) {
        return new ReportCmd(35, value);
    }

    public static ReportCmd createCreateChart(CreateChartCmd value) {
        return new ReportCmd(36, value);
    }

    public static ReportCmd createEditChart(EditChartCmd value) {
        return new ReportCmd(37, value);
    }

    public static ReportCmd createChangeChartElemStyle(ChangeChartElemStyleCmd value) {
        return new ReportCmd(38, value);
    }

    public static ReportCmd createChangeExpr(ChangeExprCmd value) {
        return new ReportCmd(39, value);
    }

    public static ReportCmd createInsertExpr(InsertExprCmd value) {
        return new ReportCmd(40, value);
    }

    public static ReportCmd createSelectExpr(SelectExprCmd value) {
        return new ReportCmd(41, value);
    }

    public static ReportCmd createChangeExprFormat(ChangeExprFormatCmd value) {
        return new ReportCmd(42, value);
    }

    public static ReportCmd createInsertRow(InsertRowCmd value) {
        return new ReportCmd(43, value);
    }

    public static ReportCmd createInsertCol(InsertColCmd value) {
        return new ReportCmd(44, value);
    }

    public static ReportCmd createSplitCell(SplitCellCmd value) {
        return new ReportCmd(45, value);
    }

    public static ReportCmd createMergeCells(MergeCellsCmd value) {
        return new ReportCmd(46, value);
    }

    public static ReportCmd createChangeBaseRefFilterExpr(ChangeFilterCmd value) {
        return new ReportCmd(47, value);
    }

    /// <summary>
    /// The payload type is ChangeSortOrder, not a ...Cmd type. The factory name and the payload
    /// name differ here.
    /// </summary>
    public static ReportCmd createChangeBaseRefSortOrder(ChangeSortOrder value) {
        return new ReportCmd(48, value);
    }

    public static ReportCmd createChangeBaseRefGroupByExpr(ChangeGroupByCmd value) {
        return new ReportCmd(49, value);
    }

    public static ReportCmd createCreateCondSel(CreateCondSelCmd value) {
        return new ReportCmd(50, value);
    }

    public static ReportCmd createChangeCondSel(ChangeCondSelCmd value) {
        return new ReportCmd(51, value);
    }

    public static ReportCmd createRemoveCondSel(RemoveCondSelCmd value) {
        return new ReportCmd(52, value);
    }

    public static ReportCmd createMoveCondSel(MoveCondSelCmd value) {
        return new ReportCmd(53, value);
    }

    public static ReportCmd createGotoCondSel(GotoCondSelCmd value) {
        return new ReportCmd(54, value);
    }

    public static ReportCmd createCreateRptLink(CreateRptLinkCmd value) {
        return new ReportCmd(55, value);
    }

    public static ReportCmd createModifyRptLink(ModifyRptLinkCmd value) {
        return new ReportCmd(56, value);
    }

    public static ReportCmd createRemoveRptLink(RemoveRptLinkCmd value) {
        return new ReportCmd(57, value);
    }

    public static ReportCmd createInsertDetailsRow(InsertDetailRowCmd value) {
        return new ReportCmd(58, value);
    }

    public static ReportCmd createShowHeader(ShowHeaderCmd value) {
        return new ReportCmd(59, value);
    }

    public static ReportCmd createShowFooter(ShowFooterCmd value) {
        return new ReportCmd(60, value);
    }

    public static ReportCmd createShowHideLastPageFooter(ShowHideLastPageFooterCmd value) {
        return new ReportCmd(61, value);
    }

    public static ReportCmd createShowHideFirstPageHeader(ShowHideFirstPageHeaderCmd value) {
        return new ReportCmd(62, value);
    }

    public static ReportCmd createRemovePageFooter(RemovePageFooterCmd value) {
        return new ReportCmd(63, value);
    }

    public static ReportCmd createRemovePageHeader(RemovePageHeaderCmd value) {
        return new ReportCmd(64, value);
    }

    public static ReportCmd createRemoveFooter(RemoveFooterCmd value) {
        return new ReportCmd(65, value);
    }

    public static ReportCmd createRemoveHeader(RemoveHeaderCmd value) {
        return new ReportCmd(66, value);
    }

    public static ReportCmd createShowPageFooter(ShowPageFooterCmd value) {
        return new ReportCmd(67, value);
    }

    public static ReportCmd createShowPageHeader(ShowPageHeaderCmd value) {
        return new ReportCmd(68, value);
    }

    public static ReportCmd createSetGridHeadersFooters(SetGridHeadersFootersCmd value) {
        return new ReportCmd(69, value);
    }

    public static ReportCmd createToogleBreakGridRows(ToogleBreakGridRowsCmd value) {
        return new ReportCmd(70, value);
    }

    public static ReportCmd createAddExpr(AddExprCmd value) {
        return new ReportCmd(71, value);
    }

    public static ReportCmd createGroupBy(GroupByCmd value) {
        return new ReportCmd(72, value);
    }

    public static ReportCmd createGroupByExpr(GroupByExprCmd value) {
        return new ReportCmd(73, value);
    }

    public static ReportCmd createUngroup(UngroupCmd value) {
        return new ReportCmd(74, value);
    }

    public static ReportCmd createAddGroupItem(AddGroupItemCmd value) {
        return new ReportCmd(75, value);
    }

    public static ReportCmd createRemoveGroupItem(RemoveGroupItemCmd value) {
        return new ReportCmd(76, value);
    }

    public static ReportCmd createSetQueryParams(SetQueryParamsCmd value) {
        return new ReportCmd(77, value);
    }

    /// <summary>
    /// The factory says Params (plural) but the payload type is RemoveOddlParamCmd (singular). The
    /// accessor and the handler method keep the plural form.
    /// </summary>
    public static ReportCmd createRemoveOddlParams(RemoveOddlParamCmd value) {
        return new ReportCmd(78, value);
    }

    /// <summary>
    /// UpdatePromptingSettings is both the payload type's name and the handler method's name.
    /// </summary>
    public static ReportCmd createUpdatePromptingSettings(UpdatePromptingSettings value) {
        return new ReportCmd(79, value);
    }

    public static ReportCmd createExpandInner(ExpandInnerCmd value) {
        return new ReportCmd(80, value);
    }

    public static ReportCmd createExpandOuter(ExpandOuterCmd value) {
        return new ReportCmd(81, value);
    }

    public static ReportCmd createChangePageSize(ChangePageSize value) {
        return new ReportCmd(82, value);
    }

    public static ReportCmd createApplyTableGridCellMarginModify(ApplyTableGridCellMarginModifyCmd value) {
        return new ReportCmd(83, value);
    }

    public static ReportCmd createChangeTableGridColsWidth(ChangeTableGridColsWidthCmd value) {
        return new ReportCmd(84, value);
    }

    /// <summary>
    /// The factory says RowsHeight but the payload type is ChangeTableRowHeight.
    /// </summary>
    public static ReportCmd createChangeTableRowsHeight(ChangeTableRowHeight value) {
        return new ReportCmd(85, value);
    }

    public static ReportCmd createChangePageSetup(ChangePageSetup value) {
        return new ReportCmd(86, value);
    }

    public static ReportCmd createChangeGridIntoChart(ChangeGridIntoChartCmd value) {
        return new ReportCmd(87, value);
    }

    public static ReportCmd createChangeChartIntoGrid(ChangeChartIntoGridCmd value) {
        return new ReportCmd(88, value);
    }

    public static ReportCmd createInsertPageNumber(InsertPageNumberCmd value) {
        return new ReportCmd(89, value);
    }

    public static ReportCmd createResizeChart(ResizeChartCmd value) {
        return new ReportCmd(90, value);
    }

    public static ReportCmd createSetChartIndent(SetChartIndentCmd value) {
        return new ReportCmd(91, value);
    }

    public static ReportCmd createInsertConstDate(InsertConstDateCmd value) {
        return new ReportCmd(92, value);
    }

    public static ReportCmd createReplaceGridWithExpr(ReplaceGridWithExprCmd value) {
        return new ReportCmd(93, value);
    }

    public static ReportCmd createExpandAggregation(ExpandAggregationCmd value) {
        return new ReportCmd(94, value);
    }

    public static ReportCmd createStratification(StratificationCmd value) {
        return new ReportCmd(95, value);
    }

    public static ReportCmd createStratificationDate(StratificationDateCmd value) {
        return new ReportCmd(96, value);
    }

    public static ReportCmd createDetectGapSelect(DetectGapSelectCmd value) {
        return new ReportCmd(97, value);
    }

    public static ReportCmd createDetectGapFilter(DetectGapFilterCmd value) {
        return new ReportCmd(98, value);
    }

    public static ReportCmd createDetectDuplicate(DetectDuplicate value) {
        return new ReportCmd(99, value);
    }

    public static ReportCmd createBenfordAnalysis(BenfordAnalysis value) {
        return new ReportCmd(100, value);
    }

    public static ReportCmd createInsertInitReport(InsertInitReportCmd value) {
        // Highest variant number. A new command needs the next free number, plus a matching entry
        // in every is/as/match/matchUnpack/ToString/MyMM/MyMMIntf/MMIntf list.
        return new ReportCmd(101, value);
    }

    //
    // Constructors.
    //

    public static ReportCmd mkCombine(ReportCmd first, ReportCmd second) {
        // Builds the ReportCmdCombine payload first, then tags it. Each mk method follows this
        // pattern, with its parameters passed on in the same order as declared.
        return ReportCmd.createCombine(ReportCmdCombine.create(first, second));
    }

    public static ReportCmd mkSetCaretPos(string userId, genrap.geom.intf.types.CaretPos caretPos) {
        return ReportCmd.createSetCaretPos(SetCaretPosCmd.create(userId, caretPos));
    }

    public static ReportCmd mkSetCaret(string userId, genrap.reportschema.selAndPtrs.RSCaret rsCaret) {
        return ReportCmd.createSetCaret(SetCaretCmd.create(userId, rsCaret));
    }

    public static ReportCmd mkInsertChar(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string character, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertChar(InsertCharCmd.create(userId, schema, character, style));
    }

    public static ReportCmd mkInsertBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertBr(InsertBrCmd.create(userId, schema, style));
    }

    public static ReportCmd mkInsertNbsp(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertNbsp(InsertNbspCmd.create(userId, schema, style));
    }

    public static ReportCmd mkInsertPageBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertPageBr(InsertPageBrCmd.create(userId, schema, style));
    }

    public static ReportCmd mkInsertNewLine(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertNewLine(InsertNewLineCmd.create(userId, schema, style));
    }

    public static ReportCmd mkInsertHTab(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertHTab(InsertHTabCmd.create(userId, schema, style));
    }

    public static ReportCmd mkChangeDefHTabSize(string userId, genrap.reportschema.@base.Length length) {
        return ReportCmd.createChangeDefHTabSize(ChangeDefHTabSizeCmd.create(userId, length));
    }

    public static ReportCmd mkInsertImage(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertImage(InsertImageCmd.create(userId, schema, image, style));
    }

    public static ReportCmd mkSetImageScale(string userId, genrap.manip.intf.types.ManipImageScale scale) {
        return ReportCmd.createSetImageScale(SetImageScaleCmd.create(userId, scale));
    }

    public static ReportCmd mkInsertBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertBarcode(InsertBarcodeCmd.create(userId, schema, ufn, barcode, style));
    }

    public static ReportCmd mkEditBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createEditBarcode(EditBarcodeCmd.create(userId, schema, ufn, barcode, style));
    }

    public static ReportCmd mkChangeBarcodeIntoExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, string expr, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd.create(userId, schema, ufn, expr, style));
    }

    public static ReportCmd mkDeleteChartElem(string userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
        return ReportCmd.createDeleteChartElem(DeleteChartElem.create(userId, chartElemPtr));
    }

    public static ReportCmd mkInsertAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createInsertAnchor(InsertAnchorCmd.create(userId, anchor, style, schema));
    }

    public static ReportCmd mkEditAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createEditAnchor(EditAnchorCmd.create(userId, anchor, style, schema));
    }

    public static ReportCmd mkBackspace(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createBackspace(BackspaceCmd.create(userId, schema));
    }

    public static ReportCmd mkDelete(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createDelete(DeleteCmd.create(userId, schema));
    }

    public static ReportCmd mkCut(string userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent) {
        return ReportCmd.createCut(CutCmd.create(userId, schema, permanent));
    }

    public static ReportCmd mkPaste(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createPaste(PasteCmd.create(userId, eRSchema, clipboard, remappers, style));
    }

    public static ReportCmd mkPasteAtPlace(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createPasteAtPlace(PasteAtPlaceCmd.create(userId, place, eRSchema, clipboard, remappers, style));
    }

    public static ReportCmd mkCutAndPaste(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createCutAndPaste(CutAndPasteCmd.create(userId, place, eRSchema, remappers, style));
    }

    public static ReportCmd mkApplyStyle(string userId, ELStyle style) {
        return ReportCmd.createApplyStyle(ApplyStyleCmd.create(userId, style));
    }

    public static ReportCmd mkApplyBorderStyle(string userId, BordersStyleArray borderStyle, genrap.manip.intf.types.AddBorderThicknessModifier addBorderThickness) {
        return ReportCmd.createApplyBorderStyle(ApplyBorderStyleCmd.create(userId, borderStyle, addBorderThickness));
    }

    public static ReportCmd mkApplyBackgroundStyle(string userId, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
        return ReportCmd.createApplyBackgroundStyle(ApplyBackgroundStyleCmd.create(userId, backgroundStyle));
    }

    public static ReportCmd mkSetColumnWidth(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, genrap.reportschema.TableHDims widths) {
        return ReportCmd.createSetColumnWidth(SetColumnWidthCmd.create(userId, ptr, pos, widths));
    }

    public static ReportCmd mkSetRowHeight(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int row, genrap.reportschema.@base.Length height) {
        return ReportCmd.createSetRowHeight(SetRowHeightCmd.create(userId, ptr, pos, row, height));
    }

    public static ReportCmd mkMoveGridCol(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol) {
        return ReportCmd.createMoveGridCol(MoveGridColCmd.create(userId, ptr, pos, fromCol, toCol));
    }

    public static ReportCmd mkChangeDocMargin(string userId, MarginModify margin) {
        return ReportCmd.createChangeDocMargin(ChangeMarginCmd.create(userId, margin));
    }

    public static ReportCmd mkChangeHeaderFooterStyle(string userId, HeaderFooterStyle style) {
        return ReportCmd.createChangeHeaderFooterStyle(ChangeHeaderFooterStyleCmd.create(userId, style));
    }

    public static ReportCmd mkSetSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
        return ReportCmd.createSetSpecialHeaders(SetSpecialHeadersCmd.create(userId, headersPresence, pagesCount));
    }

    public static ReportCmd mkStartEditHeadersMode(string userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter destination, genrap.geom.intf.types.CaretPos returnCaret) {
        return ReportCmd.createStartEditHeadersMode(StartEditHeadersModeCmd.create(userId, pageNo, pagesCount, destination, returnCaret));
    }

    public static ReportCmd mkStopEditHeadersMode(string userId) {
        return ReportCmd.createStopEditHeadersMode(StopEditHeadersModeCmd.create(userId));
    }

    public static ReportCmd mkCreateTable(string userId, genrap.odl.intf.types.erschema.ERSchema schema, int cols, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border) {
        return ReportCmd.createCreateTable(CreateTableCmd.create(userId, schema, cols, rows, style, border));
    }

    public static ReportCmd mkCreateChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
        return ReportCmd.createCreateChart(CreateChartCmd.create(userId, schema, ufn, chart));
    }

    public static ReportCmd mkEditChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
        return ReportCmd.createEditChart(EditChartCmd.create(userId, schema, ufn, chart));
    }

    public static ReportCmd mkChangeChartElemStyle(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, genrap.reportschema.document.ChartStyleModify chartModify) {
        return ReportCmd.createChangeChartElemStyle(ChangeChartElemStyleCmd.create(userId, chartElemPtr, chartModify));
    }

    public static ReportCmd mkChangeExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string baseExprId, string expr, string newExprId, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createChangeExpr(ChangeExprCmd.create(userId, schema, baseExprId, expr, newExprId, ufn));
    }

    public static ReportCmd mkInsertExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createInsertExpr(InsertExprCmd.create(userId, schema, expr, newExprId, style, ufn));
    }

    public static ReportCmd mkSelectExpr(string userId, string exprId) {
        return ReportCmd.createSelectExpr(SelectExprCmd.create(userId, exprId));
    }

    public static ReportCmd mkChangeExprFormat(string userId, genrap.reportschema.document.ExprFormat format) {
        return ReportCmd.createChangeExprFormat(ChangeExprFormatCmd.create(userId, format));
    }

    public static ReportCmd mkInsertRow(string userId, bool isInsertedAbove) {
        return ReportCmd.createInsertRow(InsertRowCmd.create(userId, isInsertedAbove));
    }

    public static ReportCmd mkInsertCol(string userId, bool isInsertedAfter) {
        return ReportCmd.createInsertCol(InsertColCmd.create(userId, isInsertedAfter));
    }

    public static ReportCmd mkSplitCell(string userId, int rows, int cols) {
        return ReportCmd.createSplitCell(SplitCellCmd.create(userId, rows, cols));
    }

    public static ReportCmd mkMergeCells(string userId) {
        return ReportCmd.createMergeCells(MergeCellsCmd.create(userId));
    }

    public static ReportCmd mkChangeBaseRefFilterExpr(string userId, genrap.odl.intf.types.expr.ValueExpr filter) {
        return ReportCmd.createChangeBaseRefFilterExpr(ChangeFilterCmd.create(userId, filter));
    }

    public static ReportCmd mkChangeBaseRefSortOrder(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.SortOrderText sort, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createChangeBaseRefSortOrder(ChangeSortOrder.create(userId, schema, sort, ufn));
    }

    public static ReportCmd mkChangeBaseRefGroupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr) {
        return ReportCmd.createChangeBaseRefGroupByExpr(ChangeGroupByCmd.create(userId, gbExpr));
    }

    /// <summary>
    /// gridCellsOrNull is a boxed java.lang.Boolean, so three states are possible: true, false or
    /// null. MyMM.invoke reads it back through tryGetGridCells.
    /// </summary>
    public static ReportCmd mkCreateCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string title, string expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCellsOrNull) {
        return ReportCmd.createCreateCondSel(CreateCondSelCmd.create(userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull));
    }

    /// <summary>
    /// ix and ixx are forwarded unchanged to ChangeCondSelCmd.create. This factory does no range
    /// check on them.
    /// </summary>
    public static ReportCmd mkChangeCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createChangeCondSel(ChangeCondSelCmd.create(userId, schema, mod, sel, ix, ixx, ufn));
    }

    public static ReportCmd mkRemoveCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
        return ReportCmd.createRemoveCondSel(RemoveCondSelCmd.create(userId, sel, ix, ixx));
    }

    /// <summary>
    /// fromIx and toIx come before ixx here, unlike Remove/Goto, where ix comes before ixx. Keep
    /// this order when calling.
    /// </summary>
    public static ReportCmd mkMoveCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int fromIx, int toIx, int ixx) {
        return ReportCmd.createMoveCondSel(MoveCondSelCmd.create(userId, sel, fromIx, toIx, ixx));
    }

    public static ReportCmd mkGotoCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
        return ReportCmd.createGotoCondSel(GotoCondSelCmd.create(userId, sel, ix, ixx));
    }

    public static ReportCmd mkCreateRptLink(string userId, string title, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RptLinkDest dest, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createCreateRptLink(CreateRptLinkCmd.create(userId, title, sel, dest, schema, ufn));
    }

    public static ReportCmd mkModifyRptLink(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createModifyRptLink(ModifyRptLinkCmd.create(userId, modifier, schema, ufn));
    }

    public static ReportCmd mkRemoveRptLink(string userId, genrap.manip.intf.types.ContentSelPtr contentSelPtr) {
        return ReportCmd.createRemoveRptLink(RemoveRptLinkCmd.create(userId, contentSelPtr));
    }

    public static ReportCmd mkInsertDetailsRow(string userId) {
        return ReportCmd.createInsertDetailsRow(InsertDetailRowCmd.create(userId));
    }

    public static ReportCmd mkShowHeader(string userId) {
        return ReportCmd.createShowHeader(ShowHeaderCmd.create(userId));
    }

    public static ReportCmd mkShowFooter(string userId) {
        return ReportCmd.createShowFooter(ShowFooterCmd.create(userId));
    }

    public static ReportCmd mkShowHideLastPageFooter(string userId) {
        return ReportCmd.createShowHideLastPageFooter(ShowHideLastPageFooterCmd.create(userId));
    }

    public static ReportCmd mkShowHideFirstPageHeader(string userId) {
        return ReportCmd.createShowHideFirstPageHeader(ShowHideFirstPageHeaderCmd.create(userId));
    }

    public static ReportCmd mkRemovePageFooter(string userId) {
        return ReportCmd.createRemovePageFooter(RemovePageFooterCmd.create(userId));
    }

    public static ReportCmd mkRemovePageHeader(string userId) {
        return ReportCmd.createRemovePageHeader(RemovePageHeaderCmd.create(userId));
    }

    public static ReportCmd mkRemoveFooter(string userId) {
        return ReportCmd.createRemoveFooter(RemoveFooterCmd.create(userId));
    }

    public static ReportCmd mkRemoveHeader(string userId) {
        return ReportCmd.createRemoveHeader(RemoveHeaderCmd.create(userId));
    }

    public static ReportCmd mkShowPageFooter(string userId) {
        return ReportCmd.createShowPageFooter(ShowPageFooterCmd.create(userId));
    }

    public static ReportCmd mkShowPageHeader(string userId) {
        return ReportCmd.createShowPageHeader(ShowPageHeaderCmd.create(userId));
    }

    public static ReportCmd mkSetGridHeadersFooters(string userId, HeaderFooterModify hf) {
        return ReportCmd.createSetGridHeadersFooters(SetGridHeadersFootersCmd.create(userId, hf));
    }

    public static ReportCmd mkToogleBreakGridRows(string userId) {
        return ReportCmd.createToogleBreakGridRows(ToogleBreakGridRowsCmd.create(userId));
    }

    public static ReportCmd mkAddExpr(string userId, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createAddExpr(AddExprCmd.create(userId, caret, kind, style));
    }

    public static ReportCmd mkGroupBy(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
        return ReportCmd.createGroupBy(GroupByCmd.create(userId, item, style, erschema));
    }

    public static ReportCmd mkGroupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
        return ReportCmd.createGroupByExpr(GroupByExprCmd.create(userId, item, style, erschema));
    }

    public static ReportCmd mkUngroup(string userId) {
        return ReportCmd.createUngroup(UngroupCmd.create(userId));
    }

    public static ReportCmd mkAddGroupItem(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createAddGroupItem(AddGroupItemCmd.create(userId, item, style));
    }

    public static ReportCmd mkRemoveGroupItem(string userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
        return ReportCmd.createRemoveGroupItem(RemoveGroupItemCmd.create(userId, erschema));
    }

    public static ReportCmd mkSetQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
        return ReportCmd.createSetQueryParams(SetQueryParamsCmd.create(userId, qparams, vparams));
    }

    public static ReportCmd mkRemoveOddlParams(string userId, ODDLParamKeys paramKey) {
        return ReportCmd.createRemoveOddlParams(RemoveOddlParamCmd.create(userId, paramKey));
    }

    public static ReportCmd mkUpdatePromptingSettings(string userId, PromptChangesDict prompts) {
        return ReportCmd.createUpdatePromptingSettings(UpdatePromptingSettings.create(userId, prompts));
    }

    public static ReportCmd mkExpandInner(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createExpandInner(ExpandInnerCmd.create(userId, schema));
    }

    public static ReportCmd mkExpandOuter(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createExpandOuter(ExpandOuterCmd.create(userId, schema));
    }

    public static ReportCmd mkChangePageSize(string userId, genrap.reportschema.document.PageDim pageDim) {
        return ReportCmd.createChangePageSize(ChangePageSize.create(userId, pageDim));
    }

    public static ReportCmd mkApplyTableGridCellMarginModify(string userId, MarginModify marginMod) {
        return ReportCmd.createApplyTableGridCellMarginModify(ApplyTableGridCellMarginModifyCmd.create(userId, marginMod));
    }

    public static ReportCmd mkChangeTableGridColsWidth(string userId, genrap.reportschema.document.RSColsWidth colsWidth) {
        return ReportCmd.createChangeTableGridColsWidth(ChangeTableGridColsWidthCmd.create(userId, colsWidth));
    }

    public static ReportCmd mkChangeTableRowsHeight(string userId, genrap.reportschema.document.RSRowsHeight height) {
        return ReportCmd.createChangeTableRowsHeight(ChangeTableRowHeight.create(userId, height));
    }

    public static ReportCmd mkChangePageSetup(string userId, PageSetup setup, int pagesCount) {
        return ReportCmd.createChangePageSetup(ChangePageSetup.create(userId, setup, pagesCount));
    }

    public static ReportCmd mkChangeGridIntoChart(string userId, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc) {
        return ReportCmd.createChangeGridIntoChart(ChangeGridIntoChartCmd.create(userId, erschema, desc));
    }

    public static ReportCmd mkChangeChartIntoGrid(string userId, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createChangeChartIntoGrid(ChangeChartIntoGridCmd.create(userId, style));
    }

    public static ReportCmd mkInsertPageNumber(string userId, genrap.odl.intf.types.erschema.ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, genrap.manip.intf.types.NewElemStyle style, int pageCount) {
        return ReportCmd.createInsertPageNumber(InsertPageNumberCmd.create(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount));
    }

    public static ReportCmd mkResizeChart(string userId, genrap.reportschema.document.Size size, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
        return ReportCmd.createResizeChart(ResizeChartCmd.create(userId, size, pos, contPtr));
    }

    public static ReportCmd mkSetChartIndent(string userId, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
        return ReportCmd.createSetChartIndent(SetChartIndentCmd.create(userId, indent, pos, contPtr));
    }

    /// <summary>
    /// date comes before userId, unlike nearly every other command. Swapping the two strings still
    /// compiles, because both are string.
    /// </summary>
    public static ReportCmd mkInsertConstDate(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createInsertConstDate(InsertConstDateCmd.create(date, userId, style, schema));
    }

    public static ReportCmd mkReplaceGridWithExpr(string userId, genrap.manip.intf.types.NewElemStyle style, genrap.manip.intf.types.AdvExprKind kind) {
        return ReportCmd.createReplaceGridWithExpr(ReplaceGridWithExprCmd.create(userId, style, kind));
    }

    public static ReportCmd mkExpandAggregation(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.ufn.intf.types.UFSchema ufs, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createExpandAggregation(ExpandAggregationCmd.create(userId, eRSchema, ufs, style));
    }

    public static ReportCmd mkStratification(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.Stratification strat) {
        return ReportCmd.createStratification(StratificationCmd.create(userId, item, style, erschema, strat));
    }

    public static ReportCmd mkStratificationDate(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.StratificationDate strat) {
        return ReportCmd.createStratificationDate(StratificationDateCmd.create(userId, item, style, erschema, strat));
    }

    /// <summary>
    /// userId sits fifth here, after caret. The same order is repeated in
    /// DetectGapSelectCmd.create, MMIntf.detectGapSelect and MyMM.invoke.
    /// </summary>
    public static ReportCmd mkDetectGapSelect(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.document.RSStyleModifier modifier, string title, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
        return ReportCmd.createDetectGapSelect(DetectGapSelectCmd.create(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn));
    }

    /// <summary>
    /// userId comes third here, after gapDetectionDesc and caret.
    /// </summary>
    public static ReportCmd mkDetectGapFilter(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
        return ReportCmd.createDetectGapFilter(DetectGapFilterCmd.create(gapDetectionDesc, caret, userId, style, schema));
    }

    public static ReportCmd mkDetectDuplicate(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
        return ReportCmd.createDetectDuplicate(DetectDuplicate.create(userId, item, style, erschema));
    }

    /// <summary>
    /// benfordOptions comes before userId. The same order is used in MMIntf.benfordAnalysis.
    /// </summary>
    public static ReportCmd mkBenfordAnalysis(genrap.manip.intf.types.BenfordOptions benfordOptions, string userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
        return ReportCmd.createBenfordAnalysis(BenfordAnalysis.create(benfordOptions, userId, erschema));
    }

    public static ReportCmd mkInsertInitReport(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style) {
        return ReportCmd.createInsertInitReport(InsertInitReportCmd.create(userId, schema, ufn, initReport, style));
    }

    // 
    // Tests.
    //
    public virtual bool isCombine() {
        // Each is-test only compares the tag. It does not check the payload's runtime type.
        return this.variant == 0;
    }

    public virtual bool isSetCaretPos() {
        return this.variant == 1;
    }

    public virtual bool isSetCaret() {
        return this.variant == 2;
    }

    public virtual bool isInsertChar() {
        return this.variant == 3;
    }

    public virtual bool isInsertBr() {
        return this.variant == 4;
    }

    public virtual bool isInsertNbsp() {
        return this.variant == 5;
    }

    public virtual bool isInsertPageBr() {
        return this.variant == 6;
    }

    public virtual bool isInsertNewLine() {
        return this.variant == 7;
    }

    public virtual bool isInsertHTab() {
        return this.variant == 8;
    }

    public virtual bool isChangeDefHTabSize() {
        return this.variant == 9;
    }

    public virtual bool isInsertImage() {
        return this.variant == 10;
    }

    public virtual bool isSetImageScale() {
        return this.variant == 11;
    }

    public virtual bool isInsertBarcode() {
        return this.variant == 12;
    }

    public virtual bool isEditBarcode() {
        return this.variant == 13;
    }

    public virtual bool isChangeBarcodeIntoExpr() {
        return this.variant == 14;
    }

    public virtual bool isDeleteChartElem() {
        return this.variant == 15;
    }

    public virtual bool isInsertAnchor() {
        return this.variant == 16;
    }

    public virtual bool isEditAnchor() {
        return this.variant == 17;
    }

    public virtual bool isBackspace() {
        return this.variant == 18;
    }

    public virtual bool isDelete() {
        return this.variant == 19;
    }

    public virtual bool isCut() {
        return this.variant == 20;
    }

    public virtual bool isPaste() {
        return this.variant == 21;
    }

    public virtual bool isPasteAtPlace() {
        return this.variant == 22;
    }

    public virtual bool isCutAndPaste() {
        return this.variant == 23;
    }

    public virtual bool isApplyStyle() {
        return this.variant == 24;
    }

    public virtual bool isApplyBorderStyle() {
        return this.variant == 25;
    }

    public virtual bool isApplyBackgroundStyle() {
        return this.variant == 26;
    }

    public virtual bool isSetColumnWidth() {
        return this.variant == 27;
    }

    public virtual bool isSetRowHeight() {
        return this.variant == 28;
    }

    public virtual bool isMoveGridCol() {
        return this.variant == 29;
    }

    public virtual bool isChangeDocMargin() {
        return this.variant == 30;
    }

    public virtual bool isChangeHeaderFooterStyle() {
        return this.variant == 31;
    }

    public virtual bool isSetSpecialHeaders() {
        return this.variant == 32;
    }

    public virtual bool isStartEditHeadersMode() {
        return this.variant == 33;
    }

    public virtual bool isStopEditHeadersMode() {
        return this.variant == 34;
    }

    public virtual bool isCreateTable() {
        return this.variant == 35;
    }

    public virtual bool isCreateChart() {
        return this.variant == 36;
    }

    public virtual bool isEditChart() {
        return this.variant == 37;
    }

    public virtual bool isChangeChartElemStyle() {
        return this.variant == 38;
    }

    public virtual bool isChangeExpr() {
        return this.variant == 39;
    }

    public virtual bool isInsertExpr() {
        return this.variant == 40;
    }

    public virtual bool isSelectExpr() {
        return this.variant == 41;
    }

    public virtual bool isChangeExprFormat() {
        return this.variant == 42;
    }

    public virtual bool isInsertRow() {
        return this.variant == 43;
    }

    public virtual bool isInsertCol() {
        return this.variant == 44;
    }

    public virtual bool isSplitCell() {
        return this.variant == 45;
    }

    public virtual bool isMergeCells() {
        return this.variant == 46;
    }

    public virtual bool isChangeBaseRefFilterExpr() {
        return this.variant == 47;
    }

    public virtual bool isChangeBaseRefSortOrder() {
        return this.variant == 48;
    }

    public virtual bool isChangeBaseRefGroupByExpr() {
        return this.variant == 49;
    }

    public virtual bool isCreateCondSel() {
        return this.variant == 50;
    }

    public virtual bool isChangeCondSel() {
        return this.variant == 51;
    }

    public virtual bool isRemoveCondSel() {
        return this.variant == 52;
    }

    public virtual bool isMoveCondSel() {
        return this.variant == 53;
    }

    public virtual bool isGotoCondSel() {
        return this.variant == 54;
    }

    public virtual bool isCreateRptLink() {
        return this.variant == 55;
    }

    public virtual bool isModifyRptLink() {
        return this.variant == 56;
    }

    public virtual bool isRemoveRptLink() {
        return this.variant == 57;
    }

    public virtual bool isInsertDetailsRow() {
        return this.variant == 58;
    }

    public virtual bool isShowHeader() {
        return this.variant == 59;
    }

    public virtual bool isShowFooter() {
        return this.variant == 60;
    }

    public virtual bool isShowHideLastPageFooter() {
        return this.variant == 61;
    }

    public virtual bool isShowHideFirstPageHeader() {
        return this.variant == 62;
    }

    public virtual bool isRemovePageFooter() {
        return this.variant == 63;
    }

    public virtual bool isRemovePageHeader() {
        return this.variant == 64;
    }

    public virtual bool isRemoveFooter() {
        return this.variant == 65;
    }

    public virtual bool isRemoveHeader() {
        return this.variant == 66;
    }

    public virtual bool isShowPageFooter() {
        return this.variant == 67;
    }

    public virtual bool isShowPageHeader() {
        return this.variant == 68;
    }

    public virtual bool isSetGridHeadersFooters() {
        return this.variant == 69;
    }

    public virtual bool isToogleBreakGridRows() {
        return this.variant == 70;
    }

    public virtual bool isAddExpr() {
        return this.variant == 71;
    }

    public virtual bool isGroupBy() {
        return this.variant == 72;
    }

    public virtual bool isGroupByExpr() {
        return this.variant == 73;
    }

    public virtual bool isUngroup() {
        return this.variant == 74;
    }

    public virtual bool isAddGroupItem() {
        return this.variant == 75;
    }

    public virtual bool isRemoveGroupItem() {
        return this.variant == 76;
    }

    public virtual bool isSetQueryParams() {
        return this.variant == 77;
    }

    public virtual bool isRemoveOddlParams() {
        return this.variant == 78;
    }

    public virtual bool isUpdatePromptingSettings() {
        return this.variant == 79;
    }

    public virtual bool isExpandInner() {
        return this.variant == 80;
    }

    public virtual bool isExpandOuter() {
        return this.variant == 81;
    }

    public virtual bool isChangePageSize() {
        return this.variant == 82;
    }

    public virtual bool isApplyTableGridCellMarginModify() {
        return this.variant == 83;
    }

    public virtual bool isChangeTableGridColsWidth() {
        return this.variant == 84;
    }

    public virtual bool isChangeTableRowsHeight() {
        return this.variant == 85;
    }

    public virtual bool isChangePageSetup() {
        return this.variant == 86;
    }

    public virtual bool isChangeGridIntoChart() {
        return this.variant == 87;
    }

    public virtual bool isChangeChartIntoGrid() {
        return this.variant == 88;
    }

    public virtual bool isInsertPageNumber() {
        return this.variant == 89;
    }

    public virtual bool isResizeChart() {
        return this.variant == 90;
    }

    public virtual bool isSetChartIndent() {
        return this.variant == 91;
    }

    public virtual bool isInsertConstDate() {
        return this.variant == 92;
    }

    public virtual bool isReplaceGridWithExpr() {
        return this.variant == 93;
    }

    public virtual bool isExpandAggregation() {
        return this.variant == 94;
    }

    public virtual bool isStratification() {
        return this.variant == 95;
    }

    public virtual bool isStratificationDate() {
        return this.variant == 96;
    }

    public virtual bool isDetectGapSelect() {
        return this.variant == 97;
    }

    public virtual bool isDetectGapFilter() {
        return this.variant == 98;
    }

    public virtual bool isDetectDuplicate() {
        return this.variant == 99;
    }

    public virtual bool isBenfordAnalysis() {
        return this.variant == 100;
    }

    public virtual bool isInsertInitReport() {
        return this.variant == 101;
    }

    //
    // Member projections.
    //
    public virtual ReportCmdCombine asCombine() {
        // Asking for the wrong variant fails in the ensure, before the cast. A mismatch therefore
        // raises SchemaException instead of an InvalidCastException.
        SchemaException.ensure(this.isCombine());
        return (ReportCmdCombine)this.value;
    }

    public virtual SetCaretPosCmd asSetCaretPos() {
        SchemaException.ensure(this.isSetCaretPos());
        return (SetCaretPosCmd)this.value;
    }

    public virtual SetCaretCmd asSetCaret() {
        SchemaException.ensure(this.isSetCaret());
        return (SetCaretCmd)this.value;
    }

    public virtual InsertCharCmd asInsertChar() {
        SchemaException.ensure(this.isInsertChar());
        return (InsertCharCmd)this.value;
    }

    public virtual InsertBrCmd asInsertBr() {
        SchemaException.ensure(this.isInsertBr());
        return (InsertBrCmd)this.value;
    }

    public virtual InsertNbspCmd asInsertNbsp() {
        SchemaException.ensure(this.isInsertNbsp());
        return (InsertNbspCmd)this.value;
    }

    public virtual InsertPageBrCmd asInsertPageBr() {
        SchemaException.ensure(this.isInsertPageBr());
        return (InsertPageBrCmd)this.value;
    }

    public virtual InsertNewLineCmd asInsertNewLine() {
        SchemaException.ensure(this.isInsertNewLine());
        return (InsertNewLineCmd)this.value;
    }

    public virtual InsertHTabCmd asInsertHTab() {
        SchemaException.ensure(this.isInsertHTab());
        return (InsertHTabCmd)this.value;
    }

    public virtual ChangeDefHTabSizeCmd asChangeDefHTabSize() {
        SchemaException.ensure(this.isChangeDefHTabSize());
        return (ChangeDefHTabSizeCmd)this.value;
    }

    public virtual InsertImageCmd asInsertImage() {
        SchemaException.ensure(this.isInsertImage());
        return (InsertImageCmd)this.value;
    }

    public virtual SetImageScaleCmd asSetImageScale() {
        SchemaException.ensure(this.isSetImageScale());
        return (SetImageScaleCmd)this.value;
    }

    public virtual InsertBarcodeCmd asInsertBarcode() {
        SchemaException.ensure(this.isInsertBarcode());
        return (InsertBarcodeCmd)this.value;
    }

    public virtual EditBarcodeCmd asEditBarcode() {
        SchemaException.ensure(this.isEditBarcode());
        return (EditBarcodeCmd)this.value;
    }

    public virtual ChangeBarcodeIntoExprCmd asChangeBarcodeIntoExpr() {
        SchemaException.ensure(this.isChangeBarcodeIntoExpr());
        return (ChangeBarcodeIntoExprCmd)this.value;
    }

    /// <summary>
    /// Returns the payload type DeleteChartElem, which has no Cmd suffix.
    /// </summary>
    public virtual DeleteChartElem asDeleteChartElem() {
        SchemaException.ensure(this.isDeleteChartElem());
        return (DeleteChartElem)this.value;
    }

    public virtual InsertAnchorCmd asInsertAnchor() {
        SchemaException.ensure(this.isInsertAnchor());
        return (InsertAnchorCmd)this.value;
    }

    public virtual EditAnchorCmd asEditAnchor() {
        SchemaException.ensure(this.isEditAnchor());
        return (EditAnchorCmd)this.value;
    }

    public virtual BackspaceCmd asBackspace() {
        SchemaException.ensure(this.isBackspace());
        return (BackspaceCmd)this.value;
    }

    public virtual DeleteCmd asDelete() {
        SchemaException.ensure(this.isDelete());
        return (DeleteCmd)this.value;
    }

    public virtual CutCmd asCut() {
        SchemaException.ensure(this.isCut());
        return (CutCmd)this.value;
    }

    public virtual PasteCmd asPaste() {
        SchemaException.ensure(this.isPaste());
        return (PasteCmd)this.value;
    }

    public virtual PasteAtPlaceCmd asPasteAtPlace() {
        SchemaException.ensure(this.isPasteAtPlace());
        return (PasteAtPlaceCmd)this.value;
    }

    public virtual CutAndPasteCmd asCutAndPaste() {
        SchemaException.ensure(this.isCutAndPaste());
        return (CutAndPasteCmd)this.value;
    }

    public virtual ApplyStyleCmd asApplyStyle() {
        SchemaException.ensure(this.isApplyStyle());
        return (ApplyStyleCmd)this.value;
    }

    public virtual ApplyBorderStyleCmd asApplyBorderStyle() {
        SchemaException.ensure(this.isApplyBorderStyle());
        return (ApplyBorderStyleCmd)this.value;
    }

    public virtual ApplyBackgroundStyleCmd asApplyBackgroundStyle() {
        SchemaException.ensure(this.isApplyBackgroundStyle());
        return (ApplyBackgroundStyleCmd)this.value;
    }

    public virtual SetColumnWidthCmd asSetColumnWidth() {
        SchemaException.ensure(this.isSetColumnWidth());
        return (SetColumnWidthCmd)this.value;
    }

    public virtual SetRowHeightCmd asSetRowHeight() {
        SchemaException.ensure(this.isSetRowHeight());
        return (SetRowHeightCmd)this.value;
    }

    public virtual MoveGridColCmd asMoveGridCol() {
        SchemaException.ensure(this.isMoveGridCol());
        return (MoveGridColCmd)this.value;
    }

    public virtual ChangeMarginCmd asChangeDocMargin() {
        SchemaException.ensure(this.isChangeDocMargin());
        return (ChangeMarginCmd)this.value;
    }

    public virtual ChangeHeaderFooterStyleCmd asChangeHeaderFooterStyle() {
        SchemaException.ensure(this.isChangeHeaderFooterStyle());
        return (ChangeHeaderFooterStyleCmd)this.value;
    }

    public virtual SetSpecialHeadersCmd asSetSpecialHeaders() {
        SchemaException.ensure(this.isSetSpecialHeaders());
        return (SetSpecialHeadersCmd)this.value;
    }

    public virtual StartEditHeadersModeCmd asStartEditHeadersMode() {
        SchemaException.ensure(this.isStartEditHeadersMode());
        return (StartEditHeadersModeCmd)this.value;
    }

    public virtual StopEditHeadersModeCmd asStopEditHeadersMode() {
        SchemaException.ensure(this.isStopEditHeadersMode());
        return (StopEditHeadersModeCmd)this.value;
    }

    public virtual CreateTableCmd asCreateTable() {
        SchemaException.ensure(this.isCreateTable());
        return (CreateTableCmd)this.value;
    }

    public virtual CreateChartCmd asCreateChart() {
        SchemaException.ensure(this.isCreateChart());
        return (CreateChartCmd)this.value;
    }

    public virtual EditChartCmd asEditChart() {
        SchemaException.ensure(this.isEditChart());
        return (EditChartCmd)this.value;
    }

    public virtual ChangeChartElemStyleCmd asChangeChartElemStyle() {
        SchemaException.ensure(this.isChangeChartElemStyle());
        return (ChangeChartElemStyleCmd)this.value;
    }

    public virtual ChangeExprCmd asChangeExpr() {
        SchemaException.ensure(this.isChangeExpr());
        return (ChangeExprCmd)this.value;
    }

    public virtual InsertExprCmd asInsertExpr() {
        SchemaException.ensure(this.isInsertExpr());
        return (InsertExprCmd)this.value;
    }

    public virtual SelectExprCmd asSelectExpr() {
        SchemaException.ensure(this.isSelectExpr());
        return (SelectExprCmd)this.value;
    }

    public virtual ChangeExprFormatCmd asChangeExprFormat() {
        SchemaException.ensure(this.isChangeExprFormat());
        return (ChangeExprFormatCmd)this.value;
    }

    public virtual InsertRowCmd asInsertRow() {
        SchemaException.ensure(this.isInsertRow());
        return (InsertRowCmd)this.value;
    }

    public virtual InsertColCmd asInsertCol() {
        SchemaException.ensure(this.isInsertCol());
        return (InsertColCmd)this.value;
    }

    public virtual SplitCellCmd asSplitCell() {
        SchemaException.ensure(this.isSplitCell());
        return (SplitCellCmd)this.value;
    }

    public virtual MergeCellsCmd asMergeCells() {
        SchemaException.ensure(this.isMergeCells());
        return (MergeCellsCmd)this.value;
    }

    public virtual ChangeFilterCmd asChangeBaseRefFilterExpr() {
        SchemaException.ensure(this.isChangeBaseRefFilterExpr());
        return (ChangeFilterCmd)this.value;
    }

    /// <summary>
    /// The return type is ChangeSortOrder, matching the payload stored by
    /// createChangeBaseRefSortOrder.
    /// </summary>
    public virtual ChangeSortOrder asChangeBaseRefSortOrder() {
        SchemaException.ensure(this.isChangeBaseRefSortOrder());
        return (ChangeSortOrder)this.value;
    }

    public virtual ChangeGroupByCmd asChangeBaseRefGroupByExpr() {
        SchemaException.ensure(this.isChangeBaseRefGroupByExpr());
        return (ChangeGroupByCmd)this.value;
    }

    public virtual CreateCondSelCmd asCreateCondSel() {
        SchemaException.ensure(this.isCreateCondSel());
        return (CreateCondSelCmd)this.value;
    }

    public virtual ChangeCondSelCmd asChangeCondSel() {
        SchemaException.ensure(this.isChangeCondSel());
        return (ChangeCondSelCmd)this.value;
    }

    public virtual RemoveCondSelCmd asRemoveCondSel() {
        SchemaException.ensure(this.isRemoveCondSel());
        return (RemoveCondSelCmd)this.value;
    }

    public virtual MoveCondSelCmd asMoveCondSel() {
        SchemaException.ensure(this.isMoveCondSel());
        return (MoveCondSelCmd)this.value;
    }

    public virtual GotoCondSelCmd asGotoCondSel() {
        SchemaException.ensure(this.isGotoCondSel());
        return (GotoCondSelCmd)this.value;
    }

    public virtual CreateRptLinkCmd asCreateRptLink() {
        SchemaException.ensure(this.isCreateRptLink());
        return (CreateRptLinkCmd)this.value;
    }

    public virtual ModifyRptLinkCmd asModifyRptLink() {
        SchemaException.ensure(this.isModifyRptLink());
        return (ModifyRptLinkCmd)this.value;
    }

    public virtual RemoveRptLinkCmd asRemoveRptLink() {
        SchemaException.ensure(this.isRemoveRptLink());
        return (RemoveRptLinkCmd)this.value;
    }

    public virtual InsertDetailRowCmd asInsertDetailsRow() {
        SchemaException.ensure(this.isInsertDetailsRow());
        return (InsertDetailRowCmd)this.value;
    }

    public virtual ShowHeaderCmd asShowHeader() {
        SchemaException.ensure(this.isShowHeader());
        return (ShowHeaderCmd)this.value;
    }

    public virtual ShowFooterCmd asShowFooter() {
        SchemaException.ensure(this.isShowFooter());
        return (ShowFooterCmd)this.value;
    }

    public virtual ShowHideLastPageFooterCmd asShowHideLastPageFooter() {
        SchemaException.ensure(this.isShowHideLastPageFooter());
        return (ShowHideLastPageFooterCmd)this.value;
    }

    public virtual ShowHideFirstPageHeaderCmd asShowHideFirstPageHeader() {
        SchemaException.ensure(this.isShowHideFirstPageHeader());
        return (ShowHideFirstPageHeaderCmd)this.value;
    }

    public virtual RemovePageFooterCmd asRemovePageFooter() {
        SchemaException.ensure(this.isRemovePageFooter());
        return (RemovePageFooterCmd)this.value;
    }

    public virtual RemovePageHeaderCmd asRemovePageHeader() {
        SchemaException.ensure(this.isRemovePageHeader());
        return (RemovePageHeaderCmd)this.value;
    }

    public virtual RemoveFooterCmd asRemoveFooter() {
        SchemaException.ensure(this.isRemoveFooter());
        return (RemoveFooterCmd)this.value;
    }

    public virtual RemoveHeaderCmd asRemoveHeader() {
        SchemaException.ensure(this.isRemoveHeader());
        return (RemoveHeaderCmd)this.value;
    }

    public virtual ShowPageFooterCmd asShowPageFooter() {
        SchemaException.ensure(this.isShowPageFooter());
        return (ShowPageFooterCmd)this.value;
    }

    public virtual ShowPageHeaderCmd asShowPageHeader() {
        SchemaException.ensure(this.isShowPageHeader());
        return (ShowPageHeaderCmd)this.value;
    }

    public virtual SetGridHeadersFootersCmd asSetGridHeadersFooters() {
        SchemaException.ensure(this.isSetGridHeadersFooters());
        return (SetGridHeadersFootersCmd)this.value;
    }

    public virtual ToogleBreakGridRowsCmd asToogleBreakGridRows() {
        SchemaException.ensure(this.isToogleBreakGridRows());
        return (ToogleBreakGridRowsCmd)this.value;
    }

    public virtual AddExprCmd asAddExpr() {
        SchemaException.ensure(this.isAddExpr());
        return (AddExprCmd)this.value;
    }

    public virtual GroupByCmd asGroupBy() {
        SchemaException.ensure(this.isGroupBy());
        return (GroupByCmd)this.value;
    }

    public virtual GroupByExprCmd asGroupByExpr() {
        SchemaException.ensure(this.isGroupByExpr());
        return (GroupByExprCmd)this.value;
    }

    public virtual UngroupCmd asUngroup() {
        SchemaException.ensure(this.isUngroup());
        return (UngroupCmd)this.value;
    }

    public virtual AddGroupItemCmd asAddGroupItem() {
        SchemaException.ensure(this.isAddGroupItem());
        return (AddGroupItemCmd)this.value;
    }

    public virtual RemoveGroupItemCmd asRemoveGroupItem() {
        SchemaException.ensure(this.isRemoveGroupItem());
        return (RemoveGroupItemCmd)this.value;
    }

    public virtual SetQueryParamsCmd asSetQueryParams() {
        SchemaException.ensure(this.isSetQueryParams());
        return (SetQueryParamsCmd)this.value;
    }

    public virtual RemoveOddlParamCmd asRemoveOddlParams() {
        SchemaException.ensure(this.isRemoveOddlParams());
        return (RemoveOddlParamCmd)this.value;
    }

    public virtual UpdatePromptingSettings asUpdatePromptingSettings() {
        SchemaException.ensure(this.isUpdatePromptingSettings());
        return (UpdatePromptingSettings)this.value;
    }

    public virtual ExpandInnerCmd asExpandInner() {
        SchemaException.ensure(this.isExpandInner());
        return (ExpandInnerCmd)this.value;
    }

    public virtual ExpandOuterCmd asExpandOuter() {
        SchemaException.ensure(this.isExpandOuter());
        return (ExpandOuterCmd)this.value;
    }

    public virtual ChangePageSize asChangePageSize() {
        SchemaException.ensure(this.isChangePageSize());
        return (ChangePageSize)this.value;
    }

    public virtual ApplyTableGridCellMarginModifyCmd asApplyTableGridCellMarginModify() {
        SchemaException.ensure(this.isApplyTableGridCellMarginModify());
        return (ApplyTableGridCellMarginModifyCmd)this.value;
    }

    public virtual ChangeTableGridColsWidthCmd asChangeTableGridColsWidth() {
        SchemaException.ensure(this.isChangeTableGridColsWidth());
        return (ChangeTableGridColsWidthCmd)this.value;
    }

    /// <summary>
    /// The return type is ChangeTableRowHeight even though the accessor says RowsHeight.
    /// </summary>
    public virtual ChangeTableRowHeight asChangeTableRowsHeight() {
        SchemaException.ensure(this.isChangeTableRowsHeight());
        return (ChangeTableRowHeight)this.value;
    }

    public virtual ChangePageSetup asChangePageSetup() {
        SchemaException.ensure(this.isChangePageSetup());
        return (ChangePageSetup)this.value;
    }

    public virtual ChangeGridIntoChartCmd asChangeGridIntoChart() {
        SchemaException.ensure(this.isChangeGridIntoChart());
        return (ChangeGridIntoChartCmd)this.value;
    }

    public virtual ChangeChartIntoGridCmd asChangeChartIntoGrid() {
        SchemaException.ensure(this.isChangeChartIntoGrid());
        return (ChangeChartIntoGridCmd)this.value;
    }

    public virtual InsertPageNumberCmd asInsertPageNumber() {
        SchemaException.ensure(this.isInsertPageNumber());
        return (InsertPageNumberCmd)this.value;
    }

    public virtual ResizeChartCmd asResizeChart() {
        SchemaException.ensure(this.isResizeChart());
        return (ResizeChartCmd)this.value;
    }

    public virtual SetChartIndentCmd asSetChartIndent() {
        SchemaException.ensure(this.isSetChartIndent());
        return (SetChartIndentCmd)this.value;
    }

    public virtual InsertConstDateCmd asInsertConstDate() {
        SchemaException.ensure(this.isInsertConstDate());
        return (InsertConstDateCmd)this.value;
    }

    public virtual ReplaceGridWithExprCmd asReplaceGridWithExpr() {
        SchemaException.ensure(this.isReplaceGridWithExpr());
        return (ReplaceGridWithExprCmd)this.value;
    }

    public virtual ExpandAggregationCmd asExpandAggregation() {
        SchemaException.ensure(this.isExpandAggregation());
        return (ExpandAggregationCmd)this.value;
    }

    public virtual StratificationCmd asStratification() {
        SchemaException.ensure(this.isStratification());
        return (StratificationCmd)this.value;
    }

    public virtual StratificationDateCmd asStratificationDate() {
        SchemaException.ensure(this.isStratificationDate());
        return (StratificationDateCmd)this.value;
    }

    public virtual DetectGapSelectCmd asDetectGapSelect() {
        SchemaException.ensure(this.isDetectGapSelect());
        return (DetectGapSelectCmd)this.value;
    }

    public virtual DetectGapFilterCmd asDetectGapFilter() {
        SchemaException.ensure(this.isDetectGapFilter());
        return (DetectGapFilterCmd)this.value;
    }

    public virtual DetectDuplicate asDetectDuplicate() {
        SchemaException.ensure(this.isDetectDuplicate());
        return (DetectDuplicate)this.value;
    }

    public virtual BenfordAnalysis asBenfordAnalysis() {
        SchemaException.ensure(this.isBenfordAnalysis());
        return (BenfordAnalysis)this.value;
    }

    public virtual InsertInitReportCmd asInsertInitReport() {
        SchemaException.ensure(this.isInsertInitReport());
        return (InsertInitReportCmd)this.value;
    }

    //
    // Exhaustiveness checks.
    //
    public virtual void match() {
        // Fails unless the tag is one of the 102 known variants. Since the constructor is private
        // and every factory passes 0..101, this only trips if a new variant number is added
        // without its is-test being listed here.
        if (!(this.isCombine() || this.isSetCaretPos() || this.isSetCaret() || this.isInsertChar()
            || this.isInsertBr() || this.isInsertNbsp() || this.isInsertPageBr() || this.isInsertNewLine()
            || this.isInsertHTab() || this.isChangeDefHTabSize() || this.isInsertImage() || this.isSetImageScale()
            || this.isInsertBarcode() || this.isEditBarcode() || this.isChangeBarcodeIntoExpr() || this.isDeleteChartElem()
            || this.isInsertAnchor() || this.isEditAnchor() || this.isBackspace() || this.isDelete()
            || this.isCut() || this.isPaste() || this.isPasteAtPlace() || this.isCutAndPaste()
            || this.isApplyStyle() || this.isApplyBorderStyle() || this.isApplyBackgroundStyle() || this.isSetColumnWidth()
            || this.isSetRowHeight() || this.isMoveGridCol() || this.isChangeDocMargin() || this.isChangeHeaderFooterStyle()
            || this.isSetSpecialHeaders() || this.isStartEditHeadersMode() || this.isStopEditHeadersMode() || this.isCreateTable()
            || this.isCreateChart() || this.isEditChart() || this.isChangeChartElemStyle() || this.isChangeExpr()
            || this.isInsertExpr() || this.isSelectExpr() || this.isChangeExprFormat() || this.isInsertRow()
            || this.isInsertCol() || this.isSplitCell() || this.isMergeCells() || this.isChangeBaseRefFilterExpr()
            || this.isChangeBaseRefSortOrder() || this.isChangeBaseRefGroupByExpr() || this.isCreateCondSel() || this.isChangeCondSel()
            || this.isRemoveCondSel() || this.isMoveCondSel() || this.isGotoCondSel() || this.isCreateRptLink()
            || this.isModifyRptLink() || this.isRemoveRptLink() || this.isInsertDetailsRow() || this.isShowHeader()
            || this.isShowFooter() || this.isShowHideLastPageFooter() || this.isShowHideFirstPageHeader() || this.isRemovePageFooter()
            || this.isRemovePageHeader() || this.isRemoveFooter() || this.isRemoveHeader() || this.isShowPageFooter()
            || this.isShowPageHeader() || this.isSetGridHeadersFooters() || this.isToogleBreakGridRows() || this.isAddExpr()
            || this.isGroupBy() || this.isGroupByExpr() || this.isUngroup() || this.isAddGroupItem()
            || this.isRemoveGroupItem() || this.isSetQueryParams() || this.isRemoveOddlParams() || this.isUpdatePromptingSettings()
            || this.isExpandInner() || this.isExpandOuter() || this.isChangePageSize() || this.isApplyTableGridCellMarginModify()
            || this.isChangeTableGridColsWidth() || this.isChangeTableRowsHeight() || this.isChangePageSetup() || this.isChangeGridIntoChart()
            || this.isChangeChartIntoGrid() || this.isInsertPageNumber() || this.isResizeChart() || this.isSetChartIndent()
            || this.isInsertConstDate() || this.isReplaceGridWithExpr() || this.isExpandAggregation() || this.isStratification()
            || this.isStratificationDate() || this.isDetectGapSelect() || this.isDetectGapFilter() || this.isDetectDuplicate()
            || this.isBenfordAnalysis() || this.isInsertInitReport())) {
            // The error gets this object. Unlike Err.err() in MyMM.invoke, it can report which
            // command failed.
            throw ocean.common.Err.errM(this);
        }
    }

    /// <summary>
    /// Unlike match, this also runs the matching accessor. So the stored payload must pass that
    /// accessor's tag check and cast, not just carry a known tag.
    /// </summary>
    public virtual void matchUnpack() {
        if (this.isCombine()) { this.asCombine(); }
        else if (this.isSetCaretPos()) { this.asSetCaretPos(); }
        else if (this.isSetCaret()) { this.asSetCaret(); }
        else if (this.isInsertChar()) { this.asInsertChar(); }
        else if (this.isInsertBr()) { this.asInsertBr(); }
        else if (this.isInsertNbsp()) { this.asInsertNbsp(); }
        else if (this.isInsertPageBr()) { this.asInsertPageBr(); }
        else if (this.isInsertNewLine()) { this.asInsertNewLine(); }
        else if (this.isInsertHTab()) { this.asInsertHTab(); }
        else if (this.isChangeDefHTabSize()) { this.asChangeDefHTabSize(); }
        else if (this.isInsertImage()) { this.asInsertImage(); }
        else if (this.isSetImageScale()) { this.asSetImageScale(); }
        else if (this.isInsertBarcode()) { this.asInsertBarcode(); }
        else if (this.isEditBarcode()) { this.asEditBarcode(); }
        else if (this.isChangeBarcodeIntoExpr()) { this.asChangeBarcodeIntoExpr(); }
        else if (this.isDeleteChartElem()) { this.asDeleteChartElem(); }
        else if (this.isInsertAnchor()) { this.asInsertAnchor(); }
        else if (this.isEditAnchor()) { this.asEditAnchor(); }
        else if (this.isBackspace()) { this.asBackspace(); }
        else if (this.isDelete()) { this.asDelete(); }
        else if (this.isCut()) { this.asCut(); }
        else if (this.isPaste()) { this.asPaste(); }
        else if (this.isPasteAtPlace()) { this.asPasteAtPlace(); }
        else if (this.isCutAndPaste()) { this.asCutAndPaste(); }
        else if (this.isApplyStyle()) { this.asApplyStyle(); }
        else if (this.isApplyBorderStyle()) { this.asApplyBorderStyle(); }
        else if (this.isApplyBackgroundStyle()) { this.asApplyBackgroundStyle(); }
        else if (this.isSetColumnWidth()) { this.asSetColumnWidth(); }
        else if (this.isSetRowHeight()) { this.asSetRowHeight(); }
        else if (this.isMoveGridCol()) { this.asMoveGridCol(); }
        else if (this.isChangeDocMargin()) { this.asChangeDocMargin(); }
        else if (this.isChangeHeaderFooterStyle()) { this.asChangeHeaderFooterStyle(); }
        else if (this.isSetSpecialHeaders()) { this.asSetSpecialHeaders(); }
        else if (this.isStartEditHeadersMode()) { this.asStartEditHeadersMode(); }
        else if (this.isStopEditHeadersMode()) { this.asStopEditHeadersMode(); }
        else if (this.isCreateTable()) { this.asCreateTable(); }
        else if (this.isCreateChart()) { this.asCreateChart(); }
        else if (this.isEditChart()) { this.asEditChart(); }
        else if (this.isChangeChartElemStyle()) { this.asChangeChartElemStyle(); }
        else if (this.isChangeExpr()) { this.asChangeExpr(); }
        else if (this.isInsertExpr()) { this.asInsertExpr(); }
        else if (this.isSelectExpr()) { this.asSelectExpr(); }
        else if (this.isChangeExprFormat()) { this.asChangeExprFormat(); }
        else if (this.isInsertRow()) { this.asInsertRow(); }
        else if (this.isInsertCol()) { this.asInsertCol(); }
        else if (this.isSplitCell()) { this.asSplitCell(); }
        else if (this.isMergeCells()) { this.asMergeCells(); }
        else if (this.isChangeBaseRefFilterExpr()) { this.asChangeBaseRefFilterExpr(); }
        else if (this.isChangeBaseRefSortOrder()) { this.asChangeBaseRefSortOrder(); }
        else if (this.isChangeBaseRefGroupByExpr()) { this.asChangeBaseRefGroupByExpr(); }
        else if (this.isCreateCondSel()) { this.asCreateCondSel(); }
        else if (this.isChangeCondSel()) { this.asChangeCondSel(); }
        else if (this.isRemoveCondSel()) { this.asRemoveCondSel(); }
        else if (this.isMoveCondSel()) { this.asMoveCondSel(); }
        else if (this.isGotoCondSel()) { this.asGotoCondSel(); }
        else if (this.isCreateRptLink()) { this.asCreateRptLink(); }
        else if (this.isModifyRptLink()) { this.asModifyRptLink(); }
        else if (this.isRemoveRptLink()) { this.asRemoveRptLink(); }
        else if (this.isInsertDetailsRow()) { this.asInsertDetailsRow(); }
        else if (this.isShowHeader()) { this.asShowHeader(); }
        else if (this.isShowFooter()) { this.asShowFooter(); }
        else if (this.isShowHideLastPageFooter()) { this.asShowHideLastPageFooter(); }
        else if (this.isShowHideFirstPageHeader()) { this.asShowHideFirstPageHeader(); }
        else if (this.isRemovePageFooter()) { this.asRemovePageFooter(); }
        else if (this.isRemovePageHeader()) { this.asRemovePageHeader(); }
        else if (this.isRemoveFooter()) { this.asRemoveFooter(); }
        else if (this.isRemoveHeader()) { this.asRemoveHeader(); }
        else if (this.isShowPageFooter()) { this.asShowPageFooter(); }
        else if (this.isShowPageHeader()) { this.asShowPageHeader(); }
        else if (this.isSetGridHeadersFooters()) { this.asSetGridHeadersFooters(); }
        else if (this.isToogleBreakGridRows()) { this.asToogleBreakGridRows(); }
        else if (this.isAddExpr()) { this.asAddExpr(); }
        else if (this.isGroupBy()) { this.asGroupBy(); }
        else if (this.isGroupByExpr()) { this.asGroupByExpr(); }
        else if (this.isUngroup()) { this.asUngroup(); }
        else if (this.isAddGroupItem()) { this.asAddGroupItem(); }
        else if (this.isRemoveGroupItem()) { this.asRemoveGroupItem(); }
        else if (this.isSetQueryParams()) { this.asSetQueryParams(); }
        else if (this.isRemoveOddlParams()) { this.asRemoveOddlParams(); }
        else if (this.isUpdatePromptingSettings()) { this.asUpdatePromptingSettings(); }
        else if (this.isExpandInner()) { this.asExpandInner(); }
        else if (this.isExpandOuter()) { this.asExpandOuter(); }
        else if (this.isChangePageSize()) { this.asChangePageSize(); }
        else if (this.isApplyTableGridCellMarginModify()) { this.asApplyTableGridCellMarginModify(); }
        else if (this.isChangeTableGridColsWidth()) { this.asChangeTableGridColsWidth(); }
        else if (this.isChangeTableRowsHeight()) { this.asChangeTableRowsHeight(); }
        else if (this.isChangePageSetup()) { this.asChangePageSetup(); }
        else if (this.isChangeGridIntoChart()) { this.asChangeGridIntoChart(); }
        else if (this.isChangeChartIntoGrid()) { this.asChangeChartIntoGrid(); }
        else if (this.isInsertPageNumber()) { this.asInsertPageNumber(); }
        else if (this.isResizeChart()) { this.asResizeChart(); }
        else if (this.isSetChartIndent()) { this.asSetChartIndent(); }
        else if (this.isInsertConstDate()) { this.asInsertConstDate(); }
        else if (this.isReplaceGridWithExpr()) { this.asReplaceGridWithExpr(); }
        else if (this.isExpandAggregation()) { this.asExpandAggregation(); }
        else if (this.isStratification()) { this.asStratification(); }
        else if (this.isStratificationDate()) { this.asStratificationDate(); }
        else if (this.isDetectGapSelect()) { this.asDetectGapSelect(); }
        else if (this.isDetectGapFilter()) { this.asDetectGapFilter(); }
        else if (this.isDetectDuplicate()) { this.asDetectDuplicate(); }
        else if (this.isBenfordAnalysis()) { this.asBenfordAnalysis(); }
        else if (this.isInsertInitReport()) { this.asInsertInitReport(); }
        else {
            // Reached only when no is-test matches, which is the same condition that makes match
            // throw.
            throw ocean.common.Err.errM(this);
        }
    }

    //
    // Object protocol.
    //
    public override string ToString() {
        // The output has the form "name(payload)", e.g. "combine(" + payload + ")". The payload's
        // own ToString fills the parentheses. Tests are tried in variant order and the first match
        // returns.
        if (this.isCombine()) return "combine(" + this.asCombine() + ")";
        if (this.isSetCaretPos()) return "setCaretPos(" + this.asSetCaretPos() + ")";
        if (this.isSetCaret()) return "setCaret(" + this.asSetCaret() + ")";
        if (this.isInsertChar()) return "insertChar(" + this.asInsertChar() + ")";
        if (this.isInsertBr()) return "insertBr(" + this.asInsertBr() + ")";
        if (this.isInsertNbsp()) return "insertNbsp(" + this.asInsertNbsp() + ")";
        if (this.isInsertPageBr()) return "insertPageBr(" + this.asInsertPageBr() + ")";
        if (this.isInsertNewLine()) return "insertNewLine(" + this.asInsertNewLine() + ")";
        if (this.isInsertHTab()) return "insertHTab(" + this.asInsertHTab() + ")";
        if (this.isChangeDefHTabSize()) return "changeDefHTabSize(" + this.asChangeDefHTabSize() + ")";
        if (this.isInsertImage()) return "insertImage(" + this.asInsertImage() + ")";
        if (this.isSetImageScale()) return "setImageScale(" + this.asSetImageScale() + ")";
        if (this.isInsertBarcode()) return "insertBarcode(" + this.asInsertBarcode() + ")";
        if (this.isEditBarcode()) return "editBarcode(" + this.asEditBarcode() + ")";
        if (this.isChangeBarcodeIntoExpr()) return "changeBarcodeIntoExpr(" + this.asChangeBarcodeIntoExpr() + ")";
        if (this.isDeleteChartElem()) return "deleteChartElem(" + this.asDeleteChartElem() + ")";
        if (this.isInsertAnchor()) return "insertAnchor(" + this.asInsertAnchor() + ")";
        if (this.isEditAnchor()) return "editAnchor(" + this.asEditAnchor() + ")";
        if (this.isBackspace()) return "backspace(" + this.asBackspace() + ")";
        if (this.isDelete()) return "delete(" + this.asDelete() + ")";
        if (this.isCut()) return "cut(" + this.asCut() + ")";
        if (this.isPaste()) return "paste(" + this.asPaste() + ")";
        if (this.isPasteAtPlace()) return "pasteAtPlace(" + this.asPasteAtPlace() + ")";
        if (this.isCutAndPaste()) return "cutAndPaste(" + this.asCutAndPaste() + ")";
        if (this.isApplyStyle()) return "applyStyle(" + this.asApplyStyle() + ")";
        if (this.isApplyBorderStyle()) return "applyBorderStyle(" + this.asApplyBorderStyle() + ")";
        if (this.isApplyBackgroundStyle()) return "applyBackgroundStyle(" + this.asApplyBackgroundStyle() + ")";
        if (this.isSetColumnWidth()) return "setColumnWidth(" + this.asSetColumnWidth() + ")";
        if (this.isSetRowHeight()) return "setRowHeight(" + this.asSetRowHeight() + ")";
        if (this.isMoveGridCol()) return "moveGridCol(" + this.asMoveGridCol() + ")";
        if (this.isChangeDocMargin()) return "changeDocMargin(" + this.asChangeDocMargin() + ")";
        if (this.isChangeHeaderFooterStyle()) return "changeHeaderFooterStyle(" + this.asChangeHeaderFooterStyle() + ")";
        if (this.isSetSpecialHeaders()) return "setSpecialHeaders(" + this.asSetSpecialHeaders() + ")";
        if (this.isStartEditHeadersMode()) return "startEditHeadersMode(" + this.asStartEditHeadersMode() + ")";
        if (this.isStopEditHeadersMode()) return "stopEditHeadersMode(" + this.asStopEditHeadersMode() + ")";
        if (this.isCreateTable()) return "createTable(" + this.asCreateTable() + ")";
        if (this.isCreateChart()) return "createChart(" + this.asCreateChart() + ")";
        if (this.isEditChart()) return "editChart(" + this.asEditChart() + ")";
        if (this.isChangeChartElemStyle()) return "changeChartElemStyle(" + this.asChangeChartElemStyle() + ")";
        if (this.isChangeExpr()) return "changeExpr(" + this.asChangeExpr() + ")";
        if (this.isInsertExpr()) return "insertExpr(" + this.asInsertExpr() + ")";
        if (this.isSelectExpr()) return "selectExpr(" + this.asSelectExpr() + ")";
        if (this.isChangeExprFormat()) return "changeExprFormat(" + this.asChangeExprFormat() + ")";
        if (this.isInsertRow()) return "insertRow(" + this.asInsertRow() + ")";
        if (this.isInsertCol()) return "insertCol(" + this.asInsertCol() + ")";
        if (this.isSplitCell()) return "splitCell(" + this.asSplitCell() + ")";
        if (this.isMergeCells()) return "mergeCells(" + this.asMergeCells() + ")";
        if (this.isChangeBaseRefFilterExpr()) return "changeBaseRefFilterExpr(" + this.asChangeBaseRefFilterExpr() + ")";
        if (this.isChangeBaseRefSortOrder()) return "changeBaseRefSortOrder(" + this.asChangeBaseRefSortOrder() + ")";
        if (this.isChangeBaseRefGroupByExpr()) return "changeBaseRefGroupByExpr(" + this.asChangeBaseRefGroupByExpr() + ")";
        if (this.isCreateCondSel()) return "createCondSel(" + this.asCreateCondSel() + ")";
        if (this.isChangeCondSel()) return "changeCondSel(" + this.asChangeCondSel() + ")";
        if (this.isRemoveCondSel()) return "removeCondSel(" + this.asRemoveCondSel() + ")";
        if (this.isMoveCondSel()) return "moveCondSel(" + this.asMoveCondSel() + ")";
        if (this.isGotoCondSel()) return "gotoCondSel(" + this.asGotoCondSel() + ")";
        if (this.isCreateRptLink()) return "createRptLink(" + this.asCreateRptLink() + ")";
        if (this.isModifyRptLink()) return "modifyRptLink(" + this.asModifyRptLink() + ")";
        if (this.isRemoveRptLink()) return "removeRptLink(" + this.asRemoveRptLink() + ")";
        if (this.isInsertDetailsRow()) return "insertDetailsRow(" + this.asInsertDetailsRow() + ")";
        if (this.isShowHeader()) return "showHeader(" + this.asShowHeader() + ")";
        if (this.isShowFooter()) return "showFooter(" + this.asShowFooter() + ")";
        if (this.isShowHideLastPageFooter()) return "showHideLastPageFooter(" + this.asShowHideLastPageFooter() + ")";
        if (this.isShowHideFirstPageHeader()) return "showHideFirstPageHeader(" + this.asShowHideFirstPageHeader() + ")";
        if (this.isRemovePageFooter()) return "removePageFooter(" + this.asRemovePageFooter() + ")";
        if (this.isRemovePageHeader()) return "removePageHeader(" + this.asRemovePageHeader() + ")";
        if (this.isRemoveFooter()) return "removeFooter(" + this.asRemoveFooter() + ")";
        if (this.isRemoveHeader()) return "removeHeader(" + this.asRemoveHeader() + ")";
        if (this.isShowPageFooter()) return "showPageFooter(" + this.asShowPageFooter() + ")";
        if (this.isShowPageHeader()) return "showPageHeader(" + this.asShowPageHeader() + ")";
        if (this.isSetGridHeadersFooters()) return "setGridHeadersFooters(" + this.asSetGridHeadersFooters() + ")";
        if (this.isToogleBreakGridRows()) return "toogleBreakGridRows(" + this.asToogleBreakGridRows() + ")";
        if (this.isAddExpr()) return "addExpr(" + this.asAddExpr() + ")";
        if (this.isGroupBy()) return "groupBy(" + this.asGroupBy() + ")";
        if (this.isGroupByExpr()) return "groupByExpr(" + this.asGroupByExpr() + ")";
        if (this.isUngroup()) return "ungroup(" + this.asUngroup() + ")";
        if (this.isAddGroupItem()) return "addGroupItem(" + this.asAddGroupItem() + ")";
        if (this.isRemoveGroupItem()) return "removeGroupItem(" + this.asRemoveGroupItem() + ")";
        if (this.isSetQueryParams()) return "setQueryParams(" + this.asSetQueryParams() + ")";
        if (this.isRemoveOddlParams()) return "removeOddlParams(" + this.asRemoveOddlParams() + ")";
        if (this.isUpdatePromptingSettings()) return "updatePromptingSettings(" + this.asUpdatePromptingSettings() + ")";
        if (this.isExpandInner()) return "expandInner(" + this.asExpandInner() + ")";
        if (this.isExpandOuter()) return "expandOuter(" + this.asExpandOuter() + ")";
        if (this.isChangePageSize()) return "changePageSize(" + this.asChangePageSize() + ")";
        if (this.isApplyTableGridCellMarginModify()) return "applyTableGridCellMarginModify(" + this.asApplyTableGridCellMarginModify() + ")";
        if (this.isChangeTableGridColsWidth()) return "changeTableGridColsWidth(" + this.asChangeTableGridColsWidth() + ")";
        if (this.isChangeTableRowsHeight()) return "changeTableRowsHeight(" + this.asChangeTableRowsHeight() + ")";
        if (this.isChangePageSetup()) return "changePageSetup(" + this.asChangePageSetup() + ")";
        if (this.isChangeGridIntoChart()) return "changeGridIntoChart(" + this.asChangeGridIntoChart() + ")";
        if (this.isChangeChartIntoGrid()) return "changeChartIntoGrid(" + this.asChangeChartIntoGrid() + ")";
        if (this.isInsertPageNumber()) return "insertPageNumber(" + this.asInsertPageNumber() + ")";
        if (this.isResizeChart()) return "resizeChart(" + this.asResizeChart() + ")";
        if (this.isSetChartIndent()) return "setChartIndent(" + this.asSetChartIndent() + ")";
        if (this.isInsertConstDate()) return "insertConstDate(" + this.asInsertConstDate() + ")";
        if (this.isReplaceGridWithExpr()) return "replaceGridWithExpr(" + this.asReplaceGridWithExpr() + ")";
        if (this.isExpandAggregation()) return "expandAggregation(" + this.asExpandAggregation() + ")";
        if (this.isStratification()) return "stratification(" + this.asStratification() + ")";
        if (this.isStratificationDate()) return "stratificationDate(" + this.asStratificationDate() + ")";
        if (this.isDetectGapSelect()) return "detectGapSelect(" + this.asDetectGapSelect() + ")";
        if (this.isDetectGapFilter()) return "detectGapFilter(" + this.asDetectGapFilter() + ")";
        if (this.isDetectDuplicate()) return "detectDuplicate(" + this.asDetectDuplicate() + ")";
        if (this.isBenfordAnalysis()) return "benfordAnalysis(" + this.asBenfordAnalysis() + ")";
        if (this.isInsertInitReport()) return "insertInitReport(" + this.asInsertInitReport() + ")";
        // Reached only for a tag outside 0..101. The exception type differs from match, which
        // throws through ocean.common.Err.
        throw SchemaException.err();
    }

    /// <summary>
    /// Two commands are equal only if the tags match and the payloads are Equals. Payloads of
    /// different variants are never compared.
    /// </summary>
    public virtual bool eq(ReportCmd obj) {
        if (obj == null) {
            return false;
        }
        // Same reference: returns true without touching the payloads.
        if ((object)this == (object)obj) {
            return true;
        }
        // Checked before the payloads, so Equals is never called across two different payload
        // types.
        if (this.variant != obj.variant) {
            return false;
        }
        // Cannot hold for an object built through the constructor, which rejects a null value.
        if (this.value == null) {
            return obj.value == null;
        }
        return obj.value != null && this.value.Equals(obj.value);
    }

    /// <summary>
    /// Returns false for null and for any other type, so eq is only given a ReportCmd.
    /// </summary>
    public override bool Equals(object obj) {
        return obj is ReportCmd && this.eq((ReportCmd)obj);
    }

    /// <summary>
    /// The hash is computed once and then served from the cache. Two commands that are eq have the
    /// same tag and Equals payloads, so they get the same hash as long as the payloads' hashes
    /// agree with their Equals.
    /// </summary>
    public override int GetHashCode() {
        // 0 marks "not computed". A result of 0 is replaced below so this test stays true only
        // once.
        if (this.hash == 0) {
            // Quadratic in the tag. For example, variant 1 gives 1*(1-79)+1601 = 1523 and variant
            // 101 gives 101*22+1601 = 3823. Variants 0 and 79 both give 1601, so only the payload
            // hash separates them.
            int h = this.variant * (this.variant - 79) + 1601;
            if (this.value != null) {
                // The payload is XORed in. Strings go through the Java string hash so the result
                // matches the J# string rules; every other type uses the object hash.
                h ^= this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value);
            }
            else {
                // Runs only when the payload is null, which the constructor rules out.
                h ^= TYPE_HASH;
            }
            // If the mix happens to be 0, TYPE_HASH is stored instead. Otherwise the cache would
            // be seen as empty and recomputed on every call.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    }

    /// <summary>
    /// Java-style clone. The runtime clone check runs first, so its CloneNotSupportedException
    /// surfaces before any copy is made. A copy that is made carries the same variant, payload
    /// reference and cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        // The result is discarded. The call is kept only for the runtime check it performs.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    //
    // Matchers.
    //
    //
    // Simple matcher using if-then-else chain.
    //
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class MMConv {
        /// <summary>
        /// Adapter from the per-command handler interface MMIntf to the single-method MM. Each
        /// command is unpacked into its fields and passed to the MMIntf method of the same name.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/types/ReportCmd+MM;")]
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class MyMM : MM {
            private readonly MMIntf mm;
            public MyMM(MMIntf mm) {
                this.mm = mm;
            }

            /// <summary>
            /// Tries the variants in tag order, 0 first, and calls exactly one handler method.
            /// </summary>
            public virtual void invoke(ReportCmd cmd) {
                if (cmd.isCombine()) {
                    ReportCmdCombine combine = cmd.asCombine();
                    // The two inner commands are passed as they are. They are not dispatched again
                    // here, so the handler decides whether to visit them.
                    this.mm.combine(combine.getFirst(), combine.getSecond());
                }
                else {
                    if (cmd.isSetCaretPos()) {
                        SetCaretPosCmd setCaretPos = cmd.asSetCaretPos();
                        this.mm.setCaretPos(setCaretPos.getUserId(), setCaretPos.getCaretPos());
                    }
                    else {
                        if (cmd.isSetCaret()) {
                            SetCaretCmd setCaret = cmd.asSetCaret();
                            // The getter is getRsCaret, not getCaret, for this payload.
                            this.mm.setCaret(setCaret.getUserId(), setCaret.getRsCaret());
                        }
                        else {
                            if (cmd.isInsertChar()) {
                                InsertCharCmd insertChar = cmd.asInsertChar();
                                this.mm.insertChar(insertChar.getUserId(), insertChar.getSchema(), insertChar.getCharacter(), insertChar.getStyle());
                            }
                            else {
                                if (cmd.isInsertBr()) {
                                    InsertBrCmd insertBr = cmd.asInsertBr();
                                    this.mm.insertBr(insertBr.getUserId(), insertBr.getSchema(), insertBr.getStyle());
                                }
                                else {
                                    if (cmd.isInsertNbsp()) {
                                        InsertNbspCmd insertNbsp = cmd.asInsertNbsp();
                                        this.mm.insertNbsp(insertNbsp.getUserId(), insertNbsp.getSchema(), insertNbsp.getStyle());
                                    }
                                    else {
                                        if (cmd.isInsertPageBr()) {
                                            InsertPageBrCmd insertPageBr = cmd.asInsertPageBr();
                                            this.mm.insertPageBr(insertPageBr.getUserId(), insertPageBr.getSchema(), insertPageBr.getStyle());
                                        }
                                        else {
                                            if (cmd.isInsertNewLine()) {
                                                InsertNewLineCmd insertNewLine = cmd.asInsertNewLine();
                                                this.mm.insertNewLine(insertNewLine.getUserId(), insertNewLine.getSchema(), insertNewLine.getStyle());
                                            }
                                            else {
                                                if (cmd.isInsertHTab()) {
                                                    InsertHTabCmd insertHTab = cmd.asInsertHTab();
                                                    this.mm.insertHTab(insertHTab.getUserId(), insertHTab.getSchema(), insertHTab.getStyle());
                                                }
                                                else {
                                                    if (cmd.isChangeDefHTabSize()) {
                                                        ChangeDefHTabSizeCmd changeDefHTabSize = cmd.asChangeDefHTabSize();
                                                        this.mm.changeDefHTabSize(changeDefHTabSize.getUserId(), changeDefHTabSize.getLength());
                                                    }
                                                    else {
                                                        if (cmd.isInsertImage()) {
                                                            InsertImageCmd insertImage = cmd.asInsertImage();
                                                            this.mm.insertImage(insertImage.getUserId(), insertImage.getSchema(), insertImage.getImage(), insertImage.getStyle());
                                                        }
                                                        else {
                                                            if (cmd.isSetImageScale()) {
                                                                SetImageScaleCmd setImageScale = cmd.asSetImageScale();
                                                                this.mm.setImageScale(setImageScale.getUserId(), setImageScale.getScale());
                                                            }
                                                            else {
                                                                if (cmd.isInsertBarcode()) {
                                                                    InsertBarcodeCmd insertBarcode = cmd.asInsertBarcode();
                                                                    this.mm.insertBarcode(insertBarcode.getUserId(), insertBarcode.getSchema(), insertBarcode.getUfn(), insertBarcode.getBarcode(), insertBarcode.getStyle());
                                                                }
                                                                else {
                                                                    if (cmd.isEditBarcode()) {
                                                                        EditBarcodeCmd editBarcode = cmd.asEditBarcode();
                                                                        this.mm.editBarcode(editBarcode.getUserId(), editBarcode.getSchema(), editBarcode.getUfn(), editBarcode.getBarcode(), editBarcode.getStyle());
                                                                    }
                                                                    else {
                                                                        if (cmd.isChangeBarcodeIntoExpr()) {
                                                                            ChangeBarcodeIntoExprCmd changeBarcodeIntoExpr = cmd.asChangeBarcodeIntoExpr();
                                                                            this.mm.changeBarcodeIntoExpr(changeBarcodeIntoExpr.getUserId(), changeBarcodeIntoExpr.getSchema(), changeBarcodeIntoExpr.getUfn(), changeBarcodeIntoExpr.getExpr(), changeBarcodeIntoExpr.getStyle());
                                                                        }
                                                                        else {
                                                                            if (cmd.isDeleteChartElem()) {
                                                                                DeleteChartElem deleteChartElem = cmd.asDeleteChartElem();
                                                                                this.mm.deleteChartElem(deleteChartElem.getUserId(), deleteChartElem.getChartElemPtr());
                                                                            }
                                                                            else {
                                                                                if (cmd.isInsertAnchor()) {
                                                                                    InsertAnchorCmd insertAnchor = cmd.asInsertAnchor();
                                                                                    this.mm.insertAnchor(insertAnchor.getUserId(), insertAnchor.getAnchor(), insertAnchor.getStyle(), insertAnchor.getSchema());
                                                                                }
                                                                                else {
                                                                                    if (cmd.isEditAnchor()) {
                                                                                        EditAnchorCmd editAnchor = cmd.asEditAnchor();
                                                                                        this.mm.editAnchor(editAnchor.getUserId(), editAnchor.getAnchor(), editAnchor.getStyle(), editAnchor.getSchema());
                                                                                    }
                                                                                    else {
                                                                                        if (cmd.isBackspace()) {
                                                                                            BackspaceCmd backspace = cmd.asBackspace();
                                                                                            this.mm.backspace(backspace.getUserId(), backspace.getSchema());
                                                                                        }
                                                                                        else {
                                                                                            if (cmd.isDelete()) {
                                                                                                DeleteCmd delete = cmd.asDelete();
                                                                                                this.mm.delete(delete.getUserId(), delete.getSchema());
                                                                                            }
                                                                                            else {
                                                                                                if (cmd.isCut()) {
                                                                                                    CutCmd cut = cmd.asCut();
                                                                                                    // cut passes the permanent flag as a plain bool.
                                                                                                    this.mm.cut(cut.getUserId(), cut.getSchema(), cut.getPermanent());
                                                                                                }
                                                                                                else {
                                                                                                    if (cmd.isPaste()) {
                                                                                                        PasteCmd paste = cmd.asPaste();
                                                                                                        this.mm.paste(paste.getUserId(), paste.getERSchema(), paste.getClipboard(), paste.getRemappers(), paste.getStyle());
                                                                                                    }
                                                                                                    else {
                                                                                                        if (cmd.isPasteAtPlace()) {
                                                                                                            PasteAtPlaceCmd pasteAtPlace = cmd.asPasteAtPlace();
                                                                                                            this.mm.pasteAtPlace(pasteAtPlace.getUserId(), pasteAtPlace.getPlace(), pasteAtPlace.getERSchema(), pasteAtPlace.getClipboard(), pasteAtPlace.getRemappers(), pasteAtPlace.getStyle());
                                                                                                        }
                                                                                                        else {
                                                                                                            if (cmd.isCutAndPaste()) {
                                                                                                                CutAndPasteCmd cutAndPaste = cmd.asCutAndPaste();
                                                                                                                this.mm.cutAndPaste(cutAndPaste.getUserId(), cutAndPaste.getPlace(), cutAndPaste.getERSchema(), cutAndPaste.getRemappers(), cutAndPaste.getStyle());
                                                                                                            }
                                                                                                            else {
                                                                                                                if (cmd.isApplyStyle()) {
                                                                                                                    ApplyStyleCmd applyStyle = cmd.asApplyStyle();
                                                                                                                    this.mm.applyStyle(applyStyle.getUserId(), applyStyle.getStyle());
                                                                                                                }
                                                                                                                else {
                                                                                                                    if (cmd.isApplyBorderStyle()) {
                                                                                                                        ApplyBorderStyleCmd applyBorderStyle = cmd.asApplyBorderStyle();
                                                                                                                        this.mm.applyBorderStyle(applyBorderStyle.getUserId(), applyBorderStyle.getBorderStyle(), applyBorderStyle.getAddBorderThickness());
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if (cmd.isApplyBackgroundStyle()) {
                                                                                                                            ApplyBackgroundStyleCmd applyBackgroundStyle = cmd.asApplyBackgroundStyle();
                                                                                                                            this.mm.applyBackgroundStyle(applyBackgroundStyle.getUserId(), applyBackgroundStyle.getBackgroundStyle());
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if (cmd.isSetColumnWidth()) {
                                                                                                                                SetColumnWidthCmd setColumnWidth = cmd.asSetColumnWidth();
                                                                                                                                this.mm.setColumnWidth(setColumnWidth.getUserId(), setColumnWidth.getPtr(), setColumnWidth.getPos(), setColumnWidth.getWidths());
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if (cmd.isSetRowHeight()) {
                                                                                                                                    SetRowHeightCmd setRowHeight = cmd.asSetRowHeight();
                                                                                                                                    this.mm.setRowHeight(setRowHeight.getUserId(), setRowHeight.getPtr(), setRowHeight.getPos(), setRowHeight.getRow(), setRowHeight.getHeight());
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if (cmd.isMoveGridCol()) {
                                                                                                                                        MoveGridColCmd moveGridCol = cmd.asMoveGridCol();
                                                                                                                                        this.mm.moveGridCol(moveGridCol.getUserId(), moveGridCol.getPtr(), moveGridCol.getPos(), moveGridCol.getFromCol(), moveGridCol.getToCol());
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if (cmd.isChangeDocMargin()) {
                                                                                                                                            ChangeMarginCmd changeDocMargin = cmd.asChangeDocMargin();
                                                                                                                                            this.mm.changeDocMargin(changeDocMargin.getUserId(), changeDocMargin.getMargin());
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            if (cmd.isChangeHeaderFooterStyle()) {
                                                                                                                                                ChangeHeaderFooterStyleCmd changeHeaderFooterStyle = cmd.asChangeHeaderFooterStyle();
                                                                                                                                                this.mm.changeHeaderFooterStyle(changeHeaderFooterStyle.getUserId(), changeHeaderFooterStyle.getStyle());
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if (cmd.isSetSpecialHeaders()) {
                                                                                                                                                    SetSpecialHeadersCmd setSpecialHeaders = cmd.asSetSpecialHeaders();
                                                                                                                                                    this.mm.setSpecialHeaders(setSpecialHeaders.getUserId(), setSpecialHeaders.getHeadersPresence(), setSpecialHeaders.getPagesCount());
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    if (cmd.isStartEditHeadersMode()) {
                                                                                                                                                        StartEditHeadersModeCmd startEditHeadersMode = cmd.asStartEditHeadersMode();
                                                                                                                                                        this.mm.startEditHeadersMode(startEditHeadersMode.getUserId(), startEditHeadersMode.getPageNo(), startEditHeadersMode.getPagesCount(), startEditHeadersMode.getDestination(), startEditHeadersMode.getReturnCaret());
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        if (cmd.isStopEditHeadersMode()) {
                                                                                                                                                            StopEditHeadersModeCmd stopEditHeadersMode = cmd.asStopEditHeadersMode();
                                                                                                                                                            this.mm.stopEditHeadersMode(stopEditHeadersMode.getUserId());
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            if (cmd.isCreateTable()) {
                                                                                                                                                                CreateTableCmd createTable = cmd.asCreateTable();
                                                                                                                                                                this.mm.createTable(createTable.getUserId(), createTable.getSchema(), createTable.getCols(), createTable.getRows(), createTable.getStyle(), createTable.getBorder());
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                if (cmd.isCreateChart()) {
                                                                                                                                                                    CreateChartCmd createChart = cmd.asCreateChart();
                                                                                                                                                                    this.mm.createChart(createChart.getUserId(), createChart.getSchema(), createChart.getUfn(), createChart.getChart());
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    if (cmd.isEditChart()) {
                                                                                                                                                                        EditChartCmd editChart = cmd.asEditChart();
                                                                                                                                                                        this.mm.editChart(editChart.getUserId(), editChart.getSchema(), editChart.getUfn(), editChart.getChart());
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        if (cmd.isChangeChartElemStyle()) {
                                                                                                                                                                            ChangeChartElemStyleCmd changeChartElemStyle = cmd.asChangeChartElemStyle();
                                                                                                                                                                            this.mm.changeChartElemStyle(changeChartElemStyle.getUserId(), changeChartElemStyle.getChartElemPtr(), changeChartElemStyle.getChartModify());
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            if (cmd.isChangeExpr()) {
                                                                                                                                                                                ChangeExprCmd changeExpr = cmd.asChangeExpr();
                                                                                                                                                                                this.mm.changeExpr(changeExpr.getUserId(), changeExpr.getSchema(), changeExpr.getBaseExprId(), changeExpr.getExpr(), changeExpr.getNewExprId(), changeExpr.getUfn());
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                if (cmd.isInsertExpr()) {
                                                                                                                                                                                    InsertExprCmd insertExpr = cmd.asInsertExpr();
                                                                                                                                                                                    this.mm.insertExpr(insertExpr.getUserId(), insertExpr.getSchema(), insertExpr.getExpr(), insertExpr.getNewExprId(), insertExpr.getStyle(), insertExpr.getUfn());
                                                                                                                                                                                }
                                                                                                                                                                                else {
                                                                                                                                                                                    if (cmd.isSelectExpr()) {
                                                                                                                                                                                        SelectExprCmd selectExpr = cmd.asSelectExpr();
                                                                                                                                                                                        this.mm.selectExpr(selectExpr.getUserId(), selectExpr.getExprId());
                                                                                                                                                                                    }
                                                                                                                                                                                    else {
                                                                                                                                                                                        if (cmd.isChangeExprFormat()) {
                                                                                                                                                                                            ChangeExprFormatCmd changeExprFormat = cmd.asChangeExprFormat();
                                                                                                                                                                                            this.mm.changeExprFormat(changeExprFormat.getUserId(), changeExprFormat.getFormat());
                                                                                                                                                                                        }
                                                                                                                                                                                        else {
                                                                                                                                                                                            if (cmd.isInsertRow()) {
                                                                                                                                                                                                InsertRowCmd insertRow = cmd.asInsertRow();
                                                                                                                                                                                                this.mm.insertRow(insertRow.getUserId(), insertRow.getIsInsertedAbove());
                                                                                                                                                                                            }
                                                                                                                                                                                            else {
                                                                                                                                                                                                if (cmd.isInsertCol()) {
                                                                                                                                                                                                    InsertColCmd insertCol = cmd.asInsertCol();
                                                                                                                                                                                                    this.mm.insertCol(insertCol.getUserId(), insertCol.getIsInsertedAfter());
                                                                                                                                                                                                }
                                                                                                                                                                                                else {
                                                                                                                                                                                                    if (cmd.isSplitCell()) {
                                                                                                                                                                                                        SplitCellCmd splitCell = cmd.asSplitCell();
                                                                                                                                                                                                        this.mm.splitCell(splitCell.getUserId(), splitCell.getRows(), splitCell.getCols());
                                                                                                                                                                                                    }
                                                                                                                                                                                                    else {
                                                                                                                                                                                                        if (cmd.isMergeCells()) {
                                                                                                                                                                                                            MergeCellsCmd mergeCells = cmd.asMergeCells();
                                                                                                                                                                                                            this.mm.mergeCells(mergeCells.getUserId());
                                                                                                                                                                                                        }
                                                                                                                                                                                                        else {
                                                                                                                                                                                                            if (cmd.isChangeBaseRefFilterExpr()) {
                                                                                                                                                                                                                ChangeFilterCmd changeBaseRefFilterExpr = cmd.asChangeBaseRefFilterExpr();
                                                                                                                                                                                                                this.mm.changeBaseRefFilterExpr(changeBaseRefFilterExpr.getUserId(), changeBaseRefFilterExpr.getFilter());
                                                                                                                                                                                                            }
                                                                                                                                                                                                            else {
                                                                                                                                                                                                                if (cmd.isChangeBaseRefSortOrder()) {
                                                                                                                                                                                                                    ChangeSortOrder changeBaseRefSortOrder = cmd.asChangeBaseRefSortOrder();
                                                                                                                                                                                                                    this.mm.changeBaseRefSortOrder(changeBaseRefSortOrder.getUserId(), changeBaseRefSortOrder.getSchema(), changeBaseRefSortOrder.getSort(), changeBaseRefSortOrder.getUfn());
                                                                                                                                                                                                                }
                                                                                                                                                                                                                else {
                                                                                                                                                                                                                    if (cmd.isChangeBaseRefGroupByExpr()) {
                                                                                                                                                                                                                        ChangeGroupByCmd changeBaseRefGroupByExpr = cmd.asChangeBaseRefGroupByExpr();
                                                                                                                                                                                                                        this.mm.changeBaseRefGroupByExpr(changeBaseRefGroupByExpr.getUserId(), changeBaseRefGroupByExpr.getGbExpr());
                                                                                                                                                                                                                    }
                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                        if (cmd.isCreateCondSel()) {
                                                                                                                                                                                                                            CreateCondSelCmd createCondSel = cmd.asCreateCondSel();
                                                                                                                                                                                                                            // The Boolean reaches the handler as it was stored,
                                                                                                                                                                                                                            // including null. That is why the getter is
                                                                                                                                                                                                                            // tryGetGridCells and not a get method.
                                                                                                                                                                                                                            this.mm.createCondSel(createCondSel.getUserId(), createCondSel.getSchema(), createCondSel.getTitle(), createCondSel.getExpr(), createCondSel.getSmod(), createCondSel.getSel(), createCondSel.getUfn(), createCondSel.tryGetGridCells());
                                                                                                                                                                                                                        }
                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                            if (cmd.isChangeCondSel()) {
                                                                                                                                                                                                                                ChangeCondSelCmd changeCondSel = cmd.asChangeCondSel();
                                                                                                                                                                                                                                this.mm.changeCondSel(changeCondSel.getUserId(), changeCondSel.getSchema(), changeCondSel.getMod(), changeCondSel.getSel(), changeCondSel.getIx(), changeCondSel.getIxx(), changeCondSel.getUfn());
                                                                                                                                                                                                                            }
                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                if (cmd.isRemoveCondSel()) {
                                                                                                                                                                                                                                    RemoveCondSelCmd removeCondSel = cmd.asRemoveCondSel();
                                                                                                                                                                                                                                    this.mm.removeCondSel(removeCondSel.getUserId(), removeCondSel.getSel(), removeCondSel.getIx(), removeCondSel.getIxx());
                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                    if (cmd.isMoveCondSel()) {
                                                                                                                                                                                                                                        MoveCondSelCmd moveCondSel = cmd.asMoveCondSel();
                                                                                                                                                                                                                                        this.mm.moveCondSel(moveCondSel.getUserId(), moveCondSel.getSel(), moveCondSel.getFromIx(), moveCondSel.getToIx(), moveCondSel.getIxx());
                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                        if (cmd.isGotoCondSel()) {
                                                                                                                                                                                                                                            GotoCondSelCmd gotoCondSel = cmd.asGotoCondSel();
                                                                                                                                                                                                                                            this.mm.gotoCondSel(gotoCondSel.getUserId(), gotoCondSel.getSel(), gotoCondSel.getIx(), gotoCondSel.getIxx());
                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                            if (cmd.isCreateRptLink()) {
                                                                                                                                                                                                                                                CreateRptLinkCmd createRptLink = cmd.asCreateRptLink();
                                                                                                                                                                                                                                                this.mm.createRptLink(createRptLink.getUserId(), createRptLink.getTitle(), createRptLink.getSel(), createRptLink.getDest(), createRptLink.getSchema(), createRptLink.getUfn());
                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                if (cmd.isModifyRptLink()) {
                                                                                                                                                                                                                                                    ModifyRptLinkCmd modifyRptLink = cmd.asModifyRptLink();
                                                                                                                                                                                                                                                    this.mm.modifyRptLink(modifyRptLink.getUserId(), modifyRptLink.getModifier(), modifyRptLink.getSchema(), modifyRptLink.getUfn());
                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                    if (cmd.isRemoveRptLink()) {
                                                                                                                                                                                                                                                        RemoveRptLinkCmd removeRptLink = cmd.asRemoveRptLink();
                                                                                                                                                                                                                                                        this.mm.removeRptLink(removeRptLink.getUserId(), removeRptLink.getContentSelPtr());
                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                        if (cmd.isInsertDetailsRow()) {
                                                                                                                                                                                                                                                            InsertDetailRowCmd insertDetailsRow = cmd.asInsertDetailsRow();
                                                                                                                                                                                                                                                            this.mm.insertDetailsRow(insertDetailsRow.getUserId());
                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                            if (cmd.isShowHeader()) {
                                                                                                                                                                                                                                                                ShowHeaderCmd showHeader = cmd.asShowHeader();
                                                                                                                                                                                                                                                                this.mm.showHeader(showHeader.getUserId());
                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                if (cmd.isShowFooter()) {
                                                                                                                                                                                                                                                                    ShowFooterCmd showFooter = cmd.asShowFooter();
                                                                                                                                                                                                                                                                    this.mm.showFooter(showFooter.getUserId());
                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                    if (cmd.isShowHideLastPageFooter()) {
                                                                                                                                                                                                                                                                        ShowHideLastPageFooterCmd showHideLastPageFooter = cmd.asShowHideLastPageFooter();
                                                                                                                                                                                                                                                                        this.mm.showHideLastPageFooter(showHideLastPageFooter.getUserId());
                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                        if (cmd.isShowHideFirstPageHeader()) {
                                                                                                                                                                                                                                                                            ShowHideFirstPageHeaderCmd showHideFirstPageHeader = cmd.asShowHideFirstPageHeader();
                                                                                                                                                                                                                                                                            this.mm.showHideFirstPageHeader(showHideFirstPageHeader.getUserId());
                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                            if (cmd.isRemovePageFooter()) {
                                                                                                                                                                                                                                                                                RemovePageFooterCmd removePageFooter = cmd.asRemovePageFooter();
                                                                                                                                                                                                                                                                                this.mm.removePageFooter(removePageFooter.getUserId());
                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                if (cmd.isRemovePageHeader()) {
                                                                                                                                                                                                                                                                                    RemovePageHeaderCmd removePageHeader = cmd.asRemovePageHeader();
                                                                                                                                                                                                                                                                                    this.mm.removePageHeader(removePageHeader.getUserId());
                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                    if (cmd.isRemoveFooter()) {
                                                                                                                                                                                                                                                                                        RemoveFooterCmd removeFooter = cmd.asRemoveFooter();
                                                                                                                                                                                                                                                                                        this.mm.removeFooter(removeFooter.getUserId());
                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                        if (cmd.isRemoveHeader()) {
                                                                                                                                                                                                                                                                                            RemoveHeaderCmd removeHeader = cmd.asRemoveHeader();
                                                                                                                                                                                                                                                                                            this.mm.removeHeader(removeHeader.getUserId());
                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                            if (cmd.isShowPageFooter()) {
                                                                                                                                                                                                                                                                                                ShowPageFooterCmd showPageFooter = cmd.asShowPageFooter();
                                                                                                                                                                                                                                                                                                this.mm.showPageFooter(showPageFooter.getUserId());
                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                if (cmd.isShowPageHeader()) {
                                                                                                                                                                                                                                                                                                    ShowPageHeaderCmd showPageHeader = cmd.asShowPageHeader();
                                                                                                                                                                                                                                                                                                    this.mm.showPageHeader(showPageHeader.getUserId());
                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                    if (cmd.isSetGridHeadersFooters()) {
                                                                                                                                                                                                                                                                                                        SetGridHeadersFootersCmd setGridHeadersFooters = cmd.asSetGridHeadersFooters();
                                                                                                                                                                                                                                                                                                        this.mm.setGridHeadersFooters(setGridHeadersFooters.getUserId(), setGridHeadersFooters.getHf());
                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                        if (cmd.isToogleBreakGridRows()) {
                                                                                                                                                                                                                                                                                                            ToogleBreakGridRowsCmd toogleBreakGridRows = cmd.asToogleBreakGridRows();
                                                                                                                                                                                                                                                                                                            this.mm.toogleBreakGridRows(toogleBreakGridRows.getUserId());
                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                            if (cmd.isAddExpr()) {
                                                                                                                                                                                                                                                                                                                AddExprCmd addExpr = cmd.asAddExpr();
                                                                                                                                                                                                                                                                                                                this.mm.addExpr(addExpr.getUserId(), addExpr.getCaret(), addExpr.getKind(), addExpr.getStyle());
                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                if (cmd.isGroupBy()) {
                                                                                                                                                                                                                                                                                                                    GroupByCmd groupBy = cmd.asGroupBy();
                                                                                                                                                                                                                                                                                                                    this.mm.groupBy(groupBy.getUserId(), groupBy.getItem(), groupBy.getStyle(), groupBy.getErschema());
                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                    if (cmd.isGroupByExpr()) {
                                                                                                                                                                                                                                                                                                                        GroupByExprCmd groupByExpr = cmd.asGroupByExpr();
                                                                                                                                                                                                                                                                                                                        this.mm.groupByExpr(groupByExpr.getUserId(), groupByExpr.getItem(), groupByExpr.getStyle(), groupByExpr.getErschema());
                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                        if (cmd.isUngroup()) {
                                                                                                                                                                                                                                                                                                                            UngroupCmd ungroup = cmd.asUngroup();
                                                                                                                                                                                                                                                                                                                            this.mm.ungroup(ungroup.getUserId());
                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                            if (cmd.isAddGroupItem()) {
                                                                                                                                                                                                                                                                                                                                AddGroupItemCmd addGroupItem = cmd.asAddGroupItem();
                                                                                                                                                                                                                                                                                                                                this.mm.addGroupItem(addGroupItem.getUserId(), addGroupItem.getItem(), addGroupItem.getStyle());
                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                if (cmd.isRemoveGroupItem()) {
                                                                                                                                                                                                                                                                                                                                    RemoveGroupItemCmd removeGroupItem = cmd.asRemoveGroupItem();
                                                                                                                                                                                                                                                                                                                                    this.mm.removeGroupItem(removeGroupItem.getUserId(), removeGroupItem.getErschema());
                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                    if (cmd.isSetQueryParams()) {
                                                                                                                                                                                                                                                                                                                                        SetQueryParamsCmd setQueryParams = cmd.asSetQueryParams();
                                                                                                                                                                                                                                                                                                                                        this.mm.setQueryParams(setQueryParams.getUserId(), setQueryParams.getQparams(), setQueryParams.getVparams());
                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                        if (cmd.isRemoveOddlParams()) {
                                                                                                                                                                                                                                                                                                                                            RemoveOddlParamCmd removeOddlParams = cmd.asRemoveOddlParams();
                                                                                                                                                                                                                                                                                                                                            this.mm.removeOddlParams(removeOddlParams.getUserId(), removeOddlParams.getParamKey());
                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                            if (cmd.isUpdatePromptingSettings()) {
                                                                                                                                                                                                                                                                                                                                                UpdatePromptingSettings updatePromptingSettings = cmd.asUpdatePromptingSettings();
                                                                                                                                                                                                                                                                                                                                                this.mm.updatePromptingSettings(updatePromptingSettings.getUserId(), updatePromptingSettings.getPrompts());
                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                if (cmd.isExpandInner()) {
                                                                                                                                                                                                                                                                                                                                                    ExpandInnerCmd expandInner = cmd.asExpandInner();
                                                                                                                                                                                                                                                                                                                                                    this.mm.expandInner(expandInner.getUserId(), expandInner.getSchema());
                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                    if (cmd.isExpandOuter()) {
                                                                                                                                                                                                                                                                                                                                                        ExpandOuterCmd expandOuter = cmd.asExpandOuter();
                                                                                                                                                                                                                                                                                                                                                        this.mm.expandOuter(expandOuter.getUserId(), expandOuter.getSchema());
                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                        if (cmd.isChangePageSize()) {
                                                                                                                                                                                                                                                                                                                                                            ChangePageSize changePageSize = cmd.asChangePageSize();
                                                                                                                                                                                                                                                                                                                                                            this.mm.changePageSize(changePageSize.getUserId(), changePageSize.getPageDim());
                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                                            if (cmd.isApplyTableGridCellMarginModify()) {
                                                                                                                                                                                                                                                                                                                                                                ApplyTableGridCellMarginModifyCmd applyTableGridCellMarginModify = cmd.asApplyTableGridCellMarginModify();
                                                                                                                                                                                                                                                                                                                                                                this.mm.applyTableGridCellMarginModify(applyTableGridCellMarginModify.getUserId(), applyTableGridCellMarginModify.getMarginMod());
                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                                if (cmd.isChangeTableGridColsWidth()) {
                                                                                                                                                                                                                                                                                                                                                                    ChangeTableGridColsWidthCmd changeTableGridColsWidth = cmd.asChangeTableGridColsWidth();
                                                                                                                                                                                                                                                                                                                                                                    this.mm.changeTableGridColsWidth(changeTableGridColsWidth.getUserId(), changeTableGridColsWidth.getColsWidth());
                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                                    if (cmd.isChangeTableRowsHeight()) {
                                                                                                                                                                                                                                                                                                                                                                        ChangeTableRowHeight changeTableRowsHeight = cmd.asChangeTableRowsHeight();
                                                                                                                                                                                                                                                                                                                                                                        this.mm.changeTableRowsHeight(changeTableRowsHeight.getUserId(), changeTableRowsHeight.getHeight());
                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                                        if (cmd.isChangePageSetup()) {
                                                                                                                                                                                                                                                                                                                                                                            ChangePageSetup changePageSetup = cmd.asChangePageSetup();
                                                                                                                                                                                                                                                                                                                                                                            this.mm.changePageSetup(changePageSetup.getUserId(), changePageSetup.getSetup(), changePageSetup.getPagesCount());
                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                                                            if (cmd.isChangeGridIntoChart()) {
                                                                                                                                                                                                                                                                                                                                                                                ChangeGridIntoChartCmd changeGridIntoChart = cmd.asChangeGridIntoChart();
                                                                                                                                                                                                                                                                                                                                                                                this.mm.changeGridIntoChart(changeGridIntoChart.getUserId(), changeGridIntoChart.getErschema(), changeGridIntoChart.getDesc());
                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                                                if (cmd.isChangeChartIntoGrid()) {
                                                                                                                                                                                                                                                                                                                                                                                    ChangeChartIntoGridCmd changeChartIntoGrid = cmd.asChangeChartIntoGrid();
                                                                                                                                                                                                                                                                                                                                                                                    this.mm.changeChartIntoGrid(changeChartIntoGrid.getUserId(), changeChartIntoGrid.getStyle());
                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                                                    if (cmd.isInsertPageNumber()) {
                                                                                                                                                                                                                                                                                                                                                                                        InsertPageNumberCmd insertPageNumber = cmd.asInsertPageNumber();
                                                                                                                                                                                                                                                                                                                                                                                        this.mm.insertPageNumber(insertPageNumber.getUserId(), insertPageNumber.getSchema(), insertPageNumber.getHeaderOrFooter(), insertPageNumber.getPageAlign(), insertPageNumber.getFirstLastPgNr(), insertPageNumber.getStyle(), insertPageNumber.getPageCount());
                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                                                        if (cmd.isResizeChart()) {
                                                                                                                                                                                                                                                                                                                                                                                            ResizeChartCmd resizeChart = cmd.asResizeChart();
                                                                                                                                                                                                                                                                                                                                                                                            this.mm.resizeChart(resizeChart.getUserId(), resizeChart.getSize(), resizeChart.getPos(), resizeChart.getContPtr());
                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                                                                            if (cmd.isSetChartIndent()) {
                                                                                                                                                                                                                                                                                                                                                                                                SetChartIndentCmd setChartIndent = cmd.asSetChartIndent();
                                                                                                                                                                                                                                                                                                                                                                                                this.mm.setChartIndent(setChartIndent.getUserId(), setChartIndent.getIndent(), setChartIndent.getPos(), setChartIndent.getContPtr());
                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                                                                if (cmd.isInsertConstDate()) {
                                                                                                                                                                                                                                                                                                                                                                                                    InsertConstDateCmd insertConstDate = cmd.asInsertConstDate();
                                                                                                                                                                                                                                                                                                                                                                                                    // The date comes first, matching the parameter order
                                                                                                                                                                                                                                                                                                                                                                                                    // of MMIntf.insertConstDate.
                                                                                                                                                                                                                                                                                                                                                                                                    this.mm.insertConstDate(insertConstDate.getDate(), insertConstDate.getUserId(), insertConstDate.getStyle(), insertConstDate.getSchema());
                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                                                                    if (cmd.isReplaceGridWithExpr()) {
                                                                                                                                                                                                                                                                                                                                                                                                        ReplaceGridWithExprCmd replaceGridWithExpr = cmd.asReplaceGridWithExpr();
                                                                                                                                                                                                                                                                                                                                                                                                        this.mm.replaceGridWithExpr(replaceGridWithExpr.getUserId(), replaceGridWithExpr.getStyle(), replaceGridWithExpr.getKind());
                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                                                                        if (cmd.isExpandAggregation()) {
                                                                                                                                                                                                                                                                                                                                                                                                            ExpandAggregationCmd expandAggregation = cmd.asExpandAggregation();
                                                                                                                                                                                                                                                                                                                                                                                                            this.mm.expandAggregation(expandAggregation.getUserId(), expandAggregation.getERSchema(), expandAggregation.getUfs(), expandAggregation.getStyle());
                                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                                                                                            if (cmd.isStratification()) {
                                                                                                                                                                                                                                                                                                                                                                                                                StratificationCmd stratification = cmd.asStratification();
                                                                                                                                                                                                                                                                                                                                                                                                                this.mm.stratification(stratification.getUserId(), stratification.getItem(), stratification.getStyle(), stratification.getErschema(), stratification.getStrat());
                                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                                                                                if (cmd.isStratificationDate()) {
                                                                                                                                                                                                                                                                                                                                                                                                                    StratificationDateCmd stratificationDate = cmd.asStratificationDate();
                                                                                                                                                                                                                                                                                                                                                                                                                    this.mm.stratificationDate(stratificationDate.getUserId(), stratificationDate.getItem(), stratificationDate.getStyle(), stratificationDate.getErschema(), stratificationDate.getStrat());
                                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                                                                                    if (cmd.isDetectGapSelect()) {
                                                                                                                                                                                                                                                                                                                                                                                                                        DetectGapSelectCmd detectGapSelect = cmd.asDetectGapSelect();
                                                                                                                                                                                                                                                                                                                                                                                                                        // Arguments follow DetectGapSelectCmd's field order,
                                                                                                                                                                                                                                                                                                                                                                                                                        // with userId fifth, matching
                                                                                                                                                                                                                                                                                                                                                                                                                        // MMIntf.detectGapSelect.
                                                                                                                                                                                                                                                                                                                                                                                                                        this.mm.detectGapSelect(detectGapSelect.getGapDetectionDesc(), detectGapSelect.getModifier(), detectGapSelect.getTitle(), detectGapSelect.getCaret(), detectGapSelect.getUserId(), detectGapSelect.getStyle(), detectGapSelect.getSchema(), detectGapSelect.getUfn());
                                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                                                                                        if (cmd.isDetectGapFilter()) {
                                                                                                                                                                                                                                                                                                                                                                                                                            DetectGapFilterCmd detectGapFilter = cmd.asDetectGapFilter();
                                                                                                                                                                                                                                                                                                                                                                                                                            this.mm.detectGapFilter(detectGapFilter.getGapDetectionDesc(), detectGapFilter.getCaret(), detectGapFilter.getUserId(), detectGapFilter.getStyle(), detectGapFilter.getSchema());
                                                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                                                        else {
                                                                                                                                                                                                                                                                                                                                                                                                                            if (cmd.isDetectDuplicate()) {
                                                                                                                                                                                                                                                                                                                                                                                                                                DetectDuplicate detectDuplicate = cmd.asDetectDuplicate();
                                                                                                                                                                                                                                                                                                                                                                                                                                this.mm.detectDuplicate(detectDuplicate.getUserId(), detectDuplicate.getItem(), detectDuplicate.getStyle(), detectDuplicate.getErschema());
                                                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                                                            else {
                                                                                                                                                                                                                                                                                                                                                                                                                                if (cmd.isBenfordAnalysis()) {
                                                                                                                                                                                                                                                                                                                                                                                                                                    BenfordAnalysis benfordAnalysis = cmd.asBenfordAnalysis();
                                                                                                                                                                                                                                                                                                                                                                                                                                    // benfordOptions comes first and userId second,
                                                                                                                                                                                                                                                                                                                                                                                                                                    // matching MMIntf.benfordAnalysis.
                                                                                                                                                                                                                                                                                                                                                                                                                                    this.mm.benfordAnalysis(benfordAnalysis.getBenfordOptions(), benfordAnalysis.getUserId(), benfordAnalysis.getErschema());
                                                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                                                                else {
                                                                                                                                                                                                                                                                                                                                                                                                                                    if (cmd.isInsertInitReport()) {
                                                                                                                                                                                                                                                                                                                                                                                                                                        InsertInitReportCmd insertInitReport = cmd.asInsertInitReport();
                                                                                                                                                                                                                                                                                                                                                                                                                                        this.mm.insertInitReport(insertInitReport.getUserId(), insertInitReport.getSchema(), insertInitReport.getUfn(), insertInitReport.getInitReport(), insertInitReport.getStyle());
                                                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                                                    else {
                                                                                                                                                                                                                                                                                                                                                                                                                                        // Only reached for a tag outside 0..101. No context
                                                                                                                                                                                                                                                                                                                                                                                                                                        // is passed to the error.
                                                                                                                                                                                                                                                                                                                                                                                                                                        throw ocean.common.Err.err();
                                                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                }
                                                                                                                                                                                                                            }
                                                                                                                                                                                                                        }
                                                                                                                                                                                                                    }
                                                                                                                                                                                                                }
                                                                                                                                                                                                            }
                                                                                                                                                                                                        }
                                                                                                                                                                                                    }
                                                                                                                                                                                                }
                                                                                                                                                                                            }
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// The runtime clone check runs before the copy. A copy that is made shares the same
            /// wrapped handler.
            /// </summary>
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Java-style object text. It does not show the wrapped handler.
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Adapter in the other direction: each per-command method rebuilds a ReportCmd from its
        /// arguments and passes it to MM.invoke. Each call creates a new command object, so the
        /// receiver sees a command that is eq to the original, not the same instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/types/ReportCmd+MMIntf;")]
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class MyMMIntf : MMIntf {
            private readonly MM mm;
            public MyMMIntf(MM mm) {
                this.mm = mm;
            }

            public virtual void combine(ReportCmd first, ReportCmd second) {
                // The two inner commands are wrapped together as one command. They are not invoked
                // one by one.
                this.mm.invoke(ReportCmd.createCombine(ReportCmdCombine.create(first, second)));
            }

            public virtual void setCaretPos(string userId, genrap.geom.intf.types.CaretPos caretPos) {
                this.mm.invoke(ReportCmd.createSetCaretPos(SetCaretPosCmd.create(userId, caretPos)));
            }

            public virtual void setCaret(string userId, genrap.reportschema.selAndPtrs.RSCaret rsCaret) {
                this.mm.invoke(ReportCmd.createSetCaret(SetCaretCmd.create(userId, rsCaret)));
            }

            public virtual void insertChar(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string character, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertChar(InsertCharCmd.create(userId, schema, character, style)));
            }

            public virtual void insertBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertBr(InsertBrCmd.create(userId, schema, style)));
            }

            public virtual void insertNbsp(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertNbsp(InsertNbspCmd.create(userId, schema, style)));
            }

            public virtual void insertPageBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertPageBr(InsertPageBrCmd.create(userId, schema, style)));
            }

            public virtual void insertNewLine(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertNewLine(InsertNewLineCmd.create(userId, schema, style)));
            }

            public virtual void insertHTab(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertHTab(InsertHTabCmd.create(userId, schema, style)));
            }

            public virtual void changeDefHTabSize(string userId, genrap.reportschema.@base.Length length) {
                this.mm.invoke(ReportCmd.createChangeDefHTabSize(ChangeDefHTabSizeCmd.create(userId, length)));
            }

            public virtual void insertImage(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertImage(InsertImageCmd.create(userId, schema, image, style)));
            }

            public virtual void setImageScale(string userId, genrap.manip.intf.types.ManipImageScale scale) {
                this.mm.invoke(ReportCmd.createSetImageScale(SetImageScaleCmd.create(userId, scale)));
            }

            public virtual void insertBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertBarcode(InsertBarcodeCmd.create(userId, schema, ufn, barcode, style)));
            }

            public virtual void editBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createEditBarcode(EditBarcodeCmd.create(userId, schema, ufn, barcode, style)));
            }

            public virtual void changeBarcodeIntoExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, string expr, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd.create(userId, schema, ufn, expr, style)));
            }

            public virtual void deleteChartElem(string userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
                this.mm.invoke(ReportCmd.createDeleteChartElem(DeleteChartElem.create(userId, chartElemPtr)));
            }

            public virtual void insertAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createInsertAnchor(InsertAnchorCmd.create(userId, anchor, style, schema)));
            }

            public virtual void editAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createEditAnchor(EditAnchorCmd.create(userId, anchor, style, schema)));
            }

            public virtual void backspace(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createBackspace(BackspaceCmd.create(userId, schema)));
            }

            public virtual void delete(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createDelete(DeleteCmd.create(userId, schema)));
            }

            public virtual void cut(string userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent) {
                this.mm.invoke(ReportCmd.createCut(CutCmd.create(userId, schema, permanent)));
            }

            public virtual void paste(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createPaste(PasteCmd.create(userId, eRSchema, clipboard, remappers, style)));
            }

            public virtual void pasteAtPlace(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createPasteAtPlace(PasteAtPlaceCmd.create(userId, place, eRSchema, clipboard, remappers, style)));
            }

            public virtual void cutAndPaste(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createCutAndPaste(CutAndPasteCmd.create(userId, place, eRSchema, remappers, style)));
            }

            public virtual void applyStyle(string userId, ELStyle style) {
                this.mm.invoke(ReportCmd.createApplyStyle(ApplyStyleCmd.create(userId, style)));
            }

            public virtual void applyBorderStyle(string userId, BordersStyleArray borderStyle, genrap.manip.intf.types.AddBorderThicknessModifier addBorderThickness) {
                this.mm.invoke(ReportCmd.createApplyBorderStyle(ApplyBorderStyleCmd.create(userId, borderStyle, addBorderThickness)));
            }

            public virtual void applyBackgroundStyle(string userId, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
                this.mm.invoke(ReportCmd.createApplyBackgroundStyle(ApplyBackgroundStyleCmd.create(userId, backgroundStyle)));
            }

            public virtual void setColumnWidth(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, genrap.reportschema.TableHDims widths) {
                this.mm.invoke(ReportCmd.createSetColumnWidth(SetColumnWidthCmd.create(userId, ptr, pos, widths)));
            }

            public virtual void setRowHeight(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int row, genrap.reportschema.@base.Length height) {
                this.mm.invoke(ReportCmd.createSetRowHeight(SetRowHeightCmd.create(userId, ptr, pos, row, height)));
            }

            public virtual void moveGridCol(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol) {
                this.mm.invoke(ReportCmd.createMoveGridCol(MoveGridColCmd.create(userId, ptr, pos, fromCol, toCol)));
            }

            public virtual void changeDocMargin(string userId, MarginModify margin) {
                this.mm.invoke(ReportCmd.createChangeDocMargin(ChangeMarginCmd.create(userId, margin)));
            }

            public virtual void changeHeaderFooterStyle(string userId, HeaderFooterStyle style) {
                this.mm.invoke(ReportCmd.createChangeHeaderFooterStyle(ChangeHeaderFooterStyleCmd.create(userId, style)));
            }

            public virtual void setSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
                this.mm.invoke(ReportCmd.createSetSpecialHeaders(SetSpecialHeadersCmd.create(userId, headersPresence, pagesCount)));
            }

            public virtual void startEditHeadersMode(string userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter destination, genrap.geom.intf.types.CaretPos returnCaret) {
                this.mm.invoke(ReportCmd.createStartEditHeadersMode(StartEditHeadersModeCmd.create(userId, pageNo, pagesCount, destination, returnCaret)));
            }

            public virtual void stopEditHeadersMode(string userId) {
                this.mm.invoke(ReportCmd.createStopEditHeadersMode(StopEditHeadersModeCmd.create(userId)));
            }

            public virtual void createTable(string userId, genrap.odl.intf.types.erschema.ERSchema schema, int cols, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border) {
                this.mm.invoke(ReportCmd.createCreateTable(CreateTableCmd.create(userId, schema, cols, rows, style, border)));
            }

            public virtual void createChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
                this.mm.invoke(ReportCmd.createCreateChart(CreateChartCmd.create(userId, schema, ufn, chart)));
            }

            public virtual void editChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
                this.mm.invoke(ReportCmd.createEditChart(EditChartCmd.create(userId, schema, ufn, chart)));
            }

            public virtual void changeChartElemStyle(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, genrap.reportschema.document.ChartStyleModify chartModify) {
                this.mm.invoke(ReportCmd.createChangeChartElemStyle(ChangeChartElemStyleCmd.create(userId, chartElemPtr, chartModify)));
            }

            public virtual void changeExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string baseExprId, string expr, string newExprId, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createChangeExpr(ChangeExprCmd.create(userId, schema, baseExprId, expr, newExprId, ufn)));
            }

            public virtual void insertExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createInsertExpr(InsertExprCmd.create(userId, schema, expr, newExprId, style, ufn)));
            }

            public virtual void selectExpr(string userId, string exprId) {
                this.mm.invoke(ReportCmd.createSelectExpr(SelectExprCmd.create(userId, exprId)));
            }

            public virtual void changeExprFormat(string userId, genrap.reportschema.document.ExprFormat format) {
                this.mm.invoke(ReportCmd.createChangeExprFormat(ChangeExprFormatCmd.create(userId, format)));
            }

            public virtual void insertRow(string userId, bool isInsertedAbove) {
                this.mm.invoke(ReportCmd.createInsertRow(InsertRowCmd.create(userId, isInsertedAbove)));
            }

            public virtual void insertCol(string userId, bool isInsertedAfter) {
                this.mm.invoke(ReportCmd.createInsertCol(InsertColCmd.create(userId, isInsertedAfter)));
            }

            public virtual void splitCell(string userId, int rows, int cols) {
                this.mm.invoke(ReportCmd.createSplitCell(SplitCellCmd.create(userId, rows, cols)));
            }

            public virtual void mergeCells(string userId) {
                this.mm.invoke(ReportCmd.createMergeCells(MergeCellsCmd.create(userId)));
            }

            public virtual void changeBaseRefFilterExpr(string userId, genrap.odl.intf.types.expr.ValueExpr filter) {
                this.mm.invoke(ReportCmd.createChangeBaseRefFilterExpr(ChangeFilterCmd.create(userId, filter)));
            }

            public virtual void changeBaseRefSortOrder(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.SortOrderText sort, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createChangeBaseRefSortOrder(ChangeSortOrder.create(userId, schema, sort, ufn)));
            }

            public virtual void changeBaseRefGroupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr) {
                this.mm.invoke(ReportCmd.createChangeBaseRefGroupByExpr(ChangeGroupByCmd.create(userId, gbExpr)));
            }

            /// <summary>
            /// gridCellsOrNull is stored unchanged, null included, into the rebuilt
            /// CreateCondSelCmd.
            /// </summary>
            public virtual void createCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string title, string expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCellsOrNull) {
                this.mm.invoke(ReportCmd.createCreateCondSel(CreateCondSelCmd.create(userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull)));
            }

            public virtual void changeCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createChangeCondSel(ChangeCondSelCmd.create(userId, schema, mod, sel, ix, ixx, ufn)));
            }

            public virtual void removeCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
                this.mm.invoke(ReportCmd.createRemoveCondSel(RemoveCondSelCmd.create(userId, sel, ix, ixx)));
            }

            public virtual void moveCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int fromIx, int toIx, int ixx) {
                this.mm.invoke(ReportCmd.createMoveCondSel(MoveCondSelCmd.create(userId, sel, fromIx, toIx, ixx)));
            }

            public virtual void gotoCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
                this.mm.invoke(ReportCmd.createGotoCondSel(GotoCondSelCmd.create(userId, sel, ix, ixx)));
            }

            public virtual void createRptLink(string userId, string title, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RptLinkDest dest, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createCreateRptLink(CreateRptLinkCmd.create(userId, title, sel, dest, schema, ufn)));
            }

            public virtual void modifyRptLink(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createModifyRptLink(ModifyRptLinkCmd.create(userId, modifier, schema, ufn)));
            }

            public virtual void removeRptLink(string userId, genrap.manip.intf.types.ContentSelPtr contentSelPtr) {
                this.mm.invoke(ReportCmd.createRemoveRptLink(RemoveRptLinkCmd.create(userId, contentSelPtr)));
            }

            public virtual void insertDetailsRow(string userId) {
                this.mm.invoke(ReportCmd.createInsertDetailsRow(InsertDetailRowCmd.create(userId)));
            }

            public virtual void showHeader(string userId) {
                this.mm.invoke(ReportCmd.createShowHeader(ShowHeaderCmd.create(userId)));
            }

            public virtual void showFooter(string userId) {
                this.mm.invoke(ReportCmd.createShowFooter(ShowFooterCmd.create(userId)));
            }

            public virtual void showHideLastPageFooter(string userId) {
                this.mm.invoke(ReportCmd.createShowHideLastPageFooter(ShowHideLastPageFooterCmd.create(userId)));
            }

            public virtual void showHideFirstPageHeader(string userId) {
                this.mm.invoke(ReportCmd.createShowHideFirstPageHeader(ShowHideFirstPageHeaderCmd.create(userId)));
            }

            public virtual void removePageFooter(string userId) {
                this.mm.invoke(ReportCmd.createRemovePageFooter(RemovePageFooterCmd.create(userId)));
            }

            public virtual void removePageHeader(string userId) {
                this.mm.invoke(ReportCmd.createRemovePageHeader(RemovePageHeaderCmd.create(userId)));
            }

            public virtual void removeFooter(string userId) {
                this.mm.invoke(ReportCmd.createRemoveFooter(RemoveFooterCmd.create(userId)));
            }

            public virtual void removeHeader(string userId) {
                this.mm.invoke(ReportCmd.createRemoveHeader(RemoveHeaderCmd.create(userId)));
            }

            public virtual void showPageFooter(string userId) {
                this.mm.invoke(ReportCmd.createShowPageFooter(ShowPageFooterCmd.create(userId)));
            }

            public virtual void showPageHeader(string userId) {
                this.mm.invoke(ReportCmd.createShowPageHeader(ShowPageHeaderCmd.create(userId)));
            }

            public virtual void setGridHeadersFooters(string userId, HeaderFooterModify hf) {
                this.mm.invoke(ReportCmd.createSetGridHeadersFooters(SetGridHeadersFootersCmd.create(userId, hf)));
            }

            public virtual void toogleBreakGridRows(string userId) {
                this.mm.invoke(ReportCmd.createToogleBreakGridRows(ToogleBreakGridRowsCmd.create(userId)));
            }

            public virtual void addExpr(string userId, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createAddExpr(AddExprCmd.create(userId, caret, kind, style)));
            }

            public virtual void groupBy(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
                this.mm.invoke(ReportCmd.createGroupBy(GroupByCmd.create(userId, item, style, erschema)));
            }

            public virtual void groupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
                this.mm.invoke(ReportCmd.createGroupByExpr(GroupByExprCmd.create(userId, item, style, erschema)));
            }

            public virtual void ungroup(string userId) {
                this.mm.invoke(ReportCmd.createUngroup(UngroupCmd.create(userId)));
            }

            public virtual void addGroupItem(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createAddGroupItem(AddGroupItemCmd.create(userId, item, style)));
            }

            public virtual void removeGroupItem(string userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
                this.mm.invoke(ReportCmd.createRemoveGroupItem(RemoveGroupItemCmd.create(userId, erschema)));
            }

            public virtual void setQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
                this.mm.invoke(ReportCmd.createSetQueryParams(SetQueryParamsCmd.create(userId, qparams, vparams)));
            }

            public virtual void removeOddlParams(string userId, ODDLParamKeys paramKey) {
                this.mm.invoke(ReportCmd.createRemoveOddlParams(RemoveOddlParamCmd.create(userId, paramKey)));
            }

            public virtual void updatePromptingSettings(string userId, PromptChangesDict prompts) {
                this.mm.invoke(ReportCmd.createUpdatePromptingSettings(UpdatePromptingSettings.create(userId, prompts)));
            }

            public virtual void expandInner(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createExpandInner(ExpandInnerCmd.create(userId, schema)));
            }

            public virtual void expandOuter(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createExpandOuter(ExpandOuterCmd.create(userId, schema)));
            }

            public virtual void changePageSize(string userId, genrap.reportschema.document.PageDim pageDim) {
                this.mm.invoke(ReportCmd.createChangePageSize(ChangePageSize.create(userId, pageDim)));
            }

            public virtual void applyTableGridCellMarginModify(string userId, MarginModify marginMod) {
                this.mm.invoke(ReportCmd.createApplyTableGridCellMarginModify(ApplyTableGridCellMarginModifyCmd.create(userId, marginMod)));
            }

            public virtual void changeTableGridColsWidth(string userId, genrap.reportschema.document.RSColsWidth colsWidth) {
                this.mm.invoke(ReportCmd.createChangeTableGridColsWidth(ChangeTableGridColsWidthCmd.create(userId, colsWidth)));
            }

            public virtual void changeTableRowsHeight(string userId, genrap.reportschema.document.RSRowsHeight height) {
                this.mm.invoke(ReportCmd.createChangeTableRowsHeight(ChangeTableRowHeight.create(userId, height)));
            }

            public virtual void changePageSetup(string userId, PageSetup setup, int pagesCount) {
                this.mm.invoke(ReportCmd.createChangePageSetup(ChangePageSetup.create(userId, setup, pagesCount)));
            }

            public virtual void changeGridIntoChart(string userId, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc) {
                this.mm.invoke(ReportCmd.createChangeGridIntoChart(ChangeGridIntoChartCmd.create(userId, erschema, desc)));
            }

            public virtual void changeChartIntoGrid(string userId, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createChangeChartIntoGrid(ChangeChartIntoGridCmd.create(userId, style)));
            }

            public virtual void insertPageNumber(string userId, genrap.odl.intf.types.erschema.ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, genrap.manip.intf.types.NewElemStyle style, int pageCount) {
                this.mm.invoke(ReportCmd.createInsertPageNumber(InsertPageNumberCmd.create(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount)));
            }

            public virtual void resizeChart(string userId, genrap.reportschema.document.Size size, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
                this.mm.invoke(ReportCmd.createResizeChart(ResizeChartCmd.create(userId, size, pos, contPtr)));
            }

            public virtual void setChartIndent(string userId, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
                this.mm.invoke(ReportCmd.createSetChartIndent(SetChartIndentCmd.create(userId, indent, pos, contPtr)));
            }

            /// <summary>
            /// The parameter order (date before userId) must match InsertConstDateCmd.create. Both
            /// are string, so a swap would not be caught by the compiler.
            /// </summary>
            public virtual void insertConstDate(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createInsertConstDate(InsertConstDateCmd.create(date, userId, style, schema)));
            }

            public virtual void replaceGridWithExpr(string userId, genrap.manip.intf.types.NewElemStyle style, genrap.manip.intf.types.AdvExprKind kind) {
                this.mm.invoke(ReportCmd.createReplaceGridWithExpr(ReplaceGridWithExprCmd.create(userId, style, kind)));
            }

            public virtual void expandAggregation(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.ufn.intf.types.UFSchema ufs, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createExpandAggregation(ExpandAggregationCmd.create(userId, eRSchema, ufs, style)));
            }

            public virtual void stratification(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.Stratification strat) {
                this.mm.invoke(ReportCmd.createStratification(StratificationCmd.create(userId, item, style, erschema, strat)));
            }

            public virtual void stratificationDate(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.StratificationDate strat) {
                this.mm.invoke(ReportCmd.createStratificationDate(StratificationDateCmd.create(userId, item, style, erschema, strat)));
            }

            public virtual void detectGapSelect(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.document.RSStyleModifier modifier, string title, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
                this.mm.invoke(ReportCmd.createDetectGapSelect(DetectGapSelectCmd.create(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn)));
            }

            public virtual void detectGapFilter(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                this.mm.invoke(ReportCmd.createDetectGapFilter(DetectGapFilterCmd.create(gapDetectionDesc, caret, userId, style, schema)));
            }

            public virtual void detectDuplicate(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
                this.mm.invoke(ReportCmd.createDetectDuplicate(DetectDuplicate.create(userId, item, style, erschema)));
            }

            public virtual void benfordAnalysis(genrap.manip.intf.types.BenfordOptions benfordOptions, string userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
                this.mm.invoke(ReportCmd.createBenfordAnalysis(BenfordAnalysis.create(benfordOptions, userId, erschema)));
            }

            public virtual void insertInitReport(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style) {
                this.mm.invoke(ReportCmd.createInsertInitReport(InsertInitReportCmd.create(userId, schema, ufn, initReport, style)));
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Wraps a single-method handler so it can be used where the per-command interface is
        /// expected. Converting back with asSimple adds another wrapper instead of returning the
        /// original MM.
        /// </summary>
        public static MMIntf asIntf(MM mm) {
            return new MMConv.MyMMIntf(mm);
        }

        /// <summary>
        /// Wraps a per-command handler as a single-method one. Passing the result to asIntf again
        /// stacks wrappers, each of which unpacks or rebuilds the command once.
        /// </summary>
        public static MM asSimple(MMIntf mm) {
            return new MMConv.MyMM(mm);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    /// <summary>
    /// Single entry point that receives the whole command and picks the variant itself.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface MM {
        /// <summary>
        /// Called with one ReportCmd. Through MyMM, exactly one MMIntf method runs per call.
        /// </summary>
        void invoke(ReportCmd cmd);
    }

    //
    // Full matcher as interface.
    //
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface MMIntf {
        /// <summary>
        /// One method per variant, in tag order. A handler must implement all 102; the parameters
        /// match each payload's fields in the order its create method takes them.
        /// </summary>
        void combine(ReportCmd first, ReportCmd second);

        void setCaretPos(string userId, genrap.geom.intf.types.CaretPos caretPos);

        void setCaret(string userId, genrap.reportschema.selAndPtrs.RSCaret rsCaret);

        void insertChar(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string character, genrap.manip.intf.types.NewElemStyle style);

        void insertBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);

        void insertNbsp(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);

        void insertPageBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);

        void insertNewLine(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);

        void insertHTab(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);

        void changeDefHTabSize(string userId, genrap.reportschema.@base.Length length);

        void insertImage(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style);

        void setImageScale(string userId, genrap.manip.intf.types.ManipImageScale scale);

        void insertBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style);

        void editBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style);

        void changeBarcodeIntoExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, string expr, genrap.manip.intf.types.NewElemStyle style);

        void deleteChartElem(string userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr);

        void insertAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema);

        void editAnchor(string userId, genrap.reportschema.document.RSAnchorData anchor, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema);

        void backspace(string userId, genrap.odl.intf.types.erschema.ERSchema schema);

        void delete(string userId, genrap.odl.intf.types.erschema.ERSchema schema);

        void cut(string userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent);

        void paste(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style);

        void pasteAtPlace(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style);

        void cutAndPaste(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style);

        void applyStyle(string userId, ELStyle style);

        void applyBorderStyle(string userId, BordersStyleArray borderStyle, genrap.manip.intf.types.AddBorderThicknessModifier addBorderThickness);

        void applyBackgroundStyle(string userId, genrap.reportschema.document.BackgroundStyle backgroundStyle);

        void setColumnWidth(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, genrap.reportschema.TableHDims widths);

        void setRowHeight(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int row, genrap.reportschema.@base.Length height);

        void moveGridCol(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol);

        void changeDocMargin(string userId, MarginModify margin);

        void changeHeaderFooterStyle(string userId, HeaderFooterStyle style);

        void setSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount);

        void startEditHeadersMode(string userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter destination, genrap.geom.intf.types.CaretPos returnCaret);

        void stopEditHeadersMode(string userId);

        void createTable(string userId, genrap.odl.intf.types.erschema.ERSchema schema, int cols, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border);

        void createChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart);

        void editChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart);

        void changeChartElemStyle(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, genrap.reportschema.document.ChartStyleModify chartModify);

        void changeExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string baseExprId, string expr, string newExprId, genrap.ufn.intf.types.UFNames ufn);

        void insertExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn);

        void selectExpr(string userId, string exprId);

        void changeExprFormat(string userId, genrap.reportschema.document.ExprFormat format);

        void insertRow(string userId, bool isInsertedAbove);

        void insertCol(string userId, bool isInsertedAfter);

        void splitCell(string userId, int rows, int cols);

        void mergeCells(string userId);

        void changeBaseRefFilterExpr(string userId, genrap.odl.intf.types.expr.ValueExpr filter);

        void changeBaseRefSortOrder(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.SortOrderText sort, genrap.ufn.intf.types.UFNames ufn);

        void changeBaseRefGroupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr);

        void createCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string title, string expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCellsOrNull);

        void changeCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn);

        void removeCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx);

        void moveCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int fromIx, int toIx, int ixx);

        void gotoCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx);

        void createRptLink(string userId, string title, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RptLinkDest dest, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

        void modifyRptLink(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

        void removeRptLink(string userId, genrap.manip.intf.types.ContentSelPtr contentSelPtr);

        void insertDetailsRow(string userId);

        void showHeader(string userId);

        void showFooter(string userId);

        void showHideLastPageFooter(string userId);

        void showHideFirstPageHeader(string userId);

        void removePageFooter(string userId);

        void removePageHeader(string userId);

        void removeFooter(string userId);

        void removeHeader(string userId);

        void showPageFooter(string userId);

        void showPageHeader(string userId);

        void setGridHeadersFooters(string userId, HeaderFooterModify hf);

        void toogleBreakGridRows(string userId);

        void addExpr(string userId, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind, genrap.manip.intf.types.NewElemStyle style);

        void groupBy(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema);

        void groupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema);

        void ungroup(string userId);

        void addGroupItem(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style);

        void removeGroupItem(string userId, genrap.odl.intf.types.erschema.ERSchema erschema);

        void setQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams);

        void removeOddlParams(string userId, ODDLParamKeys paramKey);

        void updatePromptingSettings(string userId, PromptChangesDict prompts);

        void expandInner(string userId, genrap.odl.intf.types.erschema.ERSchema schema);

        void expandOuter(string userId, genrap.odl.intf.types.erschema.ERSchema schema);

        void changePageSize(string userId, genrap.reportschema.document.PageDim pageDim);

        void applyTableGridCellMarginModify(string userId, MarginModify marginMod);

        void changeTableGridColsWidth(string userId, genrap.reportschema.document.RSColsWidth colsWidth);

        void changeTableRowsHeight(string userId, genrap.reportschema.document.RSRowsHeight height);

        void changePageSetup(string userId, PageSetup setup, int pagesCount);

        void changeGridIntoChart(string userId, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc);

        void changeChartIntoGrid(string userId, genrap.manip.intf.types.NewElemStyle style);

        void insertPageNumber(string userId, genrap.odl.intf.types.erschema.ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, genrap.manip.intf.types.NewElemStyle style, int pageCount);

        void resizeChart(string userId, genrap.reportschema.document.Size size, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr);

        void setChartIndent(string userId, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr);

        /// <summary>
        /// date comes before userId here, as in mkInsertConstDate.
        /// </summary>
        void insertConstDate(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema);

        void replaceGridWithExpr(string userId, genrap.manip.intf.types.NewElemStyle style, genrap.manip.intf.types.AdvExprKind kind);

        void expandAggregation(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.ufn.intf.types.UFSchema ufs, genrap.manip.intf.types.NewElemStyle style);

        void stratification(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.Stratification strat);

        void stratificationDate(string userId, genrap.reportschema.GroupCmdItem item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.manip.intf.types.StratificationDate strat);

        /// <summary>
        /// userId is the fifth parameter, after caret.
        /// </summary>
        void detectGapSelect(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.document.RSStyleModifier modifier, string title, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);

        void detectGapFilter(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema);

        void detectDuplicate(string userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema);

        /// <summary>
        /// benfordOptions comes before userId.
        /// </summary>
        void benfordAnalysis(genrap.manip.intf.types.BenfordOptions benfordOptions, string userId, genrap.odl.intf.types.erschema.ERSchema erschema);

        void insertInitReport(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style);
    }
}
}
