/*
 * Exposes the group and ungroup actions as Proc objects and runs the group-by dialog. The
 * constructor stores the dependencies and builds eight Procs: six forward directly to logicMM, and
 * two run the dialog flows. Both dialog flows start from a group-by expression (the current one,
 * or one built from the selection). They resolve the grid environment and extend it with the
 * iteration, print the expression into the dialog model, show the dialog, parse the edited model
 * back against the grid environment, restore the original filter and hand the result to logicMM.
 * Missing inputs, a null dialog result or a parse failure end the flow without a change.
 */
namespace genrap.ui.appLogic.mgrs {
    using java.util;
    using genrap.ufn.intf.types;
    using genrap.odl.intf.types.expr;
    using genrap.logic.intf.appliers;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.intf.types;
    using genrap.ui.framework;
    using genrap.ui.lang;
    using genrap.ui.compLib.@base;    
    using System;
    using genrap.logic.intf;
    using genrap.ui.appLogic.dialogs;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.odl.helpers;
    using genrap.odl.intf.types.expr;
    using genrap.ui.appLogic.ctrls.exprcreator;
    using genrap.lang.helpers;
    using genrap.odl;
    using genrap.ufn.helpers;
    /// <summary>Manages group/ungroup interaction.</summary>
    public class GroupByMgr {
        /// <summary>
        /// Receives the commands that change the logic; every change this class makes goes through
        /// it.
        /// </summary>
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        private readonly genrap.ui.appLogic.dialogs.ErrorDialog errDialog;
        private readonly genrap.ui.framework.ParentComp parentComp;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Model holding the current logic; it is read as ExtLogic to get the user function names,
        /// so a value of another type fails the cast.
        /// </summary>
        private readonly ocean.models.Model logicM;
        /// <summary>
        /// Model holding the ER schema; it is read as ERSchema to extend environments and is passed
        /// to the text utilities.
        /// </summary>
        private readonly ocean.models.Model erschemaM;
        private readonly ocean.models.Model ufsConfM;
        /// <summary>
        /// Supplies the current group-by expression, the expression built from the selection, and
        /// the check made before a change is applied.
        /// </summary>
        private readonly genrap.ui.appLogic.intf.GroupByIntf groupByFunc;
        private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
        /// <summary>
        /// Public Procs for the UI to bind to; each is built once in the constructor and calls back
        /// into this manager when run.
        /// </summary>
        public readonly ocean.common.Proc groupByExprsProc;
        public readonly ocean.common.Proc groupByEntityProc;
        public readonly ocean.common.Proc ungroupProc;
        public readonly ocean.common.Proc addGroupItemByExprProc;
        public readonly ocean.common.Proc addGroupItemByEntityProc;
        public readonly ocean.common.Proc removeGroupItemProc;
        public readonly ocean.common.Proc showGroupByDialogProc;
        public readonly ocean.common.Proc addMultlipleGroupItemsProc;
        private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;
        public GroupByMgr(
                genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
                genrap.ui.appLogic.dialogs.ErrorDialog errDialog,
                genrap.ui.framework.ParentComp parentComp,
                genrap.ui.compLib.@base.CompsFactory cFactory,
                ocean.models.Model logicM,
                genrap.ui.lang.Dictionary dictionary,
                genrap.ui.appLogic.intf.GroupByIntf groupByFunc,
                genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
                ocean.models.Model erschemaM,
                genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, ocean.models.Model ufsConfM) {
            this.errDialog = errDialog;
            this.logicMM = logicMM;
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.logicM = logicM;
            this.dictionary = dictionary;
            this.groupByFunc = groupByFunc;
            this.exprTextFunc = exprTextFunc;
            this.erschemaM = erschemaM;
            this.ecFactory = ecFactory;
            this.ufsConfM = ufsConfM;
            // Built after every field is assigned; the Procs only keep this reference and read the
            // fields when they run.
            groupByExprsProc = getGroupByExprsProc();
            groupByEntityProc = getGroupByEntityProc();
            ungroupProc = getUngroupProc();
            addGroupItemByExprProc = getAddGroupItemByExprProc();
            addGroupItemByEntityProc = getAddGroupItemByEntityProc();
            removeGroupItemProc = getRemoveGroupItemProc();
            showGroupByDialogProc = getShowGroupByDialogProc();
            addMultlipleGroupItemsProc = getAddMultipleGroupItemsProc();
        }

