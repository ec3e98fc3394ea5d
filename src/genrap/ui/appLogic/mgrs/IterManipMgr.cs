/*
 * Builds the actions behind the iteration and grid commands: editing sort order, filters and grid
 * headers/footers, toggling row breaking, and inserting row numbers or a details row. The
 * constructor stores its collaborators and then creates one Proc per action. Each Proc is a nested
 * class that keeps a back-reference to this manager and reads the manager's private fields only
 * when run. A typical run asks a getter for the current state, reports a failed operation when the
 * getter returns null, and shows an information box when the action does not apply. Otherwise it
 * opens a dialog and hands the result to logicMM.
 */
using System;
using ocean.models;
using ocean.common;
using genrap.lang.helpers;
using genrap.ui.appLogic.dialogs;
using genrap.ui.framework;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.filter;
using genrap.ui.compLib.@base;
using genrap.ui.lang;
using static genrap.logic.intf.appliers.LogicCmd;
using genrap.logic.intf.types;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Implementation of the IterManip manager.
    /// </summary>
    public class IterManipMgr
    {
        /// <summary>
        /// The actionsEnabledM argument is not kept as a field; it is only passed to the
        /// header/footer proc. Every other argument is stored so the procs can reach it later.
        /// </summary>
        public IterManipMgr(ParentComp pc, CompsFactory cFactory, ErrorDialog dialog, MMIntf logicMM, SortIntf sortGetter, FilterIntf filterGetter, ConvertIntf checkConversion, SelIntf selFunc, Model actionsEnabledM, FilterMgr filterMgr, Dictionary dictionary, ExpressionCreatorFactory ecFact, Model ufsConfM)
        {
            this.cFactory = cFactory;
            this.logicMM = logicMM;
            this.sortGetter = sortGetter;
            this.filterGetter = filterGetter;
            this.parentComp = pc;
            this.checkConversion = checkConversion;
            this.selFunc = selFunc;
            this.dialog = dialog;
            this.filterMgr = filterMgr;
            this.dictionary = dictionary;
            this.ecFact = ecFact;
            this.ufsConfM = ufsConfM;
            // The procs only capture this instance and read its fields when run, so creating them
            // after the field assignments is not required for correctness.
            this.showHeaderFooterDialogActionProc = showHeaderFooterDialogProc(actionsEnabledM);
            this.showSortDialogActionProc = showSortOrderDialogProc();
            this.showFilterDialogActionProc = showFilterExprDialogProc();
            this.showFilterForExpressionDialogActionProc = showFilterForExprDialogProc();
            this.avoidBreakingGridRowsProc = avoidBreakingRowsProc();
            this.insertRowNumberActionProc = insertRowNumberMenuProc();
            this.showDetailsRowProc = showDetailRowProc();
        }

        private Proc showDetailRowProc()
        {
            return new DetailsRowProc(this);
        }

        private Proc showHeaderFooterDialogProc(Model aeM)
        {
            return new HeaderFooterDialogProc(this, aeM);
        }

        private Proc showSortOrderDialogProc()
        {
            return new SortDialogProc(this);
        }

        private Proc showFilterForExprDialogProc()
        {
            return new FilterForExprDialogProc(this);
        }

        /// <summary>
        /// Shared by both filter dialog procs. A None result leaves the base reference filter as it
        /// is, and a Filter result replaces it through logicMM. Any other variant is treated as
        /// impossible and raises the error that Err.errM builds from the option.
        /// </summary>
        private void doChangeFilter(FilterExprsOption filter)
        {
            if (filter.isNone())
            {
            }
            else if (filter.isFilter())
            {
                logicMM.changeBaseRefFilterExpr(filter.asFilter());
            }
            else
            {
                throw Err.errM(filter);
            }
        }

        private Proc showFilterExprDialogProc()
        {
            return new FilterDialogProc(this);
        }

        /// <summary>
        /// Shows an information box with only an OK button over parentComp, with labels taken from
        /// the dictionary. The procs use it to explain why an action does not apply to the current
        /// selection or query.
        /// </summary>
        private void showInformation(Model titleM, Model messageM)
        {
            MsgBox.show(parentComp, cFactory, MsgBoxIcon.createINFORMATION(), titleM, messageM, ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
        }

        private Proc avoidBreakingRowsProc()
        {
            return new BreakGridRowsProc(this);
        }

        private Proc insertRowNumberMenuProc()
        {
            return new RowNumberProc(this);
        }

        readonly CompsFactory cFactory;

        /// <summary>
        /// Target of every change these actions make: detail rows, headers/footers, sort and filter
        /// expressions, row breaking and inserted expressions.
        /// </summary>
        readonly MMIntf logicMM;

        readonly SortIntf sortGetter;

        readonly FilterIntf filterGetter;

        readonly ParentComp parentComp;

        /// <summary>
        /// Supplies the entity function, entity label function and filter environment to both
        /// filter dialogs, plus the MelvoRo interface to the full filter dialog.
        /// </summary>
        readonly FilterMgr filterMgr;

        readonly ConvertIntf checkConversion;

        /// <summary>
        /// Its answer is a nullable Boolean, read as three states: null for failure, true for
        /// inside a grid or iteration, false for outside.
        /// </summary>
        readonly SelIntf selFunc;

        /// <summary>
        /// Used for the generic "operation failed" message and the filter-expression error; it is
        /// also passed into the sort dialog.
        /// </summary>
        readonly ErrorDialog dialog;

        readonly Dictionary dictionary;

        /// <summary>
        /// Creates the expression creator handed to the sort dialog and to both filter dialogs;
        /// each call also receives ufsConfM.
        /// </summary>
        readonly ExpressionCreatorFactory ecFact;

        readonly Model ufsConfM;

        /// <summary>
        /// Shows the dialog which allows to set sorting results of the query.
        /// </summary>
        public readonly Proc showSortDialogActionProc;

        /// <summary>
        /// Shows the dialog which allows to set the filter for the current expression.
        /// </summary>
        public readonly Proc showFilterForExpressionDialogActionProc;

        /// <summary>
        /// Shows the dialog which allows to set query expression.
        /// </summary>
        public readonly Proc showFilterDialogActionProc;

        /// <summary>
        /// Shows the dialog which allows to modify the header and footer properties of the selected grid.
        /// </summary>
        public readonly Proc showHeaderFooterDialogActionProc;

        /// <summary>
        /// Toggles breaking of the grid rows.
        /// </summary>
        public readonly Proc avoidBreakingGridRowsProc;

        /// <summary>
        /// Inserts expression "#row" into the layout leaving the logical structure intact.
        /// </summary>
        public readonly Proc insertRowNumberActionProc;

        /// <summary>
        /// Inserts the details row.
        /// </summary>
        public readonly Proc showDetailsRowProc;

        /// <summary>
        /// Inserts a details row at once, without checking the selection first; any validation is
        /// left to logicMM.
        /// </summary>
        public class DetailsRowProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                this.owner.logicMM.insertDetailsRow();
            }

            public DetailsRowProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Uses the three-state selection check: null reports failure, true opens the header/footer
        /// dialog, and false explains that the operation needs a grid or iteration.
        /// </summary>
        public class HeaderFooterDialogProc : Proc
        {
            private IterManipMgr owner;

            public readonly Model actionsEnabledM;

            public virtual void run()
            {
                java.lang.Boolean insideGrid = this.owner.selFunc.tryIsInsideGridOrIter();
                // The cast to object forces a plain reference comparison with null, which bypasses
                // any == overload on the Boolean type.
                if ((object)insideGrid == null)
                {
                    this.owner.dialog.showOperationFailed();
                }
                else if (insideGrid.booleanValue())
                {
                    HeaderFooterOption option = GridHeaderFooterDialog.show(this.owner.parentComp, this.owner.cFactory, this.actionsEnabledM, this.owner.dictionary);
                    // A Value result is applied to the selected grid, a None result changes
                    // nothing, and any other variant throws.
                    if (option.isValue())
                    {
                        this.owner.logicMM.setGridHeadersFooters(option.asValue());
                    }
                    else if (option.isNone())
                    {
                    }
                    else
                    {
                        throw Err.errM(option);
                    }
                }
                else
                {
                    this.owner.showInformation(this.owner.dictionary.get(OtherlabelDictLabelKeys.getInformation()), this.owner.dictionary.get(MessageDictLabelKeys.getOperGriditerEnable()));
                }
            }

            public HeaderFooterDialogProc(IterManipMgr owner, Model actionsEnabledM)
            {
                this.owner = owner;
                this.actionsEnabledM = actionsEnabledM;
            }
        }

        /// <summary>
        /// A null sort order is reported as a failed operation, and a None order gets an
        /// information message that sorting is not enabled here. Only a Sort order leads on to the
        /// dialog.
        /// </summary>
        public class SortDialogProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                SortOrderOption sortOrder = this.owner.sortGetter.tryGetSortOrder();
                if ((object)sortOrder == null)
                {
                    this.owner.dialog.showOperationFailed();
                }
                else if (sortOrder.isNone())
                {
                    this.owner.showInformation(this.owner.dictionary.get(OtherlabelDictLabelKeys.getInformation()), this.owner.dictionary.get(MessageDictLabelKeys.getSortEnable()));
                }
                else
                {
                    SortOrderText currentSort;
                    if (sortOrder.isSort())
                    {
                        currentSort = sortOrder.asSort();
                    }
                    else
                    {
                        // Any variant other than None or Sort throws, so currentSort is always
                        // assigned when execution continues.
                        throw Err.err();
                    }

                    // Available fields are fetched only after a usable current order is known;
                    // null fields also give the generic failure message.
                    SortAvailableFields fields = this.owner.sortGetter.tryGetAvailableFields();
                    if ((object)fields == null)
                    {
                        this.owner.dialog.showOperationFailed();
                    }
                    else
                    {
                        // The expression creator is built with true and ufsConfM. A null result
                        // from tryShow leaves the order expression untouched; only a non-null
                        // result is written back.
                        SortOrderText newSort = SortOrderDialog.tryShow(this.owner.parentComp, this.owner.cFactory, this.owner.dialog, fields, currentSort, this.owner.dictionary, this.owner.ecFact.create(true, this.owner.ufsConfM));
                        if ((object)newSort != null)
                        {
                            this.owner.logicMM.changeBaseRefOrderExpr(newSort);
                        }
                    }
                }
            }

            public SortDialogProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Both getters are called before any check. The null-filter failure is tested first, and a
        /// missing current expression then shows a specific filter-expression error. That error
        /// wins even when the filter is None, so the "filter not enabled" message appears only when
        /// both values exist.
        /// </summary>
        public class FilterForExprDialogProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                FilterExprsOption filter = this.owner.filterGetter.tryGetFilterExpr();
                ValueRefExpr currentExpr = this.owner.filterGetter.tryGetCurrentExprForFilter();
                if ((object)filter == null)
                {
                    this.owner.dialog.showOperationFailed();
                }
                else if ((object)currentExpr == null)
                {
                    this.owner.dialog.show(this.owner.dictionary.get(TitleDictLabelKeys.getFilterExprError()), this.owner.dictionary.get(MessageDictLabelKeys.getFilterExprError()));
                }
                else if (filter.isFilter())
                {
                    // The expression creator gets the filter manager's environment wrapped in a
                    // ConstModel. The dialog result goes through doChangeFilter, so None keeps the
                    // existing filter.
                    FilterExprsOption newFilter = FilterForExprDialog.show(this.owner.parentComp, this.owner.cFactory, filter.asFilter(), currentExpr, this.owner.filterMgr.getEntityFunc(), this.owner.filterMgr.getEntityLabelFunc(), this.owner.dictionary, this.owner.ecFact.create((Model)new ConstModel(this.owner.filterMgr.getFilterEnv()), this.owner.ufsConfM));
                    this.owner.doChangeFilter(newFilter);
                }
                else if (filter.isNone())
                {
                    this.owner.showInformation(this.owner.dictionary.get(OtherlabelDictLabelKeys.getInformation()), this.owner.dictionary.get(MessageDictLabelKeys.getFilterEnable()));
                }
                else
                {
                    throw Err.err();
                }
            }

            public FilterForExprDialogProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Unlike the per-expression filter proc, a missing filter or a missing field list both
        /// give the same generic failure message. This dialog also receives the available fields
        /// and the MelvoRo interface instead of a current expression.
        /// </summary>
        public class FilterDialogProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                FilterExprsOption filter = this.owner.filterGetter.tryGetFilterExpr();
                FilterAvailableFields fields = this.owner.filterGetter.tryGetAvailableFilds();
                if ((object)filter == null || (object)fields == null)
                {
                    this.owner.dialog.showOperationFailed();
                }
                else if (filter.isFilter())
                {
                    FilterExprsOption newFilter = FilterExpresionDialog.show(this.owner.parentComp, this.owner.cFactory, filter.asFilter(), fields, this.owner.filterMgr.getEntityFunc(), this.owner.filterMgr.getEntityLabelFunc(), this.owner.dictionary, this.owner.ecFact.create((Model)new ConstModel(this.owner.filterMgr.getFilterEnv()), this.owner.ufsConfM), this.owner.filterMgr.getMelvoRoIntf());
                    this.owner.doChangeFilter(newFilter);
                }
                else if (filter.isNone())
                {
                    this.owner.showInformation(this.owner.dictionary.get(OtherlabelDictLabelKeys.getInformation()), this.owner.dictionary.get(MessageDictLabelKeys.getFilterEnable()));
                }
                else
                {
                    // Only None and Filter are expected here; any other variant throws.
                    throw Err.err();
                }
            }

            public FilterDialogProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Uses the same three-state selection check as the header/footer proc. Outside a grid or
        /// iteration, its message tells the user to go to a grid rather than opening anything.
        /// </summary>
        public class BreakGridRowsProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                java.lang.Boolean insideGrid = this.owner.selFunc.tryIsInsideGridOrIter();
                if ((object)insideGrid == null)
                {
                    this.owner.dialog.showOperationFailed();
                }
                else if (insideGrid.booleanValue())
                {
                    // Toggles the setting, so each run flips the current state instead of setting
                    // a fixed value.
                    this.owner.logicMM.toogleBreakGridRows();
                }
                else
                {
                    this.owner.showInformation(this.owner.dictionary.get(OtherlabelDictLabelKeys.getInformation()), this.owner.dictionary.get(MessageDictLabelKeys.getGotoGridEnable()));
                }
            }

            public BreakGridRowsProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Adds the expression unconditionally, without checking the selection; the second argument
        /// "row" is passed to logicMM as-is alongside the "#row" text.
        /// </summary>
        public class RowNumberProc : Proc
        {
            private IterManipMgr owner;

            public virtual void run()
            {
                this.owner.logicMM.addExpression("#row", "row");
            }

            public RowNumberProc(IterManipMgr owner)
            {
                this.owner = owner;
            }
        }
    }
}
