/*
 * Turns a UI action type into a Filter that reads, from an AppActionsSelection, the boolean option
 * state tied to that action, or into null when the action has no such state. The public
 * tryGetSelectionFilter tests the ActionType predicates in order. For eleven categories it hands
 * the narrowed action to a private overload that repeats the same pattern one level down;
 * ShowToolbox is built directly, and every other recognised category gives null. All filters but
 * CreateExpressionFilter cast their argument to AppActionsSelection, read one property and pass it
 * through BoolOptionHelper.getOption. An action that no predicate accepts makes the matching
 * method throw what Err.errM returns.
 */
using System;
using genrap.config.ui.types;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.main {
    /// <summary>
    /// The class has no fields, every method is static and the nested filters carry no state. Calls
    /// need no setup and can come in any order or be repeated; each call builds a new filter
    /// instance.
    /// </summary>
    public class ActionsFactorySelectionHelper {
        /// <summary>
        /// Null is a normal result meaning the category is known but has no selection-bound option.
        /// An unknown category throws instead, so callers can treat null as "nothing to show" and
        /// an exception as an unhandled action kind. Each delegated call binds to the private
        /// overload chosen by the compile-time type that the as... call returns.
        /// </summary>
        public static Filter tryGetSelectionFilter(ActionType type) {
            // Exactly one branch assigns this. The final else throws, so definite assignment
            // guarantees no path reaches the return with it unset.
            Filter filter;
            // Predicates are tested top to bottom and the first true one wins. If a type ever
            // answered true for two categories, the earlier, alphabetically placed branch decides,
            // so a new category's test must be placed with that in mind. Example: a type where
            // isStyle() holds reaches the Style branch, asStyle() narrows it, and a bold style
            // action comes back as a new BoldFilter.
            if (type.isAdvanced())
                filter = null;
            else if (type.isAdvancedFormat())
                filter = getSelectionFilter(type.asAdvancedFormat());
            else if (type.isAnalysis())
                filter = null;
            else if (type.isAnchor())
                filter = null;
            else if (type.isBackgroundStyle())
                filter = null;
            else if (type.isBarcode())
                filter = null;
            else if (type.isBorders())
                filter = tryGetSelectionFilter(type.asBorders());
            else if (type.isCellAlignment())
                filter = getSelectionFilter(type.asCellAlignment());
            else if (type.isChart())
                filter = tryGetSelectionFilter(type.asChart());
            else if (type.isColumn())
                filter = null;
            else if (type.isCondSel())
                filter = tryGetSelectionFilter(type.asCondSel());
            else if (type.isConfig())
                filter = tryGetSelectionFilter(type.asConfig());
            else if (type.isDataLimit())
                filter = null;
            else if (type.isDoc())
                filter = tryGetSelectionFilter(type.asDoc());
            else if (type.isExpression())
                filter = tryGetSelectionFilter(type.asExpression());
            else if (type.isExternalLink())
                filter = null;
            else if (type.isFormat())
                filter = null;
            else if (type.isGroupBy())
                filter = null;
            else if (type.isImage())
                filter = null;
            else if (type.isIterManip())
                filter = tryGetSelectionFilter(type.asIterManip());
            else if (type.isKeys())
                filter = null;
            else if (type.isLogic())
                filter = tryGetSelectionFilter(type.asLogic());
            else if (type.isMargin())
                filter = null;
            else if (type.isMetadataEditor())
                filter = null;
            else if (type.isOddlParams())
                filter = null;
            else if (type.isPrivileges())
                filter = null;
            else if (type.isRegister())
                filter = null;
            else if (type.isRepository())
                filter = null;
            else if (type.isRow())
                filter = null;
            else if (type.isShowAbout())
                filter = null;
            else if (type.isShowHelp())
                filter = null;
            else if (type.isShowSearchDialog())
                filter = null;
            else if (type.isShowToolbox())
                filter = new ShowToolboxFilter();
            else if (type.isSort())
                filter = null;
            else if (type.isStyle())
                filter = tryGetSelectionFilter(type.asStyle());
            else if (type.isTable())
                filter = null;
            else if (type.isUFS())
                filter = null;
            else if (type.isUserQueries())
                filter = null;
            else if (type.isViewport())
                filter = null;
            else
                throw Err.errM(type);
            // Reached only after a branch assigned the variable, either a filter built here or
            // below, or null for a recognised category without an option.
            return filter;
        }

        #region Auxiliary filters

        /// <summary>
        /// Named get rather than tryGet because no branch yields null: a recognised action produces
        /// a filter and anything else throws. Both of its filters read the selection's AdvFormat
        /// group.
        /// </summary>
        private static Filter getSelectionFilter(AdvancedFormatAction action) {
            // Set by one of the two branches below, or left unset when the final else throws.
            Filter filter;
            // Left-to-right is tested first, so an action reporting both directions would get
            // LeftToRightParFilter.
            if (action.isLeftToRightPar())
                filter = new LeftToRightParFilter();
            else if (action.isRightToLeftPar())
                filter = new RightToLeftParFilter();
            else
                throw Err.errM(action);
            // Never null here, because the only alternative to a new filter is the throw above.
            return filter;
        }

        /// <summary>
        /// Every border action except ShowBordersDialog maps to a filter over the selection's
        /// Borders group, and the dialog action alone yields null. An unmatched BordersAction
        /// throws, with the action passed to Err.errM rather than the outer ActionType.
        /// </summary>
        private static Filter tryGetSelectionFilter(BordersAction action) {
            // Set by one of the eleven branches, null only for the dialog action.
            Filter filter;
            // Example: an action whose isNoneBorders() holds gets a new NoneBordersFilter. Applied
            // to a selection, that filter returns
            // getOption(selection.getBorders().getNoneBorders()).
            if (action.isAllBorders())
                filter = new AllBordersFilter();
            else if (action.isBottomBorders())
                filter = new BottomBordersFilter();
            else if (action.isHorizBorders())
                filter = new HorizBordersFilter();
            else if (action.isInnerBorders())
                filter = new InnerBordersFilter();
            else if (action.isLeftBorders())
                filter = new LeftBordersFilter();
            else if (action.isNoneBorders())
                filter = new NoneBordersFilter();
            else if (action.isOuterBorders())
                filter = new OuterBordersFilter();
            else if (action.isRightBorders())
                filter = new RightBordersFilter();
            else if (action.isShowBordersDialog())
                filter = null;
            else if (action.isTopBorders())
                filter = new TopBordersFilter();
            else if (action.isVertBorders())
                filter = new VertBordersFilter();
            else
                throw Err.errM(action);
            // Null only when isShowBordersDialog() was the first predicate to hold.
            return filter;
        }

        /// <summary>
        /// One filter per cell position (bottom, middle and top rows, each left, center or right)
        /// and no null branch, hence get rather than tryGet. All nine filters read the selection's
        /// CellAlign group.
        /// </summary>
        private static Filter getSelectionFilter(CellAlignmentAction action) {
            // Assigned by one of the nine position branches, or left unset by the throw.
            Filter filter;
            // The order of tests does not matter as long as each action answers true for exactly
            // one position. If two held, the earlier one in this list would win.
            if (action.isAlignBottomCenter())
                filter = new BottomCenterAlignFilter();
            else if (action.isAlignBottomLeft())
                filter = new BottomLeftAlignFilter();
            else if (action.isAlignBottomRight())
                filter = new BottomRightAlignFilter();
            else if (action.isAlignMiddleCenter())
                filter = new MiddleCenterAlignFilter();
            else if (action.isAlignMiddleLeft())
                filter = new MiddleLeftAlignFilter();
            else if (action.isAlignMiddleRight())
                filter = new MiddleRightAlignFilter();
            else if (action.isAlignTopCenter())
                filter = new TopCenterAlignFilter();
            else if (action.isAlignTopLeft())
                filter = new TopLeftAlignFilter();
            else if (action.isAlignTopRight())
                filter = new TopRightAlignFilter();
            else
                throw Err.errM(action);
            // Never null here, because every branch builds a filter or throws.
            return filter;
        }

        /// <summary>
        /// Only the chart-type choices (bar, line, pie, stacked bar) and the 3D toggle get filters,
        /// all reading the selection's Chart group. The long run of create, insert, delete, edit
        /// and grid-conversion actions shares one null branch.
        /// </summary>
        private static Filter tryGetSelectionFilter(ChartAction action) {
            // Set by one of the six branches, or left unset by the throw.
            Filter filter;
            // isBarType is checked before the grouped null branch, and the line, pie, stacked-bar
            // and 3D tests come after it. Because this is an else-if chain, an action matching
            // both a grouped predicate and, say, isLineType would get null.
            if (action.isBarType())
                filter = new ChartBarFilter();
            else if (action.isChartIntoGrid() || action.isCreate() || action.isDeleteBackground() ||
                     action.isDeleteChartElem() || action.isDeleteDataArea() || action.isDeleteHGrid() ||
                     action.isDeleteHGridWall() || action.isDeleteLegend() || action.isDeleteTitle() ||
                     action.isDeleteVGrid() || action.isDeleteVGridWall() || action.isDeleteXAxis() ||
                     action.isDeleteXLabel() || action.isDeleteYAxis() || action.isDeleteYLabel() ||
                     action.isEditBackground() || action.isEditCondSel() || action.isEditData() ||
                     action.isEditDataArea() || action.isEditFormatting() || action.isEditHGrid() ||
                     action.isEditHGridWall() || action.isEditLegend() || action.isEditSeries() ||
                     action.isEditTitle() || action.isEditType() || action.isEditVGrid() || action.isEditVGridWall() ||
                     action.isEditXAxis() || action.isEditXAxisContext() || action.isEditXLabel() ||
                     action.isEditXLabelValues() || action.isEditYAxis() || action.isEditYAxisContext() ||
                     action.isEditYLabel() || action.isEditYLabelValues() || action.isGridIntoChart() ||
                     action.isInsert())
                filter = null;
            else if (action.isLineType())
                filter = new ChartLineFilter();
            else if (action.isPieType())
                filter = new ChartPieFilter();
            else if (action.isStackedBarType())
                filter = new ChartStackedBarFilter();
            else if (action.isToogle3d())
                filter = new Chart3DFilter();
            else
                throw Err.errM(action);
            // Null means a structural or editing chart action, and a filter means a type or 3D
            // state the selection can report.
            return filter;
        }

        /// <summary>
        /// Only ShowCondition has an option state; adding, copying, deleting, moving, pasting,
        /// going to a condition and the dialog all yield null.
        /// </summary>
        private static Filter tryGetSelectionFilter(CondSelAction action) {
            // Assigned in one of the three branches, two of which give null.
            Filter filter;
            // Seven editing and navigation predicates are folded into one condition. Short-circuit
            // evaluation stops at the first true one, and every one of them leads to null.
            if (action.isAdd() || action.isCopy() || action.isDelete() || action.isGotoCondSel() || action.isMoveDown() ||
                action.isMoveUp() || action.isPaste())
                filter = null;
            else if (action.isShowCondition())
                filter = new ShowConditionFilter();
            else if (action.isShowDialog())
                filter = null;
            else
                throw Err.errM(action);
            // Non-null only for isShowCondition().
            return filter;
        }

        /// <summary>
        /// Open, edit, reset and save give null; only SetSaveOnExit maps to a filter, which reads
        /// getSaveConfigOnExit from the selection's Config group.
        /// </summary>
        private static Filter tryGetSelectionFilter(ConfigAction action) {
            // Null for the four file operations, a SaveConfigOnExitFilter for SetSaveOnExit.
            Filter filter;
            // One grouped test covers the four operations that carry no option state.
            if (action.isOpen() || action.isEdit() || action.isReset() || action.isSave())
                filter = null;
            else if (action.isSetSaveOnExit())
                filter = new SaveConfigOnExitFilter();
            else
                throw Err.errM(action);
            // Non-null only for isSetSaveOnExit().
            return filter;
        }

        /// <summary>
        /// Five document actions get filters over the selection's Doc group: associate, go offline,
        /// save ODDL and the two save-password flags. The null-yielding actions are split into
        /// three runs placed between them, so inserting a test needs care about where it lands in
        /// the chain.
        /// </summary>
        private static Filter tryGetSelectionFilter(DocAction action) {
            // Set by one of the eight branches below, or left unset by the throw.
            Filter filter;
            // Example: isGoOffline() holding gives a new OfflineFilter, which reads getOffline().
            // isSavePasswdInUnf() gives SavePasswdInUfnFilter, which reads
            // getSaveServerPasswdInUfn().
            if (action.isAssociateWithUfn())
                filter = new AssociateWithUfnFilter();
            else if (action.isCloseGrs() || action.isExit() || action.isGenerateGrsVer2006() || action.isGenerateHtml() ||
                     action.isGeneratePdf() || action.isGeneratePdfAdvanced() || action.isGeneratePs() ||
                     action.isGenerateRtf() || action.isGenerateRtfAdvanced() || action.isGenerateUfnVer2006() ||
                     action.isGenerateXls())
                filter = null;
            else if (action.isGoOffline())
                filter = new OfflineFilter();
            else if (action.isImportHtml() || action.isImportRtf() || action.isMetaDataRetrieve() || action.isNewGrs() ||
                     action.isNewUfn() || action.isOpenGrs() || action.isOpenUfn() || action.isRedo() ||
                     action.isReloadGrs() || action.isSaveGrs() || action.isSaveGrsAs())
                filter = null;
            else if (action.isSaveODDLInUfn())
                filter = new SaveODDLInUfnFilter();
            else if (action.isSavePasswdInGrs())
                filter = new SavePasswdInGrsFilter();
            else if (action.isSavePasswdInUnf())
                filter = new SavePasswdInUfnFilter();
            else if (action.isSaveUfn() || action.isSaveUfnAs() || action.isSelectDataSource() ||
                     action.isShowPrintDialog() || action.isShowPrintPreviewDialog() || action.isUndo() ||
                     action.isXlsPreview())
                filter = null;
            else
                throw Err.errM(action);
            // Null for generation, import, open, save, undo/redo, print and similar command
            // actions.
            return filter;
        }

        /// <summary>
        /// CreateExpression is the only action here with a filter, and that filter does not consult
        /// the selection at all. Accept, cancel and the format dialog yield null.
        /// </summary>
        private static Filter tryGetSelectionFilter(ExpressionAction action) {
            // Assigned by one of the four branches, three of which give null.
            Filter filter;
            // Accept is tested before create, so an action answering both would get null.
            if (action.isAcceptExpression())
                filter = null;
            else if (action.isCreateExpression())
                filter = new CreateExpressionFilter();
            else if (action.isShowExprFormatDialog())
                filter = null;
            else if (action.isCancelExpression())
                filter = null;
            else
                throw Err.errM(action);
            // Non-null only for isCreateExpression().
            return filter;
        }

        /// <summary>
        /// Only AvoidBreakingGridRows maps to a filter, which reads getAvoidBreakingRows from the
        /// IterManip group. The row-number insert and the five dialog and details actions yield
        /// null.
        /// </summary>
        private static Filter tryGetSelectionFilter(IterManipAction action) {
            // Assigned by one of the seven branches, six of which give null.
            Filter filter;
            // The first predicate builds the only filter; every later match returns null.
            if (action.isAvoidBreakingGridRows())
                filter = new AvoidBreakingRowsFilter();
            else if (action.isInsertRowNumber())
                filter = null;
            else if (action.isShowFilterDialog())
                filter = null;
            else if (action.isShowFilterForExpressionDialog())
                filter = null;
            else if (action.isShowHeaderFooterDialog())
                filter = null;
            else if (action.isShowSortDialog())
                filter = null;
            else if (action.isShowDetailsRow())
                filter = null;
            else
                throw Err.errM(action);
            // Non-null only for isAvoidBreakingGridRows().
            return filter;
        }

        /// <summary>
        /// Five logic actions get filters over the selection's Logic group: header/footer editing,
        /// show all vars, show formulas, show special signs and show table lines. The aggregates,
        /// clipboard, insert, expand, split/merge and dialog actions all yield null.
        /// </summary>
        private static Filter tryGetSelectionFilter(LogicAction action) {
            // Set by one of the many branches, mostly to null.
            Filter filter;
            // Each null case has its own branch rather than a grouped condition, so adding a
            // filter for one of them changes only that branch.
            if (action.isAddAvg())
                filter = null;
            else if (action.isAddCount())
                filter = null;
            else if (action.isAddExists())
                filter = null;
            else if (action.isAddFolioSum())
                filter = null;
            else if (action.isAddMax())
                filter = null;
            else if (action.isAddMin())
                filter = null;
            else if (action.isAddSum())
                filter = null;
            else if (action.isCopy())
                filter = null;
            else if (action.isCopyAsRtf())
                filter = null;
            else if (action.isCut())
                filter = null;
            else if (action.isEditHeaderFooter())
                filter = new EditHeaderFooterFilter();
            else if (action.isExpand())
                filter = null;
            else if (action.isExpandInner())
                filter = null;
            else if (action.isInsertColAfter())
                filter = null;
            else if (action.isInsertColBefore())
                filter = null;
            else if (action.isInsertDate())
                filter = null;
            else if (action.isInsertImage())
                filter = null;
            else if (action.isInsertPageNumber())
                filter = null;
            else if (action.isInsertRowAbove())
                filter = null;
            else if (action.isInsertRowUnder())
                filter = null;
            else if (action.isPaste())
                filter = null;
            else if (action.isPasteFromClip())
                filter = null;
            else if (action.isPasteSpecial())
                filter = null;
            else if (action.isSelectAll())
                filter = null;
            else if (action.isShowAllVars())
                filter = new ShowAllVarsFilter();
            else if (action.isShowFormulas())
                filter = new ShowFormulasFilter();
            else if (action.isShowHTabPosDialog())
                filter = null;
            else if (action.isShowPageSetupDialog())
                filter = null;
            else if (action.isShowSpecialSigns())
                filter = new ShowSpecialSignsFilter();
            else if (action.isShowTableLines())
                filter = new ShowTableLinesFilter();
            else if (action.isSplitCell())
                filter = null;
            else if (action.isMergeCells())
                filter = null;
            else
                throw Err.errM(action);
            // Non-null only for the five display and header/footer actions named above.
            return filter;
        }

        /// <summary>
        /// Every style action except ShowFontDialog maps to a filter over the selection's Style
        /// group. isJustify() pairs with AlignJustifyFilter, which reads getAlignJustify.
        /// </summary>
        private static Filter tryGetSelectionFilter(StyleAction action) {
            // Null only when the font dialog action matched first.
            Filter filter;
            // Example: an action whose isUnderline() holds passes every earlier test as false and
            // gets a new UnderlineFilter.
            if (action.isAlignCenter())
                filter = new AlignCenterFilter();
            else if (action.isAlignLeft())
                filter = new AlignLeftFilter();
            else if (action.isAlignRight())
                filter = new AlignRightFilter();
            else if (action.isBold())
                filter = new BoldFilter();
            else if (action.isDoubleStrike())
                filter = new DoubleStrikeFilter();
            else if (action.isItalic())
                filter = new ItalicFilter();
            else if (action.isJustify())
                filter = new AlignJustifyFilter();
            else if (action.isShade())
                filter = new ShadeFilter();
            else if (action.isShowFontDialog())
                filter = null;
            else if (action.isSingleStrike())
                filter = new SingleStrikeFilter();
            else if (action.isSub())
                filter = new SubFilter();
            else if (action.isSup())
                filter = new SupFilter();
            else if (action.isUnderline())
                filter = new UnderlineFilter();
            else
                throw Err.errM(action);
            // Null only for isShowFontDialog().
            return filter;
        }

        #endregion

        #region Auxiliary implementations

        /// <summary>
        /// Built directly by the top-level dispatcher rather than by an overload. It reads
        /// getShowToolbox straight off the selection, not from a sub-group.
        /// </summary>
        public class ShowToolboxFilter : Filter {
            /// <summary>
            /// Virtual, so a subclass can override it. The Object-typed parameter means a wrong
            /// argument type surfaces only at run time.
            /// </summary>
            public virtual Object filter(Object o) {
                // The cast throws InvalidCastException when o is not an AppActionsSelection. A
                // null o passes the cast and then fails on the member call below.
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getShowToolbox());
            }
        }

        /// <summary>
        /// Returned when isLeftToRightPar() holds. It shares the AdvFormat group with
        /// RightToLeftParFilter but reads only its own flag.
        /// </summary>
        public class LeftToRightParFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getAdvFormat().getLeftToRightPar());
            }
        }

        /// <summary>
        /// Returned when isRightToLeftPar() holds, and reads the right-to-left flag of the
        /// AdvFormat group.
        /// </summary>
        public class RightToLeftParFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getAdvFormat().getRightToLeftPar());
            }
        }

        /// <summary>
        /// Returned for the all-borders action. Like the other border filters, it reads one flag of
        /// the Borders group.
        /// </summary>
        public class AllBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getAllBorders());
            }
        }

        /// <summary>
        /// Returned when isBottomBorders() holds.
        /// </summary>
        public class BottomBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getBottomBorders());
            }
        }

        /// <summary>
        /// Returned when isHorizBorders() holds.
        /// </summary>
        public class HorizBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getHorizBorders());
            }
        }

        /// <summary>
        /// Returned when isInnerBorders() holds.
        /// </summary>
        public class InnerBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getInnerBorders());
            }
        }

        /// <summary>
        /// Returned when isLeftBorders() holds.
        /// </summary>
        public class LeftBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getLeftBorders());
            }
        }

        /// <summary>
        /// Returned when isNoneBorders() holds. It reports the stored flag and does not derive it
        /// from the other border flags.
        /// </summary>
        public class NoneBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getNoneBorders());
            }
        }

        /// <summary>
        /// Returned when isOuterBorders() holds.
        /// </summary>
        public class OuterBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getOuterBorders());
            }
        }

        /// <summary>
        /// Returned when isRightBorders() holds.
        /// </summary>
        public class RightBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getRightBorders());
            }
        }

        /// <summary>
        /// Returned when isTopBorders() holds.
        /// </summary>
        public class TopBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getTopBorders());
            }
        }

        /// <summary>
        /// Returned when isVertBorders() holds.
        /// </summary>
        public class VertBordersFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getBorders().getVertBorders());
            }
        }

        /// <summary>
        /// Returned for isAlignBottomCenter(). The nine alignment filters each read one flag of the
        /// CellAlign group.
        /// </summary>
        public class BottomCenterAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getBottomCenterAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignBottomLeft().
        /// </summary>
        public class BottomLeftAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getBottomLeftAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignBottomRight().
        /// </summary>
        public class BottomRightAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getBottomRightAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignMiddleCenter().
        /// </summary>
        public class MiddleCenterAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getMiddleCenterAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignMiddleLeft().
        /// </summary>
        public class MiddleLeftAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getMiddleLeftAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignMiddleRight().
        /// </summary>
        public class MiddleRightAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getMiddleRightAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignTopCenter().
        /// </summary>
        public class TopCenterAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getTopCenterAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignTopLeft().
        /// </summary>
        public class TopLeftAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getTopLeftAlign());
            }
        }

        /// <summary>
        /// Returned for isAlignTopRight().
        /// </summary>
        public class TopRightAlignFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCellAlign().getTopRightAlign());
            }
        }

        /// <summary>
        /// Returned for isBarType(). Each chart filter reads one flag of the Chart group, so a bar
        /// and a stacked-bar state are separate values.
        /// </summary>
        public class ChartBarFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getChart().getChartBar());
            }
        }

        /// <summary>
        /// Returned for isLineType().
        /// </summary>
        public class ChartLineFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getChart().getChartLine());
            }
        }

        /// <summary>
        /// Returned for isPieType().
        /// </summary>
        public class ChartPieFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getChart().getChartPie());
            }
        }

        /// <summary>
        /// Returned for isStackedBarType().
        /// </summary>
        public class ChartStackedBarFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getChart().getChartStackedBar());
            }
        }

        /// <summary>
        /// Returned for isToogle3d(), and reads getChart3D.
        /// </summary>
        public class Chart3DFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getChart().getChart3D());
            }
        }

        /// <summary>
        /// Returned for isShowCondition(), the one CondSel action with an option state.
        /// </summary>
        public class ShowConditionFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getCondSel().getShowCondition());
            }
        }

        /// <summary>
        /// Returned for the config action isSetSaveOnExit().
        /// </summary>
        public class SaveConfigOnExitFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getConfig().getSaveConfigOnExit());
            }
        }

        /// <summary>
        /// Returned for isAssociateWithUfn(). Like the other document filters, it reads the Doc
        /// group.
        /// </summary>
        public class AssociateWithUfnFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getDoc().getAssociateWithUfn());
            }
        }

        /// <summary>
        /// Returned for isGoOffline().
        /// </summary>
        public class OfflineFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getDoc().getOffline());
            }
        }

        /// <summary>
        /// Returned for isSaveODDLInUfn().
        /// </summary>
        public class SaveODDLInUfnFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getDoc().getSaveODDLInUfn());
            }
        }

        /// <summary>
        /// Returned for isSavePasswdInGrs(), and reads the selection's getSaveServerPasswdInGrs
        /// property.
        /// </summary>
        public class SavePasswdInGrsFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getDoc().getSaveServerPasswdInGrs());
            }
        }

        /// <summary>
        /// Returned for isSavePasswdInUnf(), and reads getSaveServerPasswdInUfn.
        /// </summary>
        public class SavePasswdInUfnFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getDoc().getSaveServerPasswdInUfn());
            }
        }

        /// <summary>
        /// Returned for isCreateExpression(). It never casts or reads o, so it accepts any
        /// argument, null included, and answers with the result of BoolOption.createFalse() rather
        /// than with BoolOptionHelper.getOption.
        /// </summary>
        public class CreateExpressionFilter : Filter {
            public virtual Object filter(Object o) {
                // The type is written out in full because its namespace is not among the using
                // directives.
                return genrap.ui.framework.types.BoolOption.createFalse();
            }
        }

        /// <summary>
        /// Returned for the iteration action isAvoidBreakingGridRows(), and reads
        /// getAvoidBreakingRows from the IterManip group.
        /// </summary>
        public class AvoidBreakingRowsFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getIterManip().getAvoidBreakingRows());
            }
        }

        /// <summary>
        /// Returned for isEditHeaderFooter(). Like the four filters after it, it reads the Logic
        /// group.
        /// </summary>
        public class EditHeaderFooterFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getLogic().getEditHeaderFooter());
            }
        }

        /// <summary>
        /// Returned for isShowAllVars().
        /// </summary>
        public class ShowAllVarsFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getLogic().getShowAllVars());
            }
        }

        /// <summary>
        /// Returned for isShowFormulas().
        /// </summary>
        public class ShowFormulasFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getLogic().getShowFormulas());
            }
        }

        /// <summary>
        /// Returned for isShowSpecialSigns().
        /// </summary>
        public class ShowSpecialSignsFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getLogic().getShowSpecialSigns());
            }
        }

        /// <summary>
        /// Returned for isShowTableLines().
        /// </summary>
        public class ShowTableLinesFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getLogic().getShowTableLines());
            }
        }

        /// <summary>
        /// Returned for isAlignCenter(). Like the other style filters down to UnderlineFilter, it
        /// reads one flag of the Style group.
        /// </summary>
        public class AlignCenterFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getAlignCenter());
            }
        }

        /// <summary>
        /// Returned for isAlignLeft().
        /// </summary>
        public class AlignLeftFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getAlignLeft());
            }
        }

        /// <summary>
        /// Returned for isAlignRight().
        /// </summary>
        public class AlignRightFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getAlignRight());
            }
        }

        /// <summary>
        /// Returned for isBold().
        /// </summary>
        public class BoldFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getBold());
            }
        }

        /// <summary>
        /// Returned for isDoubleStrike(). It is separate from SingleStrikeFilter, which reads its
        /// own flag.
        /// </summary>
        public class DoubleStrikeFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getDoubleStrike());
            }
        }

        /// <summary>
        /// Returned for isItalic().
        /// </summary>
        public class ItalicFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getItalic());
            }
        }

        /// <summary>
        /// Returned for isJustify(), and reads getAlignJustify.
        /// </summary>
        public class AlignJustifyFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getAlignJustify());
            }
        }

        /// <summary>
        /// Returned for isShade().
        /// </summary>
        public class ShadeFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getShade());
            }
        }

        /// <summary>
        /// Returned for isSingleStrike().
        /// </summary>
        public class SingleStrikeFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getSingleStrike());
            }
        }

        /// <summary>
        /// Returned for isSub(). It is separate from SupFilter, which reads its own flag.
        /// </summary>
        public class SubFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getSub());
            }
        }

        /// <summary>
        /// Returned for isSup().
        /// </summary>
        public class SupFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getSup());
            }
        }

        /// <summary>
        /// Returned for isUnderline(), the last test in the style overload's chain.
        /// </summary>
        public class UnderlineFilter : Filter {
            public virtual Object filter(Object o) {
                var action = (AppActionsSelection) o;
                return BoolOptionHelper.getOption(action.getStyle().getUnderline());
            }
        }

        #endregion
    }
}