        private ocean.common.Proc getGroupByEntityProc() {
            ocean.common.Proc res =
                new GroupByEntityProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getGroupByExprsProc() {
            ocean.common.Proc res =
                new GroupByExprsProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getUngroupProc() {
            ocean.common.Proc res =
                new UngroupProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getAddGroupItemByExprProc() {
            ocean.common.Proc res =
                new AddGroupItemByExprProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getAddGroupItemByEntityProc() {
            ocean.common.Proc res =
                new AddGroupItemByEntityProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getRemoveGroupItemProc() {
            ocean.common.Proc res =
                new RemoveGroupItemProc(this);
                      
            return res;
        }
        
        private ocean.common.Proc getShowGroupByDialogProc() {
            ocean.common.Proc res =
                new ShowGroupByDialogProc(this);
                      
            return res;
        }
        
        /// <summary>
        /// Edits the current group-by expression in the dialog and applies it only if it parses and
        /// passes tryCanChangeBaseRefGroupByExpr; each early return leaves the logic unchanged.
        /// </summary>
        private void showGroupByDialog() {
            genrap.odl.intf.types.expr.GroupByExpr gbExpr = groupByFunc.tryGetGroupByExpr();
            if (gbExpr == null) {
                return;
            }
            
            genrap.odl.intf.types.query.ExtendedEnv gridEnv = exprTextFunc.tryGetCurrentGridEnv(false);
            // tryExtendEnv returns null for a null gridEnv, so calling it before the null check
            // does not fail; the check below covers both environments.
            genrap.odl.intf.types.query.ExtendedEnv iterEnv = tryExtendEnv(gridEnv, genrap.odl.helpers.ForExprHelpers.toForExpr(gbExpr.getIter()), (genrap.odl.intf.types.erschema.ERSchema) erschemaM.get());
            if (gridEnv == null || iterEnv == null) {
                return;
            }

            // Enhanced user function names from the current logic, passed to both printing and
            // parsing so that names resolve the same way in each.
            genrap.ufn.intf.types.UFNames ufn = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((genrap.logic.intf.appliers.ExtLogic) logicM.get()).getUfs());
            genrap.odl.intf.types.erschema.ERSchema er = (genrap.odl.intf.types.erschema.ERSchema) erschemaM.get();
                    
            // Printing gets iterEnv, while the parse below gets gridEnv and extends it with the
            // edited iteration itself.
            GroupByDialogM gb = GroupByDialogTextUtils.printGroupByExpr(gbExpr, exprTextFunc, iterEnv, ufn, er);            
            GroupByDialogM res = GroupByDialog.tryShow(parentComp, cFactory, dictionary, gb, gridEnv, iterEnv, ecFactory, exprTextFunc, er, ufn, ufsConfM);
            // A null dialog result ends the flow with no change.
            if (res == null) {
                return;
            }
            
            GroupByParseRes parseRes = GroupByDialogTextUtils.parseGroupByDialogResult(res, exprTextFunc, gridEnv, ufn, er);
            // A parse failure falls into the empty branch and ends the flow with no message; any
            // other result kind throws.
            if (parseRes.isOk()) {
                // The parsed expression carries a constant true filter, so the filter of the
                // expression opened in the dialog is put back before anything is applied.
                GroupByExpr expr = parseRes.asOk().setFilter(gbExpr.getFilter());
                // Three states: null means the check could not be made and shows the
                // operation-failed dialog, true applies the change, and false shows the group-by
                // validation message.
                java.lang.Boolean isOk = groupByFunc.tryCanChangeBaseRefGroupByExpr(expr);
                if (isOk == null) {
                    errDialog.showOperationFailed();
                } else if (isOk.booleanValue()) {
                    logicMM.changeBaseRefGroupByExpr(expr);
                } else {
                    errDialog.show(dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGroupByDialogValidation()));//shows dialog with message
                }
            } else 
            if (parseRes.isFail()) {
            } else {
                throw ocean.common.Err.errM(parseRes);
            } 
        }
        
        private ocean.common.Proc getAddMultipleGroupItemsProc() {
            ocean.common.Proc res =
                new AddMultipleGroupItemsProc(this);
                      
            return res;
        }
        
        /// <summary>
        /// Same flow as showGroupByDialog, but it starts from the group items taken from the
        /// selection and applies the result with groupByMultipleItems, without the tryCanChange
        /// check.
        /// </summary>
        private void addMultipleGroupItems() {
            genrap.odl.intf.types.expr.GroupByExpr selectedGroup = groupByFunc.tryGetGroupItemsFromSelection();
            if (selectedGroup == null) {
                return;
            }
            
            genrap.odl.intf.types.query.ExtendedEnv gridEnv = exprTextFunc.tryGetCurrentGridEnv(false);
            genrap.odl.intf.types.query.ExtendedEnv iterEnv = tryExtendEnv(gridEnv, genrap.odl.helpers.ForExprHelpers.toForExpr(selectedGroup.getIter()), (genrap.odl.intf.types.erschema.ERSchema) erschemaM.get());        
            if (gridEnv == null || iterEnv == null) {
                return;
            }
            
            genrap.ufn.intf.types.UFNames ufn = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((genrap.logic.intf.appliers.ExtLogic) logicM.get()).getUfs());
            genrap.odl.intf.types.erschema.ERSchema er = (genrap.odl.intf.types.erschema.ERSchema) erschemaM.get();
            GroupByDialogM initGb = GroupByDialogTextUtils.printGroupByExpr(selectedGroup, exprTextFunc, iterEnv, ufn, er);
            GroupByDialogM resGb = GroupByDialog.tryShow(parentComp, cFactory, dictionary, initGb, gridEnv, iterEnv, ecFactory, exprTextFunc, er, ufn, ufsConfM);
            if (resGb == null) {
                return;
            }
            GroupByParseRes parseRes = GroupByDialogTextUtils.parseGroupByDialogResult(resGb, exprTextFunc, gridEnv, ufn, er);
            if (parseRes.isOk()) {
                // The selection's filter replaces the constant true filter that parsing produces.
                logicMM.groupByMultipleItems(parseRes.asOk().setFilter(selectedGroup.getFilter()));
            } else 
            if (parseRes.isFail()) {
            } else {
                throw ocean.common.Err.errM(parseRes);
            } 
        }
            
        /// <summary>
        /// Returns null when envOrNull is null or when the iteration cannot extend its query
        /// environment; otherwise it returns envOrNull with the extended query environment. The
        /// iteration is named by the dictionary's group-by listing label, unlike the unknown
        /// identifier used in GroupByDialogTextUtils.
        /// </summary>
        private genrap.odl.intf.types.query.ExtendedEnv tryExtendEnv(genrap.odl.intf.types.query.ExtendedEnv envOrNull, 
                genrap.odl.intf.types.expr.ForExpr iter, 
                genrap.odl.intf.types.erschema.ERSchema erschema) {
            genrap.odl.intf.types.query.ExtendedEnv iterEnv;
            if (envOrNull == null) {
                iterEnv = null;
            } else {
                // The label value is cast to string, so a dictionary entry of another type throws
                // InvalidCastException.
                genrap.odl.intf.types.query.QueryEnv queryEnv = genrap.odl.ODLFactory.createEnvUtils(erschema).tryExtendEnv(envOrNull.getEnv(), iter, genrap.odl.intf.types.query.EnvIdent.createIdent((string) dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getGroupByDialogListing()).get()));
                
                if (queryEnv == null) {
                    iterEnv = null;
                } else {
                    iterEnv = envOrNull.setEnv(queryEnv);
                }
            }
            return iterEnv;            
        }

        /// <summary>
        /// Each nested Proc holds a reference back to the manager and, as a nested class, can reach
        /// its private members; run does no checks of its own.
        /// </summary>
        public class GroupByEntityProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public GroupByEntityProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            /// <summary>
            /// Forwards straight to logicMM.groupByEntity with no arguments.
            /// </summary>
            public virtual void run() {
                mgr.logicMM.groupByEntity();
            }
        }

