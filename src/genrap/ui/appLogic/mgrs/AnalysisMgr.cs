/*
 * AnalysisMgr builds one Proc per analysis action: gap detection, duplicate detection, three
 * Benford variants, and numeric and date stratification. Each Proc keeps only a back-reference to
 * the manager and reads the shared fields when it runs. A run fetches the current selection,
 * filter or grid environment through the Functions interface and may show a dialog. It then passes
 * the result to the logic MMIntf, or returns quietly when an input is missing or the user cancels.
 * The union methods create a fresh UnionMgr on each call and pass it the document and logic
 * models.
 */
namespace genrap.ui.appLogic.mgrs {
    
    public class AnalysisMgr {
    
        private readonly string[] fontsName;
    
        private readonly genrap.ui.framework.ParentComp parentComp;
    
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
    
        private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact;
    
        private readonly genrap.ui.appLogic.filter.FilterMgr filterMgr;
    
        private readonly CondSelMgr condSelMgr;
    
        private readonly genrap.ui.appLogic.intf.Functions function;
    
        private readonly ocean.models.Model ufsConfM;
    
        private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
    
        private readonly ocean.models.Model erschemaM;
    
        private readonly ocean.models.Model logicM;
    
        private readonly ocean.models.Model docM;
    
        private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM;
    
        private readonly genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory;
    
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    
        private ocean.models.Model userColorM;
    
        private readonly genrap.ui.lang.Dictionary dictionary;
    
        private readonly ocean.models.Model actionsEnabledM;
    
        private readonly bool userMode;
    
        /// <summary>
        /// Created once in the constructor. Each run re-reads the current selection and models, so
        /// the same instance can be run any number of times.
        /// </summary>
        public readonly ocean.common.Proc detectGapActionProc;
    
        public readonly ocean.common.Proc duplicateDetectionActionProc;
    
        public readonly ocean.common.Proc benfordActionOneProc;
    
        public readonly ocean.common.Proc benfordActionTwoProc;
    
        public readonly ocean.common.Proc benfordActionThreeProc;
    
        public readonly ocean.common.Proc stratificationActionProc;
    
        public readonly ocean.common.Proc stratificationDateActionProc;
    
        /// <summary>
        /// Only stores its arguments and creates the Procs; no dialog is shown and no logic call is
        /// made here.
        /// </summary>
        public AnalysisMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, string[] fontsName, ocean.models.Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf mm, genrap.ui.lang.Dictionary dictionary, ocean.models.Model actionsEnabledM, ocean.models.Model userColorsM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact, genrap.ui.appLogic.filter.FilterMgr filterMgr, CondSelMgr condSelMgr, genrap.ui.appLogic.intf.Functions func, ocean.models.Model ufsConfM, ocean.models.Model erSchema, ocean.models.Model docM, genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM, bool userMode) {
            this.cFactory = cFactory;
            this.gFactory = gFactory;
            this.parentComp = pc;
            this.logicMM = mm;
            this.configMM = configMM;
            this.dictionary = dictionary;
            this.fontsName = fontsName;
            this.filterMgr = filterMgr;
            this.userColorM = userColorsM;
            this.ecFact = ecFact;
            this.condSelMgr = condSelMgr;
            this.ufsConfM = ufsConfM;
            this.function = func;
            this.erschemaM = erSchema;
            this.logicM = logicM;
            this.docM = docM;
            this.docMM = docMM;
            this.userMode = userMode;
            this.actionsEnabledM = actionsEnabledM;
            // The Procs are created after every field is assigned. They hold only this reference
            // and read the fields at run time, so a field change made later is seen by the next
            // run.
            this.detectGapActionProc = this.gapDetectionProc();
            this.duplicateDetectionActionProc = this.getDuplicateDetectionProc();
            this.benfordActionOneProc = this.getBenfordProcOne();
            this.benfordActionTwoProc = this.getBenfordProcTwo();
            this.benfordActionThreeProc = this.getBenfordProcThree();
            this.stratificationActionProc = this.stratificationProc();
            this.stratificationDateActionProc = this.stratificationDateProc();
        }
    
