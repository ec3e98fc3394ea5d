/*
 * Builds a panel, and optionally a modal dialog, in which the user reviews the result columns of a
 * stored procedure or entity and marks primary-key columns. The constructor chooses the starting
 * columns. It first tries the result already stored in the schema. For return entities it can
 * instead guess them by running the procedure with constant arguments the user enters, and when
 * neither works it flags the dialog as not to be shown. Every column set passes through
 * syncResult, which renames duplicate names, before PrimaryKeySelection displays and edits it. The
 * static show overloads open the full dialog and return the option that OkProc or CancelProc left
 * in dialogResult, while create returns an embeddable panel whose columns come from fill and are
 * read back through getResult.
 */
namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Each instance is used once: the static factories construct it and then either show it
    /// modally or hand it to a caller, who later calls dispose.
    /// </summary>
    public class SPProcResultDefDialog {
        /// <summary>
        /// Null on both entity paths, so tryGuess can never reach a procedure call there and
        /// returns null.
        /// </summary>
        private readonly ProcTypeRetriver procTypeRetriverOrNull;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.framework.CompHandle handle;
        private readonly string fName;
        private readonly genrap.odl.intf.types.erschema.Function function;
        /// <summary>
        /// No-op proc (EmptyFocusTransfer) passed to every button as its focus transfer.
        /// </summary>
        private readonly ocean.common.Proc focusTransfer;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private const int DEFAULT_SCROLL_PANEL_WIDTH = 700;
        private const int DEFAULT_SCROLL__PANEL_HEIGHT = 450;
        private readonly genrap.ui.appLogic.dialogs.ErrorDialog dialog;
        private readonly genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialogOrNull;
        /// <summary>
        /// Assigned only when the constructor runs with createFulldialog true, so show(),
        /// CancelProc and OkProc rely on the full-dialog path having been taken.
        /// </summary>
        private genrap.ui.compLib.@base.DialogHandle mainDialog;
        /// <summary>
        /// Starts as none, so closing the modal dialog by any route other than a successful OK
        /// yields none to the caller.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.SPResultDefOption dialogResult = genrap.ui.appLogic.mgrs.types.SPResultDefOption.createNone();
        private readonly genrap.odl.intf.types.erschema.ODDLSchema oddlSchema;
        private readonly bool isReturnEntity;
        /// <summary>
        /// When true, show() disposes the panel and returns none without ever opening the dialog.
        /// </summary>
        private readonly bool dontShow;
        private readonly PrimaryKeySelection pkSel;
        private readonly ocean.common.Proc initialFocusTransfer;
        /// <summary>
        /// Current column set after duplicate renaming; stays null when no stored or guessed result
        /// was found, and is then replaced by EMPTY for the selection panel.
        /// </summary>
        private genrap.odl.intf.types.erschema.SPResultColArray resColumnsOrNull;

        /// <summary>
        /// width and height are accepted from the factories; canChangeName is forwarded to
        /// PrimaryKeySelection, and createFulldialog decides between a modal dialog with buttons
        /// and a bare embeddable panel.
        /// </summary>
        private SPProcResultDefDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory factory, ProcTypeRetriver procTypeRetrOrNull, string fn, genrap.odl.intf.types.erschema.Function function, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialogOrNull, genrap.ui.appLogic.dialogs.ErrorDialog dialog, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, ocean.models.Model titleM, genrap.ui.lang.Dictionary dictionary, bool isReturnEntity, bool createFulldialog, bool canChangeName, int width, int height, genrap.odl.intf.types.erschema.SPResultColArray resColumnsOrNull) {
            this.procTypeRetriverOrNull = procTypeRetrOrNull;
            this.pc = pc;
            this.cFactory = factory;
            this.fName = fn;
            this.function = function;
            this.fArgsDialogOrNull = fArgsDialogOrNull;
            this.dialog = dialog;
            this.dictionary = dictionary;
            this.isReturnEntity = isReturnEntity;
            this.focusTransfer = new EmptyFocusTransfer();
            this.resColumnsOrNull = resColumnsOrNull;
            this.oddlSchema = oddlSchema;
            if(createFulldialog) {
                // Looks up the result definition already recorded in the schema for this name; a
                // hit is reused without prompting the user.
                genrap.odl.intf.types.erschema.SPResultDef res = genrap.ui.appLogic.mgrs.helpers.StoredProcHelper.tryGetCurRet(isReturnEntity, this.fName,this.oddlSchema);
                if(res != null) {
                    // Existing columns are still passed through syncResult, so duplicate names in
                    // stored data come out renamed.
                    this.resColumnsOrNull = syncResult(res);
                    dontShow = false;
                } else if (!isReturnEntity) { 
                    // Non-entity callers (the entity overloads) have no way to guess columns, so a
                    // missing stored result means there is nothing to edit.
                    this.dontShow = true;
                } else { 
                    genrap.odl.intf.types.erschema.SPResultColArray guessedCols;
                    
                    // Guessing opens a confirmation box, and possibly the arguments dialog, while
                    // the constructor is still running, before the main dialog exists.
                    guessedCols = this.tryGuess(this.fName, this.function);
                    if(guessedCols == null) {
                        this.dontShow = true;
                    } else {
                        this.resColumnsOrNull = guessedCols;
                        this.dontShow = false;
                    }
                }
            } else {
                this.dontShow = true;
            }

            genrap.ui.framework.Panel panelCreate = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(genrap.ui.appLogic.layouts.LayoutConstsFunc.MAIN_PANEL_MARGINS, new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 5));
            // The selection panel always receives a non-null array, empty when nothing was found.
            genrap.odl.intf.types.erschema.SPResultColArray resCols = this.resColumnsOrNull != null ? this.resColumnsOrNull : genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
            this.pkSel = new PrimaryKeySelection(this.cFactory, this.dictionary, resCols, canChangeName);
            // Taken from the selection panel and given to the modal dialog, so the first editable
            // control receives focus when the dialog opens.
            this.initialFocusTransfer = this.pkSel.getInitialFocusTransfer();
            panelCreate.add(this.pkSel.getMainPanelHandle(), genrap.ui.framework.types.ImmOption.createNone());
            if(createFulldialog) {
                // Buttons are built only for the full dialog; the embeddable panel from create has
                // none, and its host drives the result through getResult.
                genrap.ui.framework.Panel btnPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.ButtonsLayout(false));
                genrap.ui.framework.CompHandle createOk = this.cFactory.createButton(this.createOKAction(), this.focusTransfer);
                genrap.ui.framework.CompHandle createCancel = this.cFactory.createButton(this.createCancelAction(), this.focusTransfer);
                btnPanel.add(createOk, genrap.ui.framework.types.ImmOption.createNone());
                btnPanel.add(createCancel, genrap.ui.framework.types.ImmOption.createNone());
                // The refresh button appears only for return entities, which are also the only
                // case where tryGuess can run a procedure.
                if (isReturnEntity) {
                    genrap.ui.framework.CompHandle createAuto = this.cFactory.createButton(this.createAutoAction(), this.focusTransfer);
                    btnPanel.add(createAuto, genrap.ui.framework.types.ImmOption.createNone());
                }
                addToPanel(panelCreate, btnPanel.getHandle());

                this.mainDialog = this.cFactory.createDialog(titleM);
                // OK is registered as the default button, so the dialog's default-button key runs
                // OkProc and its validation.
                this.mainDialog.setCompWithDefaultButton(panelCreate.getHandle().getComp(), createOk.getComp(), (genrap.ui.framework.Comp)null);
                this.mainDialog.setFocusTransfer(this.initialFocusTransfer);

            }
            // The same panel handle is used by both modes; show() or dispose() releases it.
            this.handle = panelCreate.getHandle();
        }

        private genrap.ui.compLib.@base.Action createCancelAction() {
            ocean.common.Proc proc = new CancelProc(this);
            genrap.ui.compLib.@base.Action createCancel = new genrap.ui.compLib.@base.Action(proc, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getCancel()), genrap.ui.framework.types.ImageOption.createNone());
            return createCancel;
        }

        private genrap.ui.compLib.@base.Action createOKAction() {
            ocean.common.Proc proc = new OkProc(this);
            genrap.ui.compLib.@base.Action okAction = new genrap.ui.compLib.@base.Action(proc, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getOk()), genrap.ui.framework.types.ImageOption.createNone());
            return okAction;
        }

        /// <summary>
        /// Asks whether to accept a result with no key column, defaulting to No. Yes returns true,
        /// while No or closing the box returns false. OK, Cancel or Apply cannot come from a YES_NO
        /// box and raise an internal error, and any other value raises an error carrying it.
        /// </summary>
        private bool doConfirmNoPK() {
            genrap.ui.appLogic.dialogs.MsgBoxResult ret = genrap.ui.appLogic.dialogs.MsgBox.show(this.pc, this.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createWARNING(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getGuessWarningCaption()), this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getPrimaryKeyNotSetWarning()), genrap.ui.appLogic.dialogs.ButtonsConsts.YES_NO, genrap.ui.appLogic.dialogs.MsgBoxButton.createNO(), dictionary);
            bool ret2;
            if (ret.isNO() || ret.isDialogCancel()) {
                ret2 = false;
            } else if (ret.isYES()) {
                ret2 = true;
            } else if (ret.isOK() || ret.isCANCEL() || ret.isAPPLY()) {
                throw ocean.common.Err.err("internal error");
            } else {
                throw ocean.common.Err.errM(ret);
            }
            return ret2;
        }

        /// <summary>
        /// Counts columns whose key flag is set; OkProc only needs to know whether the count is
        /// zero.
        /// </summary>
        private int countPKCols(genrap.odl.intf.types.erschema.SPResultDef res) {
            genrap.odl.intf.types.erschema.SPResultColArray cols = res.getCols();
            int count = 0;
            for(int a = 0; a < cols.size(); a++) {
                if (cols.get(a).getIsKeyCol()) {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the first column name that repeats an earlier one, or null when all are
        /// distinct. For example, with columns id, name, id it returns id when it reaches the third
        /// column. Matching is done by the set's equality on the name strings.
        /// </summary>
        private string tryGetNotUniqueName(genrap.odl.intf.types.erschema.SPResultDef res) {
            java.util.Set set = new java.util.HashSet();
            genrap.odl.intf.types.erschema.SPResultColArray resCols = res.getCols();
            int len = resCols.size();
            for (int a = 0; a < len; a++) {
                genrap.odl.intf.types.erschema.SPResultCol col = resCols.get(a);
                if (set.contains(col.getName())) {
                    return col.getName();
                }

                set.add(col.getName());
            }
            return null;
        }

        /// <summary>
        /// The refresh button's label comes from the dictionary's SP refresh key; the button runs
        /// AutoProc.
        /// </summary>
        private genrap.ui.compLib.@base.Action createAutoAction() {
            ocean.common.Proc proc = new AutoProc(this);
            genrap.ui.compLib.@base.Action autoAction = new genrap.ui.compLib.@base.Action(proc, this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSpRefresh()), genrap.ui.framework.types.ImageOption.createNone());
            return autoAction;
        }

        private static ocean.common.Disposable addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle comp) {
            return panel.add(comp, genrap.ui.framework.types.ImmOption.createNone());
        }

        /// <summary>
        /// Infers result columns by actually calling the procedure. It returns null, leaving
        /// callers to keep their current state, when the user declines the warning, no arguments
        /// dialog or type retriever is available, or the arguments dialog is cancelled. It also
        /// returns null, after a failure message, when an argument is not a constant or the
        /// retrieval reports an error, and silently when the retrieval is cancelled.
        /// </summary>
        private genrap.odl.intf.types.erschema.SPResultColArray tryGuess(string name, genrap.odl.intf.types.erschema.Function function) {
            if (!this.doConfirm()) {
                return null;
            } else {
                // The parameter count drives the argument loop, so valueExprs is read at indexes 0
                // to len-1 in parameter order.
                int len = function.getParams().size();
                
                genrap.odl.intf.types.query.ProcAgrs procArgs = genrap.odl.intf.types.query.ProcAgrs.EMPTY;
                genrap.ui.appLogic.dialogs.FunctionArgsDialog argsDialog = this.fArgsDialogOrNull;
                if (argsDialog == null) {
                    return null;
                } else {
                    // The arguments are requested against an entirely empty environment (no
                    // parameters, values or expressions), and the final true is passed through to
                    // the arguments dialog.
                    genrap.odl.intf.types.expr.ValueExprs valueExprs = argsDialog.tryGetArgs(name, genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY), genrap.odl.intf.types.query.ExprDict.EMPTY), true);
                    if (valueExprs == null) {
                        return null;
                    } else {
                        
                        for(int a = 0; a < len; a++) {
                            // Only literal constants can be sent to the procedure; the first
                            // non-constant argument aborts the whole guess.
                            genrap.odl.intf.types.datatypes.TypedValue val = this.tryGetValue(valueExprs.get(a));
                            if (val == null) {
                                this.dialog.show(this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrieveProcRetFail()));
                                return null;
                            }

                            // The list returned by add is assigned back, so arguments accumulate
                            // in parameter order.
                            procArgs = procArgs.add(val);
                        }

                        genrap.odl.intf.types.query.UserProcCall call = genrap.odl.intf.types.query.UserProcCall.create(name, procArgs);
                        ProcTypeRetriver procTypeRetriver = this.procTypeRetriverOrNull;
                        if (procTypeRetriver == null) {
                            return null;
                        } else {
                            // The retriever's answer is exactly one of error, cancel or result;
                            // anything else reaches the final throw.
                            genrap.odl.intf.types.erschema.SPResultDefResult newResult = procTypeRetriver.retriveProcType(call);
                            if (newResult.isError()) {
                                this.dialog.show(this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrieveProcRetFail()));
                                return null;
                            } else if (newResult.isCancel()) {
                                return null;
                            } else if (newResult.isResult()) {
                                // Retrieved columns get the same duplicate renaming as stored
                                // ones.
                                return this.syncResult(newResult.asResult());
                            } else {
                                throw ocean.common.Err.errM(newResult);
                            }
                        }
                    }
                }
            }
        }

        private bool doConfirm() {
            genrap.ui.appLogic.dialogs.MsgBoxResult ret = genrap.ui.appLogic.dialogs.MsgBox.show(this.pc, this.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createWARNING(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getGuessWarningCaption()), this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getGuessWarning()), genrap.ui.appLogic.dialogs.ButtonsConsts.YES_NO, genrap.ui.appLogic.dialogs.MsgBoxButton.createNO(), dictionary);
            bool ret2;
            if (ret.isNO() || ret.isDialogCancel()) {
                ret2 = false;
            } else if (ret.isYES()) {
                ret2 = true;
            } else if (ret.isOK() || ret.isCANCEL() || ret.isAPPLY()) {
                throw ocean.common.Err.err("internal error");
            } else {
                throw ocean.common.Err.errM(ret);
            }
            return ret2;
        }

        /// <summary>
        /// Converts an argument expression to a concrete value. Constants yield their value; every
        /// other listed expression kind yields null, which tryGuess reports as a retrieval failure.
        /// A kind not listed at all raises an error.
        /// </summary>
        private genrap.odl.intf.types.datatypes.TypedValue tryGetValue(genrap.odl.intf.types.expr.ValueExpr expr) {
            genrap.odl.intf.types.datatypes.TypedValue ret;
            if (expr.isConstVal()) {
                ret = expr.asConstVal();
            } else if (expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isEmpty()) {
                ret = null;
            } else {
                throw ocean.common.Err.errM(expr);
            }
            return ret;
        }

        /// <summary>
        /// Normalises a result definition to its column array with unique names; the constructor,
        /// tryGuess and fill all use this path.
        /// </summary>
        private genrap.odl.intf.types.erschema.SPResultColArray syncResult(genrap.odl.intf.types.erschema.SPResultDef ret) {
            genrap.odl.intf.types.erschema.SPResultColArray resCols = ret.getCols();
            resCols = this.makeUniqueNames(resCols);
            return resCols;
        }

        /// <summary>
        /// Rebuilds the array column by column, renaming each against the columns already accepted,
        /// so earlier columns keep their names. For example, a, a, a1 becomes a, a1, a11: the third
        /// column's a1 clashes with the renamed second column, so it gets suffix 1 appended to a1.
        /// </summary>
        private genrap.odl.intf.types.erschema.SPResultColArray makeUniqueNames(genrap.odl.intf.types.erschema.SPResultColArray resColsArr) {
            genrap.odl.intf.types.erschema.SPResultColArray newResArray = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
            int len = resColsArr.size();
            for (int a = 0; a < len; a++) {
                genrap.odl.intf.types.erschema.SPResultCol col = resColsArr.get(a);
                string newName = this.getName(newResArray, col.getName());
                newResArray = newResArray.add(col.setName(newName));
            }
            return newResArray;
        }

        /// <summary>
        /// The suffix replaces the previous attempt rather than piling up. For x against existing x
        /// and x1, the loop tries x, then x1, then x2 and returns x2. A name that is not taken is
        /// returned unchanged.
        /// </summary>
        private string getName(genrap.odl.intf.types.erschema.SPResultColArray newResArray, string name) {
            string preffix = name;

            for (int suffix = 1; this.exists(newResArray, name); ++suffix) {
                name = preffix + suffix;
            }

            return name;
        }

        /// <summary>
        /// Linear scan using case-sensitive ordinal string equality, so ID and id are treated as
        /// different names.
        /// </summary>
        private bool exists(genrap.odl.intf.types.erschema.SPResultColArray newResArray, string name) {
            int len = newResArray.size();
            for (int a = 0; a < len; a++) {
                if (newResArray.get(a).getName().Equals(name)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Procedure entry point: treats the target as a return entity (guessing allowed, refresh
        /// button shown), builds the full dialog, and lets procDialog decide whether names are
        /// editable.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.SPResultDefOption show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory factory, string fn, genrap.odl.intf.types.erschema.Function function, ProcTypeRetriver procTypeRetriver, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, genrap.ui.appLogic.dialogs.ErrorDialog dialog, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, bool procDialog, genrap.ui.lang.Dictionary dictionary) {
            ocean.models.Model titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getSpResultDialog());
            SPProcResultDefDialog d = new SPProcResultDefDialog(pc, factory, procTypeRetriver, fn, function, fArgsDialog, dialog, oddlSchema, titleM, dictionary, true, true, procDialog, DEFAULT_SCROLL_PANEL_WIDTH, DEFAULT_SCROLL__PANEL_HEIGHT, null);
            return d.show();
        }

        /// <summary>
        /// Entity entry point: there is no type retriever, the function is a placeholder with no
        /// parameters returning a table, and the target is not a return entity. The dialog
        /// therefore opens only when the schema already holds a result for this entity; otherwise
        /// none is returned immediately.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.SPResultDefOption show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory factory, string entity, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, genrap.ui.appLogic.dialogs.ErrorDialog dialog, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.ui.lang.Dictionary dictionary) {
            ocean.models.Model titleM = dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getSetPrimaryKeys());
            SPProcResultDefDialog d = new SPProcResultDefDialog(pc, factory, null, entity, genrap.odl.intf.types.erschema.Function.create(genrap.odl.intf.types.erschema.FunctionParams.EMPTY, genrap.odl.intf.types.erschema.ReturnType.createTable()), fArgsDialog, dialog, oddlSchema, titleM, dictionary, false, true, false, DEFAULT_SCROLL_PANEL_WIDTH, DEFAULT_SCROLL__PANEL_HEIGHT, null);
            return d.show();
        }

        /// <summary>
        /// Builds only the embeddable panel: with createFulldialog false, dontShow is true and no
        /// modal dialog exists, so callers use getHandle, getResult and dispose instead of show.
        /// </summary>
        public static SPProcResultDefDialog create(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory factory, string entity, genrap.ui.appLogic.dialogs.ErrorDialog dialog, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.SPResultColArray resColumns, int width, int height) {
            ocean.models.Model titleM = dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getSetPrimaryKeys());
            SPProcResultDefDialog ret = new SPProcResultDefDialog(pc, factory, null, entity, genrap.odl.intf.types.erschema.Function.create(genrap.odl.intf.types.erschema.FunctionParams.EMPTY, genrap.odl.intf.types.erschema.ReturnType.createTable()), null, dialog, oddlSchema, titleM, dictionary, false, false, false, width, height, resColumns);
            // fill runs after construction so the given columns replace those the selection panel
            // was built with, now with duplicate names renamed.
            ret.fill(resColumns);
            return ret;
        }

        /// <summary>
        /// Blocks in showModal until OK or Cancel closes the dialog, then disposes the panel. Both
        /// branches dispose, so an instance cannot be shown twice.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.SPResultDefOption show() {
            if (this.dontShow) {
                this.handle.dispose();
                return genrap.ui.appLogic.mgrs.types.SPResultDefOption.createNone();
            } else {
                this.mainDialog.showModal(this.pc, true);
                this.handle.dispose();
                return this.dialogResult;
            }
        }

        /// <summary>
        /// Returns the first column name the ODL validator rejects as an identifier, or null; a
        /// fresh validator is created for each column.
        /// </summary>
        private string tryGetBadName(genrap.odl.intf.types.erschema.SPResultDef res) {
            genrap.odl.intf.types.erschema.SPResultColArray cols = res.getCols();
            int len = cols.size();
            for (int a = 0; a < len; a++) {
                string n = cols.get(a).getName();
                if (!genrap.odl.ODLFactory.createValidator().isIdentValid(n)) {
                    return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads whatever the selection panel currently holds, including key flags and any renamed
        /// columns; OkProc validates this value and embedding callers read it directly.
        /// </summary>
        public virtual genrap.odl.intf.types.erschema.SPResultDef getResult() {
            return genrap.odl.intf.types.erschema.SPResultDef.create(this.pkSel.getResult());
        }

        public virtual ocean.common.Proc getInitialFocusTransfer() {
            return this.initialFocusTransfer;
        }

        public virtual genrap.ui.framework.CompHandle getHandle() {
            return this.handle;
        }

        public virtual void dispose() {
            this.handle.dispose();
        }

        /// <summary>
        /// Given columns take precedence when non-empty. Otherwise the stored schema result is
        /// used, and when that is also absent the panel keeps the columns from construction.
        /// </summary>
        private void fill(genrap.odl.intf.types.erschema.SPResultColArray resColumns) {
            if (resColumns.size() > 0) {
                this.resColumnsOrNull = this.syncResult(genrap.odl.intf.types.erschema.SPResultDef.create(resColumns));
                this.pkSel.refreshCols(this.resColumnsOrNull);
            } else {
                genrap.odl.intf.types.erschema.SPResultDef res = genrap.ui.appLogic.mgrs.helpers.StoredProcHelper.tryGetCurRet(isReturnEntity, this.fName,this.oddlSchema);
                if(res != null) {
                    this.resColumnsOrNull = this.syncResult(res);
                    this.pkSel.refreshCols(this.resColumnsOrNull);
                }
            }
        }

        /// <summary>
        /// Focus transfer that does nothing, used for buttons that need not move focus.
        /// </summary>
        private class EmptyFocusTransfer : ocean.common.Proc {
            public void run() {}
        }

        private class CancelProc : ocean.common.Proc {
            private readonly SPProcResultDefDialog owner;

            public CancelProc(SPProcResultDefDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Resets the result to none before closing, so a prior value cannot leak out.
            /// </summary>
            public void run() {
                owner.dialogResult = genrap.ui.appLogic.mgrs.types.SPResultDefOption.createNone();
                owner.mainDialog.close();
            }
        }

        private class OkProc : ocean.common.Proc {
            private readonly SPProcResultDefDialog owner;

            public OkProc(SPProcResultDefDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Validates in a fixed order: at least one column, then unique names, then valid
            /// identifiers, then presence of a key. Each failure shows an error and returns with
            /// the dialog still open so the user can correct it. Only the success paths set a
            /// result definition and close.
            /// </summary>
            public void run() {
                genrap.odl.intf.types.erschema.SPResultDef resDef = owner.getResult();
                if (resDef.getCols().size() == 0) {
                    owner.dialogResult = genrap.ui.appLogic.mgrs.types.SPResultDefOption.createNone();
                    owner.dialog.show(owner.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getNoCols()));
                    return;
                }
                string badColName = owner.tryGetNotUniqueName(resDef);
                if (badColName != null) {
                    owner.dialog.show(owner.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getColsNotUnique(), new ocean.models.ConstModel(badColName)));
                    return;
                }
                badColName = owner.tryGetBadName(resDef);
                if (badColName != null) {
                    owner.dialog.show(owner.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getBadIdentifier(), new ocean.models.ConstModel(badColName)));
                    return;
                }
                int countPK = owner.countPKCols(resDef);
                if (countPK == 0) {
                    // Declining the no-key warning leaves the dialog open and dialogResult
                    // unchanged.
                    if (owner.doConfirmNoPK()) {
                        owner.dialogResult = genrap.ui.appLogic.mgrs.types.SPResultDefOption.createResultDef(genrap.ui.appLogic.mgrs.types.ResultDef.create(resDef));
                        owner.mainDialog.close();
                    }
                } else {
                    owner.dialogResult = genrap.ui.appLogic.mgrs.types.SPResultDefOption.createResultDef(genrap.ui.appLogic.mgrs.types.ResultDef.create(resDef));
                    owner.mainDialog.close();
                }
            }
        }

        private class AutoProc : ocean.common.Proc {
            private readonly SPProcResultDefDialog owner;

            public AutoProc(SPProcResultDefDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Re-runs the guess on demand. On success only the selection panel is refreshed;
            /// resColumnsOrNull keeps its old value, but getResult reads from the panel and so sees
            /// the new columns. A null guess leaves the current columns untouched.
            /// </summary>
            public void run() {
                genrap.odl.intf.types.erschema.SPResultColArray resArray = owner.tryGuess(owner.fName, owner.function);
                if(resArray != null) {
                    owner.pkSel.refreshCols(resArray);
                }
            }
        }
    }
}