        public class GroupByExprsProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public GroupByExprsProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            public virtual void run() {
                mgr.logicMM.groupByExprs();
            }
        }

        public class UngroupProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public UngroupProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            public virtual void run() {
                mgr.logicMM.ungroup();
            }
        }

        public class AddGroupItemByExprProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public AddGroupItemByExprProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            public virtual void run() {
                mgr.logicMM.addGroupItemByExpr();
            }
        }

        public class AddGroupItemByEntityProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public AddGroupItemByEntityProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            public virtual void run() {
                mgr.logicMM.addGroupItemByEntity();
            }
        }

        public class RemoveGroupItemProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public RemoveGroupItemProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            public virtual void run() {
                mgr.logicMM.removeGroupItem();
            }
        }

        public class ShowGroupByDialogProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public ShowGroupByDialogProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            /// <summary>
            /// Runs the showGroupByDialog flow; unlike the forwarding Procs, it can return without
            /// any change.
            /// </summary>
            public virtual void run() {
                mgr.showGroupByDialog();
            }
        }

        public class AddMultipleGroupItemsProc : ocean.common.Proc {
            private readonly GroupByMgr mgr;
            public AddMultipleGroupItemsProc(GroupByMgr mgr) {
                this.mgr = mgr;
            }
            /// <summary>
            /// Runs addMultipleGroupItems, whose dialog starts from the group items in the
            /// selection.
            /// </summary>
            public virtual void run() {
                mgr.addMultipleGroupItems();
            }
        }
    }
}
