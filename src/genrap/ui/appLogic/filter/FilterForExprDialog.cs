/*
 * Runs a modal OK/Cancel dialog that edits only the basic conditions of a filter expression whose
 * left side equals one given value reference, and gives back the rebuilt expression. The static
 * show creates a value-retrieval queue, builds the dialog, runs it and disposes the queue. The
 * constructor splits the expression: matching conditions become rows in stateSM, a SimpleModel
 * holding a BasicFilters list whose rows carry counter-made string ids, and the remaining
 * conditions are kept aside. Inner callback classes add, replace, remove or fill rows by
 * publishing a new list to stateSM. On close, valid rows are appended to the kept conditions, and
 * the result becomes a filter option only on OK with a changed expression.
 */
using System;
using java.lang;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.filter {
    /// FilterForExprDialog wycina do window filter sprzed filter expression
    ///
    public class FilterForExprDialog {
        /// <summary>
        /// Close handler given to the OK/Cancel dialog. Each close call rebuilds and validates the
        /// whole expression through the owning dialog and keeps the outcome, so show can read it
        /// after the dialog returns.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/CloseHandler;")]
        [JavaFlags(34)]
        [InnerAttribute()]
        private class FilterForExprCloseHandler : genrap.ui.compLib.@base.CloseHandler {
            /// <summary>
            /// Result of the most recent close call. It is null before the first call and after a
            /// call whose validation failed.
            /// </summary>
            private genrap.logic.intf.types.FilterExpr exprOrNull;

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            /// <summary>
            /// Rebuilds the expression on every call and overwrites the stored one. Returns false
            /// when tryGetExpressionsWithError yields null and true otherwise, so the dialog is
            /// told whether the rows could be turned into an expression.
            /// </summary>
            public virtual bool close() {
                this.exprOrNull = dialog.tryGetExpressionsWithError();
                bool result;
                if (this.exprOrNull == null) {
                    result = false;
                }
                else {
                    result = true;
                }
                return ((bool) result);
            }

            /// <summary>
            /// Returns what the last close call stored, or null if close never ran or its last
            /// validation failed; asFilterExprsOption treats null as "no result".
            /// </summary>
            public virtual genrap.logic.intf.types.FilterExpr tryGetExpr() {
                return this.exprOrNull;
            }

            [JavaFlags(2)]
            public FilterForExprCloseHandler(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
                this.exprOrNull = null;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        /// <summary>
        /// Height and width handed to cFactory.createScrollPanel for the scrolling area that wraps
        /// the filter rows.
        /// </summary>
        private const int SCROLL_PANEL_HEIGHT = 90;
        private const int SCROLL_PANEL_WIDTH = 530;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        /// <summary>
        /// Callbacks and services received from show, kept here so the inner factory and callback
        /// classes can reach them through their dialog reference.
        /// </summary>
        private readonly genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc;
        private readonly genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFunc;
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf;
        private readonly genrap.ui.appLogic.filter.FilterValidator validator;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly genrap.ui.framework.CompHandle mainPanel;
        /// <summary>
        /// Row editor component. It is created from stateSM's model, so it is built only after
        /// stateSM holds the initial rows.
        /// </summary>
        private readonly genrap.ui.appLogic.filter.FiltersComp filters;
        /// <summary>
        /// The reference being filtered on, wrapped as a filter field. splitExprs compares
        /// conditions against it, every new row uses it as its left side, and the header text is
        /// built from its name.
        /// </summary>
        private readonly genrap.logic.intf.types.BasicFilterField arg;
        /// <summary>
        /// The input expression with the matching basic conditions removed. splitExprs sets it
        /// during construction, and tryGetExpressionsWithError appends the edited rows to it.
        /// </summary>
        private genrap.logic.intf.types.FilterExpr exprWithOutFieldOrNull;
        /// <summary>
        /// Single source of truth for the rows. Every change reads the current BasicFilters, builds
        /// a changed list through add, put or remove, and publishes it with set so that derived
        /// models see the new value.
        /// </summary>
        private readonly ocean.models.SimpleModel stateSM;
        /// <summary>
        /// Shared ArgProc that writes an edited row back into stateSM by id; it is given to both
        /// the row component and each new row.
        /// </summary>
        private readonly ocean.common.ArgProc setter;
        private readonly ocean.common.Proc initialFocusTransfer;
        /// <summary>
        /// Per-dialog queue that fetches value lists for rows by row id. show creates it and
        /// disposes it after the dialog closes.
        /// </summary>
        private readonly genrap.ui.appLogic.filter.FilterValueRetrQueue valueRetrieverQueue;
        private static readonly ocean.common.Proc EMPTY_PROC;
        /// <summary>
        /// Counter behind nextId. It only grows, so no id is reused within one dialog, even after a
        /// row is removed.
        /// </summary>
        private int i;

        /// <summary>
        /// The order of steps matters. i is reset before nextId runs inside createState. splitExprs
        /// runs as an argument before createState and sets exprWithOutFieldOrNull. stateSM must
        /// exist before fetchInitialData and before filters is built from its model. rf and setter
        /// exist before filters receives them. mainPanel and initialFocusTransfer both need
        /// filters.
        /// </summary>
        private FilterForExprDialog(genrap.ui.compLib.@base.CompsFactory factory, genrap.logic.intf.types.FilterExpr expr, genrap.logic.intf.types.ValueRefExpr avlExpr, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFunc, genrap.ui.framework.ParentComp parentComp, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf, genrap.ui.appLogic.filter.FilterValueRetrQueue valueRetrieverQueue) {
            this.i = 0;
            this.cFactory = factory;
            this.pc = parentComp;
            this.ecIntf = ecIntf;
            this.labelFunc = labelFunc;
            this.entityFunc = entityFunc;
            this.dictionary = dictionary;
            this.validator = new genrap.ui.appLogic.filter.FilterValidator(entityFunc, labelFunc, parentComp, factory, dictionary);
            this.arg = genrap.logic.intf.types.BasicFilterField.createRefExpr(avlExpr);
            this.valueRetrieverQueue = valueRetrieverQueue;
            ocean.common.ArgProc rf = this.createRemoveFilterArgProc();
            this.setter = this.createSetter();
            // splitExprs both returns the conditions that become rows and stores the remaining
            // expression as a side effect.
            this.stateSM = new ocean.models.SimpleModel(this.createState(this.arg, this.splitExprs(expr, this.arg)));
            // Queues a value fetch for each initial row now that stateSM holds them; the results
            // arrive through ValuesSetterProc.
            this.fetchInitialData();
            this.filters = (genrap.ui.appLogic.filter.FiltersComp.createBasic(((ocean.models.Model) this.stateSM.getModel()), factory, this.createBasicFiltersCompFact(), dictionary, rf, this.setter));
            this.mainPanel = this.createMainPanel();
            this.initialFocusTransfer = this.filters.getInitialFocusTransfer();
        }

        /// <summary>
        /// Returns the current row list as published in stateSM. Callers that change it must set
        /// the result back, or the change is lost.
        /// </summary>
        private genrap.ui.appLogic.filter.types.BasicFilters getFilters() {
            return ((genrap.ui.appLogic.filter.types.BasicFilters) this.stateSM.get());
        }

        private ocean.common.ArgProc createSetter() {
            return new FilterForExprDialog.SetterProc(this);
        }

        /// <summary>
        /// For each row in order, asks the queue for values of that row's filter argument, keyed by
        /// the row id. The setter is bound to the id and not the index, so results still reach the
        /// right row after other rows are removed.
        /// </summary>
        private void fetchInitialData() {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.filter.types.BasicFilters bf = ((genrap.ui.appLogic.filter.types.BasicFilters) this.stateSM.get());
            for (int i = 0; i < bf.size(); i++) {
                genrap.ui.appLogic.filter.types.IdBasicFilterM x = bf.get(i);
                this.valueRetrieverQueue.fetchData(x.getId(), x.getFilter().getArg(), d.getValuesSetter(x.getId()));
            }
        }

        private ocean.common.ArgProc getValuesSetter(System.String id) {
            return new FilterForExprDialog.ValuesSetterProc(this, id);
        }

        /// <summary>
        /// Derived model that maps the row list to its size as a boxed Integer; ChosenLabelFilter
        /// reads that Integer.
        /// </summary>
        private ocean.models.Model getFiltersCountM() {
            ocean.models.Filter f = new FilterForExprDialog.FiltersCountFilter(this);
            return (new ocean.models.FilterModel(((ocean.models.Model) this.stateSM.getModel()), f));
        }

        /// <summary>
        /// Builds the initial row list. With no matching conditions the dialog starts with one
        /// blank row (no operator), so there is always something to edit. Otherwise each matching
        /// condition becomes one row, in input order. Value arrays start empty and are filled later
        /// by the fetch queue. For example, two matching conditions give rows with ids "0" and "1".
        /// </summary>
        private genrap.ui.appLogic.filter.types.BasicFilters createState(genrap.logic.intf.types.BasicFilterField avlExpr, genrap.logic.intf.types.BasicFilterExprs exprs) {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.filter.types.BasicFilters result = genrap.ui.appLogic.filter.types.BasicFilters.EMPTY;
            if (exprs.size() == 0) {
                result = (result.add(genrap.ui.appLogic.filter.types.IdBasicFilterM.create(d.nextId(), d.createFilter(avlExpr), genrap.odl.intf.types.datatypes.DataValueArray.EMPTY)));
            }
            else {
                for (int i = 0, count = exprs.size(); ( (i) < count); i++) {
                    genrap.logic.intf.types.BasicFilterExpr nextExpr = exprs.get(i);
                    result = (result.add(genrap.ui.appLogic.filter.types.IdBasicFilterM.create(d.nextId(), genrap.ui.appLogic.filter.FilterExprComp.createBasicFilterM(nextExpr.getExpr(), nextExpr.getOperator(), this.entityFunc), genrap.odl.intf.types.datatypes.DataValueArray.EMPTY)));
                }
            }
            return result;
        }

        private ocean.common.ArgProc createRemoveFilterArgProc() {
            return new FilterForExprDialog.RemoveFilterProc(this);
        }

        /// <summary>
        /// Order matters. The component removes its row first. The id is then read from the list
        /// still held in stateSM, where index i still names the removed row, so the right fetch is
        /// cancelled. Only after that is the shortened list published. Reading the id after
        /// publishing would hit the next row. Index i must be valid in the current list.
        /// </summary>
        private void doRemoveFilter(int i) {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            this.filters.doRemove(i);
            genrap.ui.appLogic.filter.types.BasicFilters bf = d.getFilters();
            this.valueRetrieverQueue.cancelFetching(bf.get(i).getId());
            this.stateSM.set((System.Object) bf.remove(i));
        }

        /// <summary>
        /// Builds a label above a fixed-size scroll panel that holds the row component. The label
        /// text follows the row count through getChosenLabelModel.
        /// </summary>
        private genrap.ui.framework.CompHandle createMainPanel() {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.framework.Panel mainPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
            genrap.ui.framework.Panel fPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
            fPanel.add(this.filters.getHandle(), genrap.ui.framework.types.ImmOption.createNone());
            genrap.ui.framework.CompHandle sfPanel = this.cFactory.createScrollPanel(fPanel.getHandle(), SCROLL_PANEL_WIDTH, SCROLL_PANEL_HEIGHT, false);
            genrap.ui.framework.CompHandle chosenL = this.cFactory.createTextLabel(d.getChosenLabelModel());
            mainPanel.add(chosenL, genrap.ui.framework.types.ImmOption.createNone());
            mainPanel.add(sfPanel, genrap.ui.framework.types.ImmOption.createNone());
            return mainPanel.getHandle();
        }

        /// <summary>
        /// Splits the basic conditions of expr by whether their left side equals field under eq.
        /// Matching conditions are returned in their original order. The others are stored with the
        /// rest of expr through setBasic. For example, with basic conditions [A=1, B=2, A&gt;3] and
        /// field A, it returns [A=1, A&gt;3] and keeps [B=2].
        /// </summary>
        private genrap.logic.intf.types.BasicFilterExprs splitExprs(genrap.logic.intf.types.FilterExpr expr, genrap.logic.intf.types.BasicFilterField field) {
            genrap.logic.intf.types.BasicFilterExprs retrieved = genrap.logic.intf.types.BasicFilterExprs.EMPTY;
            genrap.logic.intf.types.BasicFilterExprs notRetrieved = genrap.logic.intf.types.BasicFilterExprs.EMPTY;
            genrap.logic.intf.types.BasicFilterExprs basic = expr.getBasic();
            for (int i = 0, count = basic.size(); ( (i) < count); i++) {
                genrap.logic.intf.types.BasicFilterExpr nextExpr = basic.get(i);
                if (nextExpr.getExpr().eq(field)) {
                    retrieved = (retrieved.add(nextExpr));
                }
                else {
                    notRetrieved = (notRetrieved.add(nextExpr));
                }
            }
            exprWithOutFieldOrNull = expr.setBasic(notRetrieved);
            return retrieved;
        }

        /// <summary>
        /// Creates a blank row for the given field, with no operator and no operator arguments.
        /// tryGetExpressionsWithError skips such rows, so a blank row adds nothing to the result.
        /// </summary>
        private genrap.ui.appLogic.filter.types.BasicFilterM createFilter(genrap.logic.intf.types.BasicFilterField expr) {
            return genrap.ui.appLogic.filter.types.BasicFilterM.create(expr, genrap.ui.appLogic.filter.types.FilterExprOpKindOption.createNone(), genrap.ui.appLogic.filter.types.FilterExprOpArgs.EMPTY);
        }

        /// <summary>
        /// Entry point. A fresh queue is made for each call. The dialog result is computed before
        /// dispose, so fetches stay available for as long as the dialog is shown. The returned
        /// option holds a filter only when the user confirmed a changed, valid expression.
        /// </summary>
        public static genrap.logic.intf.types.FilterExprsOption show(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory factory, genrap.logic.intf.types.FilterExpr expr, genrap.logic.intf.types.ValueRefExpr avlExpr, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityFunc, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf labelFunc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf) {
            genrap.ui.appLogic.filter.FilterValueRetrQueue valueRetrieverQueue = genrap.ui.appLogic.filter.FilterValueRetrQueue.create(entityFunc);
            genrap.ui.appLogic.filter.FilterForExprDialog d = new FilterForExprDialog(factory, expr, avlExpr, entityFunc, labelFunc, parentComp, dictionary, ecIntf, valueRetrieverQueue);
            genrap.logic.intf.types.FilterExprsOption result = d.show(expr);
            valueRetrieverQueue.dispose();
            return result;
        }

        private genrap.ui.appLogic.filter.FiltersComp.FilterCompFactory createBasicFiltersCompFact() {
            return new FilterForExprDialog.BasicFiltersCompFactory(this);
        }

        /// <summary>
        /// Returns the counter as a decimal string and then increments it: the first call gives
        /// "0", the next "1", and so on.
        /// </summary>
        private System.String nextId() {
            return new StringBuffer().append("").append(this.i++).ToString();
        }

        /// <summary>
        /// Adds an add-filter button on the left, shows the header and the row panel, and sets the
        /// initial focus. The close handler is passed so that closing the dialog validates the
        /// rows. The original expression init is kept only to decide, after the dialog returns,
        /// whether anything changed.
        /// </summary>
        private genrap.logic.intf.types.FilterExprsOption show(genrap.logic.intf.types.FilterExpr init) {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.dialog.DialogLeftButtons lb = new genrap.ui.appLogic.dialog.DialogLeftButtons(this.cFactory);
            lb.addButton(new genrap.ui.compLib.@base.Action(new FilterForExprDialog.AddFilterProc(this), this.dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getAddFilter()), genrap.ui.framework.types.ImageOption.createNone()));
            genrap.ui.appLogic.dialog.DialogContent dc = new genrap.ui.appLogic.dialog.DialogContent(this.getHeaderLabelM(), this.mainPanel);
            dc.setInitialFocusTransfer(this.initialFocusTransfer);
            genrap.ui.appLogic.dialog.DialogEngine de;
            de = new genrap.ui.appLogic.dialog.DialogEngine(this.cFactory, dc);
            genrap.ui.appLogic.filter.FilterForExprDialog.FilterForExprCloseHandler fec = new FilterForExprDialog.FilterForExprCloseHandler(this);
            genrap.ui.appLogic.dialog.types.DialogResult result = genrap.ui.appLogic.dialog.OkCancelDialog.showWithLeftButtons(this.pc, this.cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getFilterForExprDialog()), de, this.dictionary, ((genrap.ui.compLib.@base.CloseHandler) fec), lb.getHandle());
            return d.asFilterExprsOption(init, result, fec.tryGetExpr());
        }

        /// <summary>
        /// Appends a row with empty values and publishes it, then queues a value fetch for it.
        /// Returns a model that follows the row by id, so the row component stays bound to it even
        /// as indexes shift.
        /// </summary>
        private ocean.models.Model addFilter(System.String id, genrap.ui.appLogic.filter.types.BasicFilterM filter) {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.filter.types.IdBasicFilterM idbf = genrap.ui.appLogic.filter.types.IdBasicFilterM.create(id, filter, genrap.odl.intf.types.datatypes.DataValueArray.EMPTY);
            genrap.ui.appLogic.filter.types.BasicFilters bfs = d.getFilters();
            this.stateSM.set((System.Object) (bfs.add(idbf)));
            this.valueRetrieverQueue.fetchData(id, filter.getArg(), d.getValuesSetter(id));
            return d.getFilterModel(id);
        }

        /// <summary>
        /// Model that yields the row with the given id from the current list, or the dummy filter
        /// once that row has been removed.
        /// </summary>
        private ocean.models.Model getFilterModel(System.String id) {
            return new ocean.models.FilterModel(((ocean.models.Model) this.stateSM.getModel()), new FilterForExprDialog.FilterByIdFilter(this, id));
        }

        /// <summary>
        /// Maps OK to true and CANCEL to false; any other dialog result throws.
        /// </summary>
        private bool isOk(genrap.ui.appLogic.dialog.types.DialogResult result) {
            bool retResult;
            if (result.isOK()) {
                retResult = true;
            }
            else if (result.isCANCEL()) {
                retResult = false;
            }
            else {
                throw ocean.common.Err.errM(result);
            }
            return retResult;
        }

        /// <summary>
        /// Header text is the dictionary entry filled with the display name of the filtered
        /// reference.
        /// </summary>
        private ocean.models.Model getHeaderLabelM() {
            return this.dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getFilterForExprLabel(), new ocean.models.ConstModel(this.labelFunc.getFilterName(this.arg)));
        }

        /// <summary>
        /// Label model chained on the count model: it shows one text while rows exist and another
        /// when the list is empty.
        /// </summary>
        private ocean.models.Model getChosenLabelModel() {
            ocean.models.Model filtersCountM = this.getFiltersCountM();
            return new ocean.models.FilterModel(filtersCountM, new FilterForExprDialog.ChosenLabelFilter(this));
        }

        /// <summary>
        /// Gives a filter option only when the dialog ended with OK, validation produced an
        /// expression and that expression differs from init under eq. Cancel, a failed validation,
        /// or pressing OK with an expression equal to the one passed in all yield none.
        /// </summary>
        private genrap.logic.intf.types.FilterExprsOption asFilterExprsOption(genrap.logic.intf.types.FilterExpr init, genrap.ui.appLogic.dialog.types.DialogResult result, genrap.logic.intf.types.FilterExpr exprOrNull) {
            genrap.logic.intf.types.FilterExprsOption opt;
            if (result.eq(genrap.ui.appLogic.dialog.types.DialogResult.createOK()) && exprOrNull != null && !init.eq(exprOrNull)) {
                opt = (genrap.logic.intf.types.FilterExprsOption.createFilter(exprOrNull));
            }
            else {
                opt = genrap.logic.intf.types.FilterExprsOption.createNone();
            }
            return opt;
        }

        private genrap.ui.appLogic.filter.types.BasicFilterM getBasicFilterM(int i) {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.filter.types.BasicFilters filters = d.getFilters();
            return filters.get(i).getFilter();
        }

        private int getFiltersCount() {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.ui.appLogic.filter.types.BasicFilters filters = d.getFilters();
            int result = filters.size();
            return result;
        }

        /// <summary>
        /// Rebuilds the full expression. It starts from the kept basic conditions and walks the
        /// rows in order. Rows with no operator are skipped. Rows with an operator go through the
        /// validator, and the first invalid row makes the whole result null. The extended part of
        /// the kept expression is carried over unchanged. For example, kept [B=2] with rows [A op
        /// (valid), blank] gives [B=2, A op]. It throws if no kept expression was stored.
        /// </summary>
        private genrap.logic.intf.types.FilterExpr tryGetExpressionsWithError() {
            genrap.ui.appLogic.filter.FilterForExprDialog d = this;
            genrap.logic.intf.types.FilterExpr loe = this.exprWithOutFieldOrNull;
            if (loe == null) {
                throw ocean.common.Err.err();
            }
            genrap.logic.intf.types.BasicFilterExprs exprs = loe.getBasic();
            for (int i = 0, count = d.getFiltersCount(); ( (i) < count); i++) {
                genrap.ui.appLogic.filter.types.BasicFilterM filter = d.getBasicFilterM(i);
                genrap.ui.appLogic.filter.types.FilterExprOpKindOption opOpt = filter.getOp();
                if (opOpt.isNone()) {
                    continue;
                }
                else if (opOpt.isOp()) {
                    genrap.ui.appLogic.filter.types.FilterExprOpKind op = opOpt.asOp();
                    genrap.logic.intf.types.BasicFilterExpr exprOrNull = this.validator.tryGetBasicExpWithError(filter.getArg(), op, filter.getArgs());
                    if (exprOrNull == null) {
                        return null;
                    }
                    else {
                        exprs = exprs.add(exprOrNull);
                    }
                }
                else {
                    // An operator option that is neither none nor an operator is not expected and
                    // is reported as an error.
                    throw ocean.common.Err.errM(opOpt);
                }
            }
            return genrap.logic.intf.types.FilterExpr.create(exprs, loe.getExtended());
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return (System.Object) base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString() {
            return (System.String) ObjectImpl.jloToString((System.Object) this);
        }

        /// <summary>
        /// Callback that writes an edited row back. It replaces every row whose id equals the
        /// argument's id and then publishes the list. If no id matches, the unchanged list is
        /// published again.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class SetterProc : ocean.common.ArgProc {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual void run(System.Object o) {
                // The argument must be an IdBasicFilterM, or the cast throws.
                genrap.ui.appLogic.filter.types.IdBasicFilterM idbf = (genrap.ui.appLogic.filter.types.IdBasicFilterM) o;
                genrap.ui.appLogic.filter.types.BasicFilters bfs = this.dialog.getFilters();
                for (int i = 0, count = bfs.size(); ( (i) < count); i++) {
                    if (StringImpl.equals(bfs.get(i).getId(), idbf.getId()))
                        bfs = bfs.put(i, idbf);
                }
                this.dialog.stateSM.set((System.Object) bfs);
            }

            public SetterProc(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class ValuesSetterProc : ocean.common.ArgProc {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            [JavaFlags(16)]
            public readonly System.String id;

            public virtual void run(System.Object o) {
                genrap.ui.appLogic.filter.FilterForExprDialog d = this.dialog;
                genrap.ui.appLogic.filter.types.BasicFilters bfs = ((genrap.ui.appLogic.filter.types.BasicFilters) (d.stateSM.get()));
                for (int i = 0, count = bfs.size(); ( (i) < count); i++) {
                    if (StringImpl.equals(bfs.get(i).getId(), this.id)) {
                        genrap.ui.appLogic.filter.types.IdBasicFilterM idbf = bfs.get(i);
                        // The fetched result arrives untyped and must be a DataValueArray.
                        genrap.odl.intf.types.datatypes.DataValueArray dva = (genrap.odl.intf.types.datatypes.DataValueArray) o;
                        idbf = (idbf.setArgs(dva));
                        bfs = (bfs.put(i, idbf));
                        break;
                    }
                }
                d.stateSM.set((System.Object) bfs);
            }

            public ValuesSetterProc(genrap.ui.appLogic.filter.FilterForExprDialog dialog, System.String id) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
                this.id = id;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class FiltersCountFilter : ocean.models.Filter {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual System.Object filter(System.Object o) {
                genrap.ui.appLogic.filter.types.BasicFilters bfs = (genrap.ui.appLogic.filter.types.BasicFilters) o;
                int count = bfs.size();
                return new Integer(count);
            }

            public FiltersCountFilter(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class RemoveFilterProc : ocean.common.ArgProc {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual void run(System.Object o) {
                this.dialog.doRemoveFilter(((Integer) o).intValue());
            }

            public RemoveFilterProc(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;genrap/ui/appLogic/filter/FiltersComp+FilterCompFactory;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class BasicFiltersCompFactory : genrap.ui.appLogic.filter.FiltersComp.FilterCompFactory {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual genrap.ui.framework.CompHandle createBasicFilter(ocean.models.Model filterM, ocean.common.ArgProc setter) {
                return genrap.ui.appLogic.filter.FilterExprComp.createFilter(this.dialog.pc, this.dialog.cFactory, filterM, null, this.dialog.entityFunc, this.dialog.dictionary, this.dialog.ecIntf, setter);
            }

            public virtual genrap.ui.framework.CompHandle createExtendedFilter(ocean.models.Model filterM, ocean.common.ArgProc setter) {
                throw ocean.common.Err.err("Should not create extended filters in FilterForExprDialog");
            }

            public BasicFiltersCompFactory(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class AddFilterProc : ocean.common.Proc {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual void run() {
                genrap.ui.appLogic.filter.FilterForExprDialog d = this.dialog;
                this.dialog.filters.addBasicFilter(d.addFilter(d.nextId(), d.createFilter(d.arg)), this.dialog.setter);
                this.dialog.filters.getCurrentFocusTransfer().run();
            }

            public AddFilterProc(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class EmptyProc : ocean.common.Proc {
            public virtual void run() {
            }

            public EmptyProc() {
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class FilterByIdFilter : ocean.models.Filter {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            [JavaFlags(16)]
            public readonly System.String id;

            /// <summary>
            /// Ids are unique within one dialog because nextId never repeats, so the first match is
            /// the only one.
            /// </summary>
            public virtual System.Object filter(System.Object o) {
                genrap.ui.appLogic.filter.types.BasicFilters bfs = (genrap.ui.appLogic.filter.types.BasicFilters) o;
                for (int i = 0, count = bfs.size(); i < count; i++) {
                    if (StringImpl.equals(bfs.get(i).getId(), this.id)) {
                        return bfs.get(i);
                    }
                }
                return genrap.ui.appLogic.filter.FilterOperationHelper.DUMMY_BASIC_FILTER;
            }

            public FilterByIdFilter(genrap.ui.appLogic.filter.FilterForExprDialog dialog, System.String id) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
                this.id = id;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }

        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class ChosenLabelFilter : ocean.models.Filter {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private genrap.ui.appLogic.filter.FilterForExprDialog dialog;

            public virtual System.Object filter(System.Object o) {
                // The input is the Integer produced by FiltersCountFilter.
                int filters = ((Integer) o).intValue();
                System.Object label;
                if (filters > 0) {
                    // The text is read from the dictionary each time the count changes and turned
                    // into a string with valueOf.
                    label = StringImpl.valueOf(this.dialog.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFilterChosen()).get());
                }
                else {
                    label = StringImpl.valueOf(this.dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFilterBasicEmptyLabel()).get());
                }
                return label;
            }

            public ChosenLabelFilter(genrap.ui.appLogic.filter.FilterForExprDialog dialog) {
                this.dialog = dialog;
                if (dialog == null) {
                    ObjectImpl.getClass((object) dialog);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone((object) this);
                return (System.Object) base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return (System.String) ObjectImpl.jloToString((System.Object) this);
            }
        }
    }
}
