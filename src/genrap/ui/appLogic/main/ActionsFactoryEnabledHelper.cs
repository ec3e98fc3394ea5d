/*
 * Maps a UI action descriptor to a Filter object that decides whether the action is enabled. The
 * public getEnabledFilter tests the ActionType against its kinds in a fixed order, unwraps the
 * matching sub-action with the corresponding as... call, and hands it to a private overload that
 * tests the sub-action the same way. Leaves here return a newly built filter class, one of two
 * shared constant filters, or the result of getLogicEnabledFilter. An unrecognised kind at either
 * level throws the exception made by Err.errM. The extra arguments matter only for document,
 * repository and UFS actions. ChartEditBackgroundFilter is one such filter class, reading a
 * chart-background flag from the object it is given.
 */
using genrap.config.ui.types;
using ocean;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.intf.converter.xls;
using genrap.ui.appLogic.mgrs;

namespace genrap.ui.appLogic.main
{
  public partial class ActionsFactoryEnabledHelper
  {

    #region Constants

    /// <summary>
    /// Created once, because it is static readonly, and never reassigned; every branch that picks
    /// it returns this same object rather than allocating a new one.
    /// </summary>
    private static readonly Filter FILTER_CONST_TRUE = new AlwaysTrueFilter();
    /// <summary>
    /// Shared counterpart returned by the document branches when a required save procedure or XLS
    /// capability is absent; like FILTER_CONST_TRUE, it is one object reused across calls.
    /// </summary>
    private static readonly Filter FILTER_CONST_FALSE = new AlwaysFalseFilter();

    #endregion // Constants

    /// <summary>
    /// Entry point. The arguments flags, workWithRepository, reportRepositoryMgrOrNull, xlsRenderer
    /// and docMgr are only forwarded to the UFS, repository and document overloads, so for any
    /// other kind they are never read here.
    /// </summary>
    public static Filter getEnabledFilter(
        ActionType type,
        AvailableFlags flags,
        bool workWithRepository,
        ReportRepositoryMgr reportRepositoryMgrOrNull,
        XlsSheetRendererIntf xlsRenderer,
        DocumentMgr docMgr
        )
    {
      // The predicates are tried top to bottom and the first true one wins, so if a type ever
      // satisfied two of them the earlier test decides. Keys, Register, ShowAbout, ShowHelp and
      // ShowToolbox return FILTER_CONST_TRUE without unwrapping a sub-action, and ShowSearchDialog
      // goes straight to getLogicEnabledFilter. A type matching none of the tests reaches the
      // final throw of the exception produced by Err.errM(type).
      if (type.isAdvanced())
        return getEnabledFilter(type.asAdvanced());
      else if (type.isAdvancedFormat())
        return getEnabledFilter(type.asAdvancedFormat());
      else if (type.isAnalysis())
        return getEnabledFilter(type.asAnalysis());
      else if (type.isAnchor())
        return getEnabledFilter(type.asAnchor());
      else if (type.isBackgroundStyle())
        return getEnabledFilter(type.asBackgroundStyle());
      else if (type.isBarcode())
        return getEnabledFilter(type.asBarcode());
      else if (type.isBorders())
        return getEnabledFilter(type.asBorders());
      else if (type.isCellAlignment())
        return getEnabledFilter(type.asCellAlignment());
      else if (type.isChart())
        return getEnabledFilter(type.asChart());
      else if (type.isColumn())
        return getEnabledFilter(type.asColumn());
      else if (type.isCondSel())
        return getEnabledFilter(type.asCondSel());
      else if (type.isConfig())
        return getEnabledFilter(type.asConfig());
      else if (type.isDataLimit())
        return getEnabledFilter(type.asDataLimit());
      else if (type.isDoc())
        return getEnabledFilter(type.asDoc(), xlsRenderer, docMgr);
      else if (type.isExpression())
        return getEnabledFilter(type.asExpression());
      else if (type.isExternalLink())
        return getEnabledFilter(type.asExternalLink());
      else if (type.isFormat())
        return getEnabledFilter(type.asFormat());
      else if (type.isGroupBy())
        return getEnabledFilter(type.asGroupBy());
      else if (type.isImage())
        return getEnabledFilter(type.asImage());
      else if (type.isIterManip())
        return getEnabledFilter(type.asIterManip());
      else if (type.isKeys())
        return FILTER_CONST_TRUE;
      else if (type.isLogic())
        return getEnabledFilter(type.asLogic());
      else if (type.isMargin())
        return getEnabledFilter(type.asMargin());
      else if (type.isMetadataEditor())
        return getEnabledFilter(type.asMetadataEditor());
      else if (type.isOddlParams())
        return getEnabledFilter(type.asOddlParams());
      else if (type.isPrivileges())
        return getEnabledFilter(type.asPrivileges());
      else if (type.isRegister())
        return FILTER_CONST_TRUE;
      else if (type.isRepository())
        return getEnabledFilter(type.asRepository(), workWithRepository, reportRepositoryMgrOrNull);
      else if (type.isRow())
        return getEnabledFilter(type.asRow());
      else if (type.isShowAbout())
        return FILTER_CONST_TRUE;
      else if (type.isShowHelp())
        return FILTER_CONST_TRUE;
      else if (type.isShowSearchDialog())
        return getLogicEnabledFilter();
      else if (type.isShowToolbox())
        return FILTER_CONST_TRUE;
      else if (type.isSort())
        return getEnabledFilter(type.asSort());
      else if (type.isStyle())
        return getEnabledFilter(type.asStyle());
      else if (type.isTable())
        return getEnabledFilter(type.asTable());
      else if (type.isUFS())
        return getEnabledFilter(type.asUFS(), flags);
      else if (type.isUserQueries())
        return getEnabledFilter(type.asUserQueries());
      else if (type.isViewport())
        return getEnabledFilter(type.asViewport());
      else
        throw Err.errM(type);
    }

