/*
 * Edits the expression of the current logic through two text fields, one for the expression text
 * and one for its id, and commits accepted edits to the ExpressionMM. It listens to logicM; each
 * change calls update(false), which reloads the fields from the selected logic's ExprInfo unless
 * the user has unsaved edits, detected by comparing the fields with baseText and baseId saved at
 * the last load. Accept, cancel and a result from the expression creator all end in update(true),
 * which reloads unconditionally. Two environment models derived from logicM, a normal one and a
 * folio one, feed the expression creator, and a separate proc opens a format dialog for the
 * current expression's format.
 */
using System;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.lang;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.query;
using genrap.logic.intf.types;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.helpers;
using genrap.reportschema.document;
using genrap.ui.appLogic.ctrls.exprcreator;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.mgrs
{
    
    public class ExpressionMgr : Disposable
    {
        private readonly ParentComp parentComp;
        
        private readonly CompsFactory cFactory;
        
        private readonly SimpleModel idSM;
        
        private readonly ExpressionMM exprMM;
        
        private readonly Proc focusTransfer;
        
        private readonly Model enabled;
        
        private readonly ErrorDialog dialog;
        
        private readonly Disposable disposer;
        
        public readonly Proc acceptExpressionProc;
        
        public readonly Proc cancelExpressionProc;
        
        /// <summary>
        /// Id and text as last loaded by update. canChange compares the fields with them to detect
        /// edits, baseId is the key passed to changeExpression, and EnvFilter uses baseId to look
        /// up the environment.
        /// </summary>
        private String baseId = "";
        
        private String baseText = "";
        
        private readonly SimpleModel typeSM;
        
        private readonly SimpleModel exprSM;
        
        private readonly Proc exprChng;
        
        private readonly Dictionary dictionary;
        
        private readonly Model envM;
        
        private readonly Model folioEnvM;
        
        public readonly Proc showFormatDialogActionProc;
        
        public readonly Proc createExpressActionProc;
        
        private readonly ExprTextIntf func;
        
        private readonly Model logicM;
        
        public ExpressionMgr(ParentComp pc, CompsFactory cFactory, ErrorDialog dialog, 
            Model logicM, Model docM, ExpressionMM mm, Model enabled, Proc focusTransfer, 
            Dictionary dictionary, ExpressionCreatorFactory ecFact, ExprTextIntf func, 
            Model ufsConfM, SystemSettingsRetrieverIntf sysRetr)
        {
            parentComp = pc;
            this.cFactory = cFactory;
            exprMM = mm;
            this.enabled = enabled;
            this.focusTransfer = focusTransfer;
            this.dialog = dialog;
            this.dictionary = dictionary;
            this.func = func;
            this.logicM = logicM;
            typeSM = new SimpleModel(getType(ExprTypeKind.createValue()));
            exprSM = new SimpleModel("");
            idSM = new SimpleModel("");
            exprChng = doExprChangedProc();
            // Loads the fields before listening. On this first run the fields and base values are
            // all empty, so canChange returns true and the current expression is copied in.
            exprChng.run();
            disposer = logicM.addListener(exprChng);
            // These are created after the first update, so the filters already see the loaded
            // baseId.
            envM = getEnvModel(false, docM);
            folioEnvM = getEnvModel(true, docM);
            showFormatDialogActionProc = doShowFormatDialogProc(sysRetr);
            acceptExpressionProc = doAcceptExpressionProc();
            cancelExpressionProc = doCancelExpressionProc();
            // The creator manager is built last because it needs envM, folioEnvM and the handler,
            // which routes its result back into this manager.
            ExpressionCreatorMM ecMM = getExpresionCreatorMM();
            ExpressionCreatorMgr ecMgr = new ExpressionCreatorMgr(exprSM.getModel(), ecMM, 
                pc, cFactory, enabled, dictionary, ecFact.create(envM, folioEnvM, null, ufsConfM, true), 
                typeSM.getModel());
            createExpressActionProc = ecMgr.creatorActionProc;
        }
        
        /// <summary>
        /// Wraps logicM in a FilterModel whose EnvFilter turns it into the expression environment
        /// for the current baseId, either the folio one or the normal one.
        /// </summary>
        private Model getEnvModel(bool folio, Model docM)
        {
            Filter filter = new EnvFilter(this, folio);
            return new FilterModel(logicM, filter);
        }
        
        
        public virtual CompHandle createExpressionFieldControl()
        {
            // Both text boxes share the same enabled model and accept and cancel procs, so
            // confirming either field commits text and id together.
            CompHandle ch = cFactory.createTextBox(UnitHelper.ROW_1, UnitConfigHelper.EXPRESSION_FIELD_SIZE, 
                exprSM.getModel(), exprSM.getSetter(), enabled, acceptExpressionProc, 
                cancelExpressionProc, focusTransfer);
            return ch;
        }
        
        public virtual void dispose()
        {
            disposer.dispose();
        }
        
        public virtual CompHandle createExpressionIdText()
        {
            CompHandle ch = cFactory.createTextBox(UnitHelper.ROW_1, UnitConfigHelper.EXPRESSION_ID_FIELD_SIZE, 
                idSM.getModel(), idSM.getSetter(), enabled, acceptExpressionProc, 
                cancelExpressionProc, focusTransfer);
            return ch;
        }
        
        private Proc doShowFormatDialogProc(SystemSettingsRetrieverIntf sysRetr)
        {
            return new ShowFormatDialogProc(this, sysRetr);
        }
        
        /// <summary>
        /// No logic gives a none option and a logic gives its expression option; any other variant
        /// throws.
        /// </summary>
        private ExprInfoOption getExprInfoOption()
        {
            ExtLogic logic = (ExtLogic)logicM.get();
            LogicOption opt = logic.getLogicOption();
            ExprInfoOption eio;
            if (opt.isNone())
            {
                eio = ExprInfoOption.createNone();
            }
            else
            {
                if (opt.isLogic())
                {
                    eio = opt.asLogic().getExpr();
                }
                else
                {
                    throw Err.errM(opt);
                }
            }
            return eio;
        }
        
        /// <summary>
        /// Returns an empty string when there is no expression, otherwise the ExprInfo id; other
        /// variants throw.
        /// </summary>
        private String getId(ExprInfoOption exprOpt)
        {
            ExprInfo ei;
            String id;
            if (exprOpt.isNone())
            {
                id = "";
            }
            else
            {
                if (exprOpt.isExprInfo())
                {
                    ei = exprOpt.asExprInfo();
                    id = ei.getId();
                }
                else
                {
                    throw Err.errM(exprOpt);
                }
            }
            return id;
        }
        
        /// <summary>
        /// Returns null both when there is no expression and when the expression has no format
        /// expression, and the format dialog proc treats both the same way.
        /// </summary>
        private ExprFormat tryGetExprFormat(ExprInfoOption exprOpt)
        {
            ExprInfo ei;
            FormatExpr fe;
            ExprFormat ef;
            if (exprOpt.isNone())
            {
                ef = null;
            }
            else
            {
                if (exprOpt.isExprInfo())
                {
                    ei = exprOpt.asExprInfo();
                    fe = ei.tryGetFormatExpr();
                    ef = fe != null ? fe.getFormatting().getFormat() : null;
                }
                else
                {
                    throw Err.errM(exprOpt);
                }
            }
            return ef;
        }
        
        private Proc doAcceptExpressionProc()
        {
            return new AcceptExpressionProc(this);
        }
        
        private Proc doCancelExpressionProc()
        {
            return new CancelExpressionProc(this);
        }
        
        private Proc doExprChangedProc()
        {
            return new ExprChangedProc(this);
        }
        
        /// <summary>
        /// After any reload the base values are reset to the loaded text and id, so the fields
        /// count as unedited again; with force false and edits pending, nothing changes.
        /// </summary>
        private void update(bool force)
        {
            ExprInfoOption opt = getExprInfoOption();
            if (force || canChange())
            {
                if (opt.isNone())
                {
                    exprSM.set("");
                    idSM.set("");
                    typeSM.set(getType(ExprTypeKind.createValue()));
                }
                else
                {
                    if (opt.isExprInfo())
                    {
                        ExprInfo ei = opt.asExprInfo();
                        exprSM.set(ei.getText());
                        idSM.set(ei.getId());
                        typeSM.set(getType(ei.getKind()));
                    }
                    else
                    {
                        throw Err.err();
                    }
                }
                baseText = (string)exprSM.get();
                baseId = (string)idSM.get();
            }
        }
        
        /// <summary>
        /// True when the fields still match the last loaded values, or when a non-empty baseId no
        /// longer names an expression in the current logic. Example: baseId "a", the user changed
        /// the text, and a logic change removed "a": the second test holds and the edits are
        /// replaced. With baseId "" and edited fields the result is false.
        /// </summary>
        private bool canChange()
        {
            ExpressionMgr exprMgr = this;
            bool result;
            if ((baseId.Equals(idSM.get()) && baseText.Equals(exprSM.get())) || (!baseId.Equals("")
                 && !exprMgr.existsExpr()))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Looks up baseId among the current logic's expressions; no logic gives false and any
        /// other variant throws.
        /// </summary>
        private bool existsExpr()
        {
            ExtLogic logic = (ExtLogic)logicM.get();
            LogicOption opt = logic.getLogicOption();
            bool result;
            if (opt.isNone())
            {
                result = false;
            }
            else
            {
                if (opt.isLogic())
                {
                    result = opt.asLogic().getExprs().hasKey(baseId);
                }
                else
                {
                    throw Err.errM(opt);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Maps the expression kind to the creator's return type; only value and entity kinds are
        /// accepted, others throw.
        /// </summary>
        private static ExpressionCreatorReturnType getType(ExprTypeKind kind)
        {
            ExpressionCreatorReturnType ect;
            if (kind.isValue())
            {
                ect = ExpressionCreatorReturnType.createValue();
            }
            else
            {
                if (kind.isEntity())
                {
                    ect = ExpressionCreatorReturnType.createEntity();
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
            return ect;
        }
        
        private ExpressionCreatorMM getExpresionCreatorMM()
        {
            return new ExpressionCreatedHandler(this);
        }

        public class EnvFilter : Filter
        {
            private ExpressionMgr mgr;

            public readonly bool folio;

            /// <summary>
            /// The incoming value is ignored; baseId is read at call time, so the result follows
            /// the most recent load.
            /// </summary>
            public virtual object filter(object o)
            {
                ExtendedEnv eenv = mgr.func.tryGetExprEnv(mgr.baseId, folio);
                // With no environment known for baseId, an environment built from empty stacks,
                // parameters and dictionary is returned instead of null.
                if (eenv == null)
                {
                    eenv = ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY,
                        RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
                }
                return eenv;
            }

            public EnvFilter(ExpressionMgr mgr, bool folio)
            {
                this.mgr = mgr;
                this.folio = folio;
            }
        }

        public class ShowFormatDialogProc : Proc
        {
            private ExpressionMgr mgr;

            public readonly SystemSettingsRetrieverIntf sysRetr;

            public virtual void run()
            {
                ExprInfoOption opt = mgr.getExprInfoOption();
                ExprFormat ef = mgr.tryGetExprFormat(opt);
                // A missing format shows an error naming that no format expression is selected
                // instead of opening the dialog.
                if (ef == null)
                {
                    mgr.dialog.show(mgr.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), mgr.dictionary.get(MessageDictLabelKeys.getFormatExprNotSelected()));
                }
                else
                {
                    genrap.ufn.intf.types.ExprFormat newExprFormat = ExprFormatDialog.tryShow(mgr.parentComp, mgr.cFactory,
                        ExprFormatRSToUFNMapper.convert(ef), mgr.getId(opt), false, mgr.dictionary, sysRetr);
                    // A null result from tryShow is taken as no change, so the format is only
                    // updated when the dialog returns a value.
                    if (newExprFormat != null)
                    {
                        mgr.exprMM.changeFormat(newExprFormat);
                    }
                }
            }

            public ShowFormatDialogProc(ExpressionMgr mgr, SystemSettingsRetrieverIntf sysRetr)
            {
                this.mgr = mgr;
                this.sysRetr = sysRetr;
            }
        }

        public class AcceptExpressionProc : Proc
        {
            private ExpressionMgr mgr;

            /// <summary>
            /// Trims both fields and commits through changeExpression under the old baseId, so an
            /// edited id is passed together with the key it was loaded under. The fields are then
            /// refreshed, focus moves on, and update(true) resets the base values whether or not
            /// anything was committed.
            /// </summary>
            public virtual void run()
            {
                String expr = (string)mgr.exprSM.get();
                expr = expr.Trim();
                String id = (string)mgr.idSM.get();
                id = id.Trim();
                // An expression of only spaces, such as "  ", trims to length 0 and is not
                // committed; the later update(true) then restores the stored text.
                if (expr.Length != 0)
                {
                    mgr.exprMM.changeExpression(mgr.baseId, expr, id);
                }
                mgr.exprChng.run();
                mgr.focusTransfer.run();
                mgr.update(true);
            }

            public AcceptExpressionProc(ExpressionMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        public class CancelExpressionProc : Proc
        {
            private ExpressionMgr mgr;

            public virtual void run()
            {
                // Discards pending edits by reloading the fields from the current logic regardless
                // of canChange.
                mgr.update(true);
            }

            public CancelExpressionProc(ExpressionMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        public class ExprChangedProc : Proc
        {
            private ExpressionMgr mgr;

            public virtual void run()
            {
                // Non-forced, so a logic change does not overwrite text the user is still editing.
                mgr.update(false);
            }

            public ExprChangedProc(ExpressionMgr mgr)
            {
                this.mgr = mgr;
            }
        }

        public class ExpressionCreatedHandler : ExpressionCreatorMM
        {
            private ExpressionMgr mgr;

            public virtual void created(string expression)
            {
                // The created text replaces the expression field and is committed through the
                // accept path, using whatever the id field currently holds.
                mgr.exprSM.set(expression);
                mgr.acceptExpressionProc.run();
            }

            public ExpressionCreatedHandler(ExpressionMgr mgr)
            {
                this.mgr = mgr;
            }
        }
    }
}