        /// <summary>
        /// Builds a localized chart title specific to this variant, plus the two series names
        /// shared by all three Benford Procs. It then delegates with Leading.createOne. The Two and
        /// Three classes differ only in the title key and the Leading factory.
        /// </summary>
        public class BenfordOneProc : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                // Each dictionary lookup returns a holder whose get() value is cast to string; a
                // non-string value throws InvalidCastException here.
                genrap.logic.intf.types.BenfordTexts benfordTexts = genrap.logic.intf.types.BenfordTexts.create((string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartTitleOne()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieBenford()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieReal()).get());
                this.mgr.doBenfordAnalysis(genrap.logic.intf.types.Leading.createOne(), benfordTexts);
            }
            
            public BenfordOneProc(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        public class BenfordTwoProc : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                genrap.logic.intf.types.BenfordTexts benfordTexts = genrap.logic.intf.types.BenfordTexts.create((string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartTitleTwo()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieBenford()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieReal()).get());
                this.mgr.doBenfordAnalysis(genrap.logic.intf.types.Leading.createTwo(), benfordTexts);
            }
            
            public BenfordTwoProc(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        public class BenfordThreeProc : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                genrap.logic.intf.types.BenfordTexts benfordTexts = genrap.logic.intf.types.BenfordTexts.create((string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartTitleThree()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieBenford()).get(), (string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisBenfordChartSerieReal()).get());
                this.mgr.doBenfordAnalysis(genrap.logic.intf.types.Leading.createThree(), benfordTexts);
            }
            
            public BenfordThreeProc(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        /// <summary>
        /// Maps an Enabled value to the boolean of its datetime-type action flag. Wrapped in a
        /// FilterModel, it gives the date stratification dialog a model that follows
        /// actionsEnabledM.
        /// </summary>
        public class DatetimeFilter : ocean.models.Filter {
            public DatetimeFilter() {
            }
            
            public virtual object filter(object o) {
                // The cast assumes the wrapped model holds an Enabled instance; any other value
                // throws InvalidCastException.
                return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.ui.appLogic.mgrs.types.Enabled)o).getActions().getIsDatetimeType());
            }
        }
        
        /// <summary>
        /// Same as DatetimeFilter, but reads the number-type flag for the numeric stratification
        /// dialog.
        /// </summary>
        public class NumberFilter : ocean.models.Filter {
            public NumberFilter() {
            }
            
            public virtual object filter(object o) {
                return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.ui.appLogic.mgrs.types.Enabled)o).getActions().getIsNumberType());
            }
        }
        
        public class StratificationRun : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                // A new StratificationMgr and a new filtered model are built on every run, so no
                // state from one stratification carries into the next.
                genrap.ui.appLogic.mgrs.analysis.StratificationMgr stratificationMgr = new genrap.ui.appLogic.mgrs.analysis.StratificationMgr(this.mgr.parentComp, this.mgr.cFactory, genrap.ui.appLogic.mgrs.AnalysisMgr.getIsNumberModel(this.mgr.actionsEnabledM), this.mgr.logicMM, this.mgr.dictionary);
                stratificationMgr.stratification();
            }
            
            public StratificationRun(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        public class StratificationDateRun : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                // Mirrors StratificationRun, but uses the datetime-filtered view of
                // actionsEnabledM.
                genrap.ui.appLogic.mgrs.analysis.StratificationDateMgr stratificationDateMgr = new genrap.ui.appLogic.mgrs.analysis.StratificationDateMgr(this.mgr.parentComp, this.mgr.cFactory, genrap.ui.appLogic.mgrs.AnalysisMgr.getIsDatetimeModel(this.mgr.actionsEnabledM), this.mgr.logicMM, this.mgr.dictionary);
                stratificationDateMgr.stratificationDateMgr();
            }
            
            public StratificationDateRun(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        public class GapDetectionRun : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                // Without available filter fields gap detection cannot offer a field, so the
                // action ends without any message.
                genrap.logic.intf.types.FilterAvailableFields avlFields = this.mgr.function.getFilterFunc().tryGetAvailableFilds();
                if (avlFields == null) {
                    return;
                }
                genrap.logic.intf.types.ValueRefExpr currentExpr = this.mgr.function.getFilterFunc().tryGetCurrentExprForFilter();
                // When no current filter expression exists, the dialog starts from the first
                // available variable reference or a placeholder (see getStartValue).
                if (currentExpr == null) {
                    currentExpr = this.mgr.getStartValue(avlFields);
                }
                genrap.odl.intf.types.query.ExtendedEnv env = this.mgr.function.getExprTextFunc().tryGetCurrentGridEnv(true);
                // A missing grid environment does not abort the action; an environment built
                // entirely from EMPTY parts is used instead.
                if (env == null) {
                    env = AnalysisMgr.mkEmptyEnv();
                }
                // Blocks on the dialog; the result has three outcomes that are handled below.
                genrap.logic.intf.appliers.GapDetectionResult gapDetRes = genrap.ui.appLogic.mgrs.GapDetectionDlg.show(this.mgr.parentComp, this.mgr.cFactory, this.mgr.gFactory, this.mgr.fontsName, this.mgr.userColorM, this.mgr.configMM, this.mgr.ecFact, env, this.mgr.ufsConfM, avlFields, this.mgr.filterMgr.getEntityFunc(), this.mgr.filterMgr.getEntityLabelFunc(), this.mgr.dictionary, currentExpr);
                // A setup result runs the detection, a none result means the dialog produced
                // nothing and ends quietly, and any other result is thrown as an error.
                if (gapDetRes.isGapDetectionSetup()) {
                    genrap.logic.intf.appliers.CondSelItems condSelItems = this.mgr.condSelMgr.getCondSelList().getItems();
                    // The title is requested from condSelMgr using the localized base name
                    // together with the current conditional-selection items, so the new
                    // selection's name is chosen against the existing ones.
                    string title = this.mgr.condSelMgr.getUniqueTitle((string)this.mgr.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionSelectionName()).get(), condSelItems);
                    this.mgr.logicMM.detectGap(gapDetRes.asGapDetectionSetup(), title);
                } else {
                    if (gapDetRes.isNone()) {
                        return;
                    }
                    throw ocean.common.Err.errM(gapDetRes);
                }
            }
            
            public GapDetectionRun(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        public class DuplicateDetectionRun : ocean.common.Proc {
            private AnalysisMgr mgr;
            public virtual void run() {
                // All of the work is in detectDuplicates, which reads the manager's private fields
                // directly.
                this.mgr.detectDuplicates();
            }
            
            public DuplicateDetectionRun(AnalysisMgr a) {
                this.mgr = a;
            }
        }
        
        private ocean.common.Proc getBenfordProcOne() {
            ocean.common.Proc proc;
            proc = new BenfordOneProc(this);
            return proc;
        }
        
        private ocean.common.Proc getBenfordProcTwo() {
            ocean.common.Proc proc;
            proc = new BenfordTwoProc(this);
            return proc;
        }
        
        private ocean.common.Proc getBenfordProcThree() {
            ocean.common.Proc proc;
            proc = new BenfordThreeProc(this);
            return proc;
        }
        
        /// <summary>
        /// Returns a new FilterModel on each call rather than a cached one; it is static because it
        /// needs only the model passed in.
        /// </summary>
        private static ocean.models.Model getIsDatetimeModel(ocean.models.Model aeM) {
            ocean.models.Model m;
            m = new ocean.models.FilterModel(aeM, new DatetimeFilter());
            return m;
        }
        
        private static ocean.models.Model getIsNumberModel(ocean.models.Model aeM) {
            ocean.models.Model m;
            m = new ocean.models.FilterModel(aeM, new NumberFilter());
            return m;
        }
        
        private ocean.common.Proc stratificationProc() {
            ocean.common.Proc proc;
            proc = new StratificationRun(this);
            return proc;
        }
        
        private ocean.common.Proc stratificationDateProc() {
            ocean.common.Proc proc;
            proc = new StratificationDateRun(this);
            return proc;
        }
        
        private ocean.common.Proc gapDetectionProc() {
            ocean.common.Proc proc;
            proc = new GapDetectionRun(this);
            return proc;
        }
        
        private ocean.common.Proc getDuplicateDetectionProc() {
            ocean.common.Proc proc;
            proc = new DuplicateDetectionRun(this);
            return proc;
        }
        
        /// <summary>
        /// Runs Benford only when the selection yields a group-by with exactly one group item. For
        /// example, one grouped column proceeds, while zero or two columns return without a
        /// message.
        /// </summary>
        private void doBenfordAnalysis(genrap.logic.intf.types.Leading leading, genrap.logic.intf.types.BenfordTexts text) {
            genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection = this.function.getGroupByFunc().tryGetItemsFromSelection();
            if (tryGetItemsFromSelection == null) {
                return;
            }
            if (tryGetItemsFromSelection.getGroupItems().size() != 1) {
                return;
            }
            // The Leading value chosen by the calling Proc and the localized texts travel together
            // into the options object for the logic layer.
            genrap.logic.intf.types.BenfordOptions benfordOptions = genrap.logic.intf.types.BenfordOptions.create(leading, tryGetItemsFromSelection, text);
            this.logicMM.benfordAnalysis(benfordOptions);
        }
        
        private void detectDuplicates() {
            // Nothing is selected, so there is nothing to check for duplicates; the action ends
            // quietly.
            genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection = this.function.getGroupByFunc().tryGetItemsFromSelection();
            if (tryGetItemsFromSelection == null) {
                return;
            }
            genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc = this.function.getExprTextFunc();
            // Two environments are fetched, with the flag false and with it true. The true one is
            // used to print and show the dialog, and the false one is used to parse the result
            // back. If either is missing, the action stops.
            genrap.odl.intf.types.query.ExtendedEnv baseEnv = exprTextFunc.tryGetCurrentGridEnv(false);
            genrap.odl.intf.types.query.ExtendedEnv env = exprTextFunc.tryGetCurrentGridEnv(true);
            if (baseEnv == null) {
                return;
            }
            if (env == null) {
                return;
            }
            // Assumes logicM currently holds an ExtLogic; its UFs are enhanced once and then
            // shared by printing, the dialog and parsing so all three resolve names the same way.
            genrap.ufn.intf.types.UFNames enhancedUFNames = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getUfs());
            genrap.odl.intf.types.erschema.ERSchema erschema = (genrap.odl.intf.types.erschema.ERSchema)this.erschemaM.get();
            // Turns the selection's group-by expression into the text model the dialog edits.
            genrap.ui.appLogic.mgrs.types.GroupByDialogM groupByDialogM = genrap.ui.appLogic.mgrs.GroupByDialogTextUtils.printGroupByExpr(tryGetItemsFromSelection, exprTextFunc, env, enhancedUFNames, erschema);
            genrap.ui.appLogic.mgrs.types.GroupByDialogM dialogResult = genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.tryShow(this.parentComp, this.cFactory, this.dictionary, groupByDialogM, baseEnv, env, this.ecFact, exprTextFunc, erschema, enhancedUFNames, this.ufsConfM);
            // A null result is treated as a cancelled dialog.
            if (dialogResult == null) {
                return;
            }
            // Parses the edited text back into a group-by expression against baseEnv rather than
            // env.
            genrap.ui.appLogic.mgrs.types.GroupByParseRes groupByParseRes = genrap.ui.appLogic.mgrs.GroupByDialogTextUtils.parseGroupByDialogResult(dialogResult, exprTextFunc, baseEnv, enhancedUFNames, erschema);
            if (groupByParseRes.isOk()) {
                // The parsed expression gets the original selection's filter, so duplicates are
                // searched in the same filtered rows. A fail result ends quietly, and any other
                // result is thrown.
                genrap.odl.intf.types.expr.GroupByExpr groupByExpr = groupByParseRes.asOk().setFilter(tryGetItemsFromSelection.getFilter());
                this.logicMM.detectDuplicate(groupByExpr);
            } else {
                if (groupByParseRes.isFail()) {
                    return;
                }
                throw ocean.common.Err.errM(groupByParseRes);
            }
        }
        
        /// <summary>
        /// Every part of this environment is an EMPTY constant; it exists so the gap dialog always
        /// receives a non-null environment.
        /// </summary>
        private static genrap.odl.intf.types.query.ExtendedEnv mkEmptyEnv() {
            return genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY), genrap.odl.intf.types.query.ExprDict.EMPTY);
        }
        
        /// <summary>
        /// Picks the dialog's initial value. With at least one variable reference it returns the
        /// first one, index 0. With none it builds a reference expression from an empty name and an
        /// error data type.
        /// </summary>
        private genrap.logic.intf.types.ValueRefExpr getStartValue(genrap.logic.intf.types.FilterAvailableFields avlFields) {
            genrap.logic.intf.types.ValueRefExpr startValue;
            if (avlFields.getVarRefs().size() == 0) {
                genrap.logic.intf.types.RefFilterExpr refFilterExpr = genrap.logic.intf.types.RefFilterExpr.create("", genrap.odl.intf.types.datatypes.DataType.createError());
                startValue = genrap.logic.intf.types.ValueRefExpr.createRefExpr(refFilterExpr);
            } else {
                startValue = avlFields.getVarRefs().get(0);
            }
            return startValue;
        }
        
        /// <summary>
        /// A new UnionMgr is created for each request, so no union state is kept in this manager
        /// between calls.
        /// </summary>
        public virtual void addUnionEnt(genrap.odl.intf.types.expr.EntityRefs ents) {
            genrap.ui.appLogic.mgrs.UnionMgr unionMgr = new genrap.ui.appLogic.mgrs.UnionMgr(this.parentComp, this.cFactory, this.docM, this.docMM, this.logicM, this.dictionary, this.ufsConfM, this.userMode);
            unionMgr.doCreateUnion(ents);
        }
        
        /// <summary>
        /// Same construction as addUnionEnt, but edits the single given entity instead of creating
        /// a union from several.
        /// </summary>
        public virtual void editUnionEnt(genrap.odl.intf.types.expr.EntityRef ent) {
            genrap.ui.appLogic.mgrs.UnionMgr unionMgr = new genrap.ui.appLogic.mgrs.UnionMgr(this.parentComp, this.cFactory, this.docM, this.docMM, this.logicM, this.dictionary, this.ufsConfM, this.userMode);
            unionMgr.doEditUnion(ent);
        }
    }
}