    #region ActionTypes

    /// <summary>
    /// Each recognised advanced action gets its own filter class, and every call builds a fresh
    /// instance rather than reusing one.
    /// </summary>
    static Filter getEnabledFilter(AdvancedAction action)
    {
      // There are seven recognised actions, one filter class each. For example, when
      // isReplaceWithSum is true the result is a new ReplaceWithSumFilter, reached after the six
      // earlier tests fail.
      if (action.isExpand())
        return new ExpandAggregationFilter();
      else if (action.isReplaceWithAvg())
        return new ReplaceWithAvgFilter();
      else if (action.isReplaceWithCount())
        return new ReplaceWithCountFilter();
      else if (action.isReplaceWithExists())
        return new ReplaceWithExistsFilter();
      else if (action.isReplaceWithMax())
        return new ReplaceWithMaxFilter();
      else if (action.isReplaceWithMin())
        return new ReplaceWithMinFilter();
      else if (action.isReplaceWithSum())
        return new ReplaceWithSumFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Both paragraph-direction actions return the result of the same getLogicEnabledFilter call,
    /// so no direction-specific condition applies to either.
    /// </summary>
    static Filter getEnabledFilter(AdvancedFormatAction action)
    {
      if (action.isLeftToRightPar())
        return getLogicEnabledFilter();
      else if (action.isRightToLeftPar())
        return getLogicEnabledFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Each of the seven analysis actions gets a dedicated filter. BenfordThree is tested before
    /// BenfordTwo, which matters only if both predicates could be true at once.
    /// </summary>
    static Filter getEnabledFilter(AnalysisAction action)
    {
      if (action.isBenfordOne())
        return new BenfordOneFilter();
      else if (action.isBenfordThree())
        return new BenfordThreeFilter();
      else if (action.isBenfordTwo())
        return new BenfordTwoFilter();
      else if (action.isDetectGap())
        return new DetectGapFilter();
      else if (action.isDuplicateDetection())
        return new DuplicateDetectionFilter();
      else if (action.isStratification())
        return new StratificationFilter();
      else if (action.isStratificationDate())
        return new StratificationDateFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Creating and editing an anchor both use the getLogicEnabledFilter result, so they share one
    /// enabling condition.
    /// </summary>
    static Filter getEnabledFilter(AnchorAction action)
    {
      if (action.isCreateAnchor())
        return getLogicEnabledFilter();
      else if (action.isEditAnchor())
        return getLogicEnabledFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only the dialog action is recognised; any other background-style action throws.
    /// </summary>
    static Filter getEnabledFilter(BackgroundStyleAction action)
    {
      if (action.isShowBackgroundStyleDialog())
        return new ShowBackgroundStyleDialogFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Create uses getLogicEnabledFilter, while converting a barcode into an expression and editing
    /// it each need their own filter class.
    /// </summary>
    static Filter getEnabledFilter(BarcodeAction action)
    {
      if (action.isBarcodeIntoExpression())
        return new BarcodeIntoExpressionFilter();
      else if (action.isCreate())
        return getLogicEnabledFilter();
      else if (action.isEdit())
        return new EditBarcodeFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Eleven border actions map one-to-one to filter classes. The dialog action uses
    /// ShowBordersDialogFilter rather than an ...EnabledFilter class.
    /// </summary>
    static Filter getEnabledFilter(BordersAction action)
    {
      if (action.isAllBorders())
        return new AllBordersEnabledFilter();
      else if (action.isBottomBorders())
        return new BottomBordersEnabledFilter();
      else if (action.isHorizBorders())
        return new HorizBordersEnabledFilter();
      else if (action.isInnerBorders())
        return new InnerBordersEnabledFilter();
      else if (action.isLeftBorders())
        return new LeftBordersEnabledFilter();
      else if (action.isNoneBorders())
        return new NoneBordersEnabledFilter();
      else if (action.isOuterBorders())
        return new OuterBordersEnabledFilter();
      else if (action.isRightBorders())
        return new RightBordersEnabledFilter();
      else if (action.isShowBordersDialog())
        return new ShowBordersDialogFilter();
      else if (action.isTopBorders())
        return new TopBordersEnabledFilter();
      else if (action.isVertBorders())
        return new VertBordersEnabledFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Covers the nine combinations of top, middle and bottom with left, center and right, one
    /// filter class each.
    /// </summary>
    static Filter getEnabledFilter(CellAlignmentAction action)
    {
      if (action.isAlignBottomCenter())
        return new AlignBottomCenterFilter();
      else if (action.isAlignBottomLeft())
        return new AlignBottomLeftFilter();
      else if (action.isAlignBottomRight())
        return new AlignBottomRightFilter();
      else if (action.isAlignMiddleCenter())
        return new AlignMiddleCenterFilter();
      else if (action.isAlignMiddleLeft())
        return new AlignMiddleLeftFilter();
      else if (action.isAlignMiddleRight())
        return new AlignMiddleRightFilter();
      else if (action.isAlignTopCenter())
        return new AlignTopCenterFilter();
      else if (action.isAlignTopLeft())
        return new AlignTopLeftFilter();
      else if (action.isAlignTopRight())
        return new AlignTopRightFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Chart actions split two ways. Six of them (create, insert, deleting a chart element, editing
    /// the condition selection, and the X and Y label-value editors) go through
    /// getLogicEnabledFilter. Every other action, such as deleting or editing a particular axis,
    /// grid, wall, legend or title, gets its own filter class.
    /// </summary>
    static Filter getEnabledFilter(ChartAction action)
    {
      // Branch order decides overlapping predicates. For example, isEditXAxisContext is tested
      // after isEditXAxis, so an action answering true to both would get ChartEditXAxisFilter.
      if (action.isBarType())
        return new ChartBarTypeFilter();
      else if (action.isChartIntoGrid())
        return new ChartIntoGridFilter();
      else if (action.isCreate())
        return getLogicEnabledFilter();
      else if (action.isDeleteBackground())
        return new ChartDeleteBackgroundFilter();
      else if (action.isDeleteChartElem())
        return getLogicEnabledFilter();
      else if (action.isDeleteDataArea())
        return new ChartDeleteDataAreaFilter();
      else if (action.isDeleteHGrid())
        return new ChartDeleteHGridFilter();
      else if (action.isDeleteHGridWall())
        return new ChartDeleteHGridWallFilter();
      else if (action.isDeleteLegend())
        return new ChartDeleteLegendFilter();
      else if (action.isDeleteTitle())
        return new ChartDeleteTitleFilter();
      else if (action.isDeleteVGrid())
        return new ChartDeleteVGridFilter();
      else if (action.isDeleteVGridWall())
        return new ChartDeleteVGridWallFilter();
      else if (action.isDeleteXAxis())
        return new ChartDeleteXAxisFilter();
      else if (action.isDeleteXLabel())
        return new ChartDeleteXLabelFilter();
      else if (action.isDeleteYAxis())
        return new ChartDeleteYAxisFilter();
      else if (action.isDeleteYLabel())
        return new ChartDeleteYLabelFilter();
      else if (action.isEditBackground())
        return new ChartEditBackgroundFilter();
      else if (action.isEditCondSel())
        return getLogicEnabledFilter();
      else if (action.isEditData())
        return new ChartEditDataFilter();
      else if (action.isEditDataArea())
        return new ChartEditDataAreaFilter();
      else if (action.isEditFormatting())
        return new ChartEditFormattingFilter();
      else if (action.isEditHGrid())
        return new ChartEditHGridFilter();
      else if (action.isEditHGridWall())
        return new ChartEditHGridWallFilter();
      else if (action.isEditLegend())
        return new ChartEditLegendFilter();
      else if (action.isEditSeries())
        return new ChartEditSeriesFilter();
      else if (action.isEditTitle())
        return new ChartEditTitleFilter();
      else if (action.isEditType())
        return new ChartEditTypeFilter();
      else if (action.isEditVGrid())
        return new ChartEditVGridFilter();
      else if (action.isEditVGridWall())
        return new ChartEditVGridWallFilter();
      else if (action.isEditXAxis())
        return new ChartEditXAxisFilter();
      else if (action.isEditXAxisContext())
        return new ChartEditXAxisContextFilter();
      else if (action.isEditXLabel())
        return new ChartEditXLabelFilter();
      else if (action.isEditXLabelValues())
        return getLogicEnabledFilter();
      else if (action.isEditYAxis())
        return new ChartEditYAxisFilter();
      else if (action.isEditYAxisContext())
        return new ChartEditYAxisContextFilter();
      else if (action.isEditYLabel())
        return new ChartEditYLabelFilter();
      else if (action.isEditYLabelValues())
        return getLogicEnabledFilter();
      else if (action.isGridIntoChart())
        return new GridIntoChartFilter();
      else if (action.isInsert())
        return getLogicEnabledFilter();
      else if (action.isLineType())
        return new ChartLineTypeFilter();
      else if (action.isPieType())
        return new ChartPieTypeFilter();
      else if (action.isStackedBarType())
        return new ChartStackedBarTypeFilter();
      else if (action.isToogle3d())
        return new ChartToggle3dFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only the width change is recognised for columns; other column actions throw.
    /// </summary>
    static Filter getEnabledFilter(ColumnAction action)
    {
      if (action.isChangeWidth())
        return new CanChangeColumnWidthFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// There are nine condition-selection actions. ShowCondition is the only one gated by
    /// getLogicEnabledFilter; each of the rest builds its own filter.
    /// </summary>
    static Filter getEnabledFilter(CondSelAction action)
    {
      if (action.isAdd())
        return new AddCondSelFilter();
      else if (action.isCopy())
        return new CopyCondSelFilter();
      else if (action.isDelete())
        return new DeleteCondSelFilter();
      else if (action.isGotoCondSel())
        return new GotoCondSelFilter();
      else if (action.isMoveDown())
        return new MoveDownCondSelFilter();
      else if (action.isMoveUp())
        return new MoveUpCondSelFilter();
      else if (action.isPaste())
        return new PasteCondSelFilter();
      else if (action.isShowCondition())
        return getLogicEnabledFilter();
      else if (action.isShowDialog())
        return new ShowCondSelDialogFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// All five configuration actions return the shared FILTER_CONST_TRUE, yet an unknown
    /// configuration action still throws. A new configuration action therefore needs a branch here.
    /// </summary>
    static Filter getEnabledFilter(ConfigAction action)
    {
      if (action.isOpen())
        return FILTER_CONST_TRUE;
      else if (action.isEdit())
        return FILTER_CONST_TRUE;
      else if (action.isReset())
        return FILTER_CONST_TRUE;
      else if (action.isSave())
        return FILTER_CONST_TRUE;
      else if (action.isSetSaveOnExit())
        return FILTER_CONST_TRUE;
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// The data-limit dialog is the only recognised action and maps to SelectDataLimitFilter.
    /// </summary>
    static Filter getEnabledFilter(DataLimitAction action)
    {
      if (action.isShowDataLimitDialog())
        return new SelectDataLimitFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Document actions are the only ones that read xlsRenderer and docMgr, and only four branches
    /// dereference them: GenerateGrsVer2006 and SaveGrsAs read docMgr, while GenerateXls and
    /// XlsPreview query xlsRenderer. Those checks run when the filter is chosen, so their outcome
    /// is fixed into the returned filter and is not re-evaluated later.
    /// </summary>
    static Filter getEnabledFilter(DocAction action
        , XlsSheetRendererIntf xlsRenderer
        , DocumentMgr docMgr)
    {
      // Exit, the imports, new, open and reload, SaveUfnAs, and the password and ODDL save options
      // return FILTER_CONST_TRUE. Most generation actions, printing and SaveGrs depend on
      // getLogicEnabledFilter. Undo, redo, SaveUfn and the data-source actions have their own
      // filters.
      if (action.isAssociateWithUfn())
        return new AssociateReportWithUfnFilter();
      else if (action.isCloseGrs())
        return new CloseGrsFilter();
      else if (action.isExit())
        return FILTER_CONST_TRUE;
      else if (action.isGenerateGrsVer2006())
      {
        // A null saveAsGrsVer2006ProcOrNull disables the action outright with FILTER_CONST_FALSE,
        // whatever the document state. A present procedure defers to getLogicEnabledFilter.
        var proc = docMgr.saveAsGrsVer2006ProcOrNull;
        if (proc != null)
          return getLogicEnabledFilter();
        else
          return FILTER_CONST_FALSE;
      }
      else if (action.isGenerateHtml())
        return getLogicEnabledFilter();
      else if (action.isGeneratePdf())
        return getLogicEnabledFilter();
      else if (action.isGeneratePdfAdvanced())
        return getLogicEnabledFilter();
      else if (action.isGeneratePs())
        return getLogicEnabledFilter();
      else if (action.isGenerateRtf())
        return getLogicEnabledFilter();
      else if (action.isGenerateRtfAdvanced())
        return getLogicEnabledFilter();
      else if (action.isGenerateUfnVer2006())
        return getLogicEnabledFilter();
      else if (action.isGenerateXls())
      {
        // Example: if isGenerateAvailable() returns false, the action gets FILTER_CONST_FALSE; if
        // it returns true, it falls back to getLogicEnabledFilter. The renderer is queried once
        // here, not each time the filter runs.
        if (xlsRenderer.isGenerateAvailable())
          return getLogicEnabledFilter();
        else
          return FILTER_CONST_FALSE;
      }
      else if (action.isGoOffline())
        return new GoOfflineFilter();
      else if (action.isImportHtml())
        return FILTER_CONST_TRUE;
      else if (action.isImportRtf())
        return FILTER_CONST_TRUE;
      else if (action.isMetaDataRetrieve())
        return new MetaDataRetrieveFilter();
      else if (action.isNewGrs())
        return FILTER_CONST_TRUE;
      else if (action.isNewUfn())
        return FILTER_CONST_TRUE;
      else if (action.isOpenGrs())
        return FILTER_CONST_TRUE;
      else if (action.isOpenUfn())
        return FILTER_CONST_TRUE;
      else if (action.isRedo())
        return new CanRedoFilter();
      else if (action.isReloadGrs())
        return FILTER_CONST_TRUE;
      else if (action.isSaveGrs())
        return getLogicEnabledFilter();
      else if (action.isSaveGrsAs())
      {
        // This is the same null test as the 2006 export, written the other way round: a null
        // saveAsProcOrNull gives FILTER_CONST_FALSE, otherwise getLogicEnabledFilter.
        var proc = docMgr.saveAsProcOrNull;
        if (proc == null)
          return FILTER_CONST_FALSE;
        else
          return getLogicEnabledFilter();
      }
      else if (action.isSaveODDLInUfn())
        return FILTER_CONST_TRUE;
      else if (action.isSavePasswdInGrs())
        return FILTER_CONST_TRUE;
      else if (action.isSavePasswdInUnf())
        return FILTER_CONST_TRUE;
      else if (action.isSaveUfn())
        return new SaveUfnFilter();
      else if (action.isSaveUfnAs())
        return FILTER_CONST_TRUE;
      else if (action.isSelectDataSource())
        return new SelectDataSourceFilter();
      else if (action.isShowPrintDialog())
        return getLogicEnabledFilter();
      else if (action.isShowPrintPreviewDialog())
        return getLogicEnabledFilter();
      else if (action.isUndo())
        return new CanUndoFilter();
      else if (action.isXlsPreview())
      {
        // Preview mirrors GenerateXls but asks isOpenAvailable() instead of isGenerateAvailable(),
        // so the two XLS actions can differ in availability.
        return (xlsRenderer.isOpenAvailable())
            ? getLogicEnabledFilter()
                : FILTER_CONST_FALSE;
      }
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Accepting, creating and cancelling an expression share getLogicEnabledFilter; only the
    /// format dialog uses IsFormatExprFilter.
    /// </summary>
    static Filter getEnabledFilter(ExpressionAction action)
    {
      if (action.isAcceptExpression())
        return getLogicEnabledFilter();
      else if (action.isCreateExpression())
        return getLogicEnabledFilter();
      else if (action.isShowExprFormatDialog())
        return new IsFormatExprFilter();
      else if (action.isCancelExpression())
        return getLogicEnabledFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Adding, deleting and editing an external link each get their own filter.
    /// </summary>
    static Filter getEnabledFilter(ExternalLinkAction action)
    {
      if (action.isAdd())
        return new AddExternalLinkFilter();
      else if (action.isDelete())
        return new DeleteExternalLinkFilter();
      else if (action.isEdit())
        return new EditExternalLinkFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only the paragraph dialog is recognised, and it uses getLogicEnabledFilter.
    /// </summary>
    static Filter getEnabledFilter(FormatAction action)
    {
      if (action.isShowParDialog())
        return getLogicEnabledFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Each of the eight group-by actions gets one new filter, whose class name follows the action
    /// name.
    /// </summary>
    static Filter getEnabledFilter(GroupByAction action)
    {
      if (action.isAddItemByEntity())
        return new CanAddGroupItemByEntityFilter();
      else if (action.isAddItemByExpr())
        return new CanAddGroupItemByExprFilter();
      else if (action.isAddMultipleItems())
        return new CanAddMultipleGroupItemsFilter();
      else if (action.isGroupByEntity())
        return new CanGroupByEntityFilter();
      else if (action.isGroupByExpr())
        return new CanGroupByExprFilter();
      else if (action.isRemoveItem())
        return new CanRemoveGroupItemFilter();
      else if (action.isShowDialog())
        return new CanShowGroupByDialogFilter();
      else if (action.isUngroup())
        return new CanUngroupFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only the image-size dialog is recognised; it gets an IsImageFilter.
    /// </summary>
    static Filter getEnabledFilter(ImageAction action)
    {
      if (action.isShowImageSizeDialog())
        return new IsImageFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Several iteration actions map to grid filters: AvoidBreakingGridRows to IsGridBooleanFilter,
    /// InsertRowNumber to IsGridFilter, and the header/footer dialog to IsGridFilter2. These are
    /// distinct classes even where the names look alike.
    /// </summary>
    static Filter getEnabledFilter(IterManipAction action)
    {
      if (action.isAvoidBreakingGridRows())
        return new IsGridBooleanFilter();
      else if (action.isInsertRowNumber())
        return new IsGridFilter();
      else if (action.isShowFilterDialog())
        return new CanFilterFilter();
      else if (action.isShowFilterForExpressionDialog())
        return new CanExprFilterFilter();
      else if (action.isShowHeaderFooterDialog())
        return new IsGridFilter2();
      else if (action.isShowSortDialog())
        return new CanSortFilter();
      else if (action.isShowDetailsRow())
        return new CanShowDetailsRowFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Aggregate, clipboard, split/merge and row or column insert actions each get a distinct
    /// class, numbered variants included. For example, AddCount uses CanAddAgrFuncGeneralFilter and
    /// AddExists uses CanAddAgrFuncGeneralFilter2. Display toggles, dialogs, expansion and simple
    /// inserts such as date, image and page number use getLogicEnabledFilter.
    /// </summary>
    static Filter getEnabledFilter(LogicAction action)
    {
      if (action.isAddAvg())
        return new CanAddAgrFuncMathFilter();
      else if (action.isAddCount())
        return new CanAddAgrFuncGeneralFilter();
      else if (action.isAddExists())
        return new CanAddAgrFuncGeneralFilter2();
      else if (action.isAddFolioSum())
        return new CanAddAgrFuncMathFilter2();
      else if (action.isAddMax())
        return new CanAddAgrFuncMathFilter3();
      else if (action.isAddMin())
        return new CanAddAgrFuncMathFilter4();
      else if (action.isAddSum())
        return new CanAddAgrFuncMathFilter5();
      else if (action.isCopy())
        return new CanCopyFilter();
      else if (action.isCopyAsRtf())
        return new CanCopyFilter2();
      else if (action.isCut())
        return new CanCutFilter();
      else if (action.isEditHeaderFooter())
        return getLogicEnabledFilter();
      else if (action.isExpand())
        return getLogicEnabledFilter();
      else if (action.isExpandInner())
        return getLogicEnabledFilter();
      else if (action.isInsertColAfter())
        return new CanInsertColFilter();
      else if (action.isInsertColBefore())
        return new CanInsertColFilter2();
      else if (action.isInsertDate())
        return getLogicEnabledFilter();
      else if (action.isInsertImage())
        return getLogicEnabledFilter();
      else if (action.isInsertPageNumber())
        return getLogicEnabledFilter();
      else if (action.isInsertRowAbove())
        return new CanInsertRowFilter();
      else if (action.isInsertRowUnder())
        return new CanInsertRowFilter2();
      else if (action.isPaste())
        return new CanPasteFilter();
      else if (action.isPasteFromClip())
        return new CanPasteFilter2();
      else if (action.isPasteSpecial())
        return new CanPasteFilter3();
      else if (action.isSelectAll())
        return getLogicEnabledFilter();
      else if (action.isShowAllVars())
        return getLogicEnabledFilter();
      else if (action.isShowFormulas())
        return getLogicEnabledFilter();
      else if (action.isShowHTabPosDialog())
        return getLogicEnabledFilter();
      else if (action.isShowPageSetupDialog())
        return getLogicEnabledFilter();
      else if (action.isShowSpecialSigns())
        return getLogicEnabledFilter();
      else if (action.isShowTableLines())
        return getLogicEnabledFilter();
      else if (action.isSplitCell())
        return new CanSplitFilter();
      else if (action.isMergeCells())
        return new CanMergeFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only changing cell margins is recognised here.
    /// </summary>
    static Filter getEnabledFilter(MarginAction action)
    {
      if (action.isChangeCellMargins())
        return new ChangeCellMarginsFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Only showing the editor is recognised; it gets ShowMetadataEditorFilter.
    /// </summary>
    static Filter getEnabledFilter(MetadataEditorAction action)
    {
      if (action.isShowEditor())
        return new ShowMetadataEditorFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// Six actions are recognised (parameter navigation, prompting for all parameters and
    /// refreshing data), each with its own filter.
    /// </summary>
    static Filter getEnabledFilter(OddlParamsAction action)
    {
      if (action.isFirstParam())
        return new FirstOddlParamFilter();
      else if (action.isLastParam())
        return new LastOddlParamFilter();
      else if (action.isNextParam())
        return new NextOddlParamFilter();
      else if (action.isPrevParam())
        return new PrevOddlParamFilter();
      else if (action.isPromptAll())
        return new PromptAllParamsFilter();
      else if (action.isRefreshData())
        return new RefreshDataFilter();
      else
        throw Err.errM(action);
    }

    /// <summary>
    /// The privileges dialog always gets FILTER_CONST_TRUE; any other privilege action throws.
    /// </summary>
    static Filter getEnabledFilter(PrivilegesAction action)
    {
      if (action.isShowPrivilegesDialog())
        return FILTER_CONST_TRUE;
      else
        throw Err.errM(action);
    }

    #endregion // ActionTypes

    /// <summary>
    /// Editing the chart background needs a chart whose background is shown, as for deleting it
    /// (ChartDeleteBackgroundFilter); the other chart element editors follow the same rule.
    /// </summary>
    public class ChartEditBackgroundFilter : Filter
    {
      /// <summary>
      /// Casts the tested object to AppActionsEnabled, so any other type raises
      /// InvalidCastException. A null argument passes the cast and then fails on getLogic().
      /// </summary>
      public virtual object filter(object o)
      {
        // Reads the chart-background visibility value from the logic object and converts it with
        // BoolOptionHelper.asBoolean. The resulting bool is boxed as the object return value.
        return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.logic.intf.appliers.AppActionsEnabled)o).getLogic().getIsChartBackgroundVisible());
      }
    }
  }

}
