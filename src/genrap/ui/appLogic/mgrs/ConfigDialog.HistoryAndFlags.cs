/*
 * Builds the config dialog's history lists and option check boxes, plus the handlers that edit
 * them, by reading and rewriting the one FullConfig held in configSM. Each history list is a
 * FilterModel over configSM's model. Its selection lives in a separate SimpleModel, seeded with
 * the first history entry or with a none sentinel when the history is empty. No handler changes an
 * object in place: each reads the FullConfig, passes the change up through the setters of the
 * nested parts, reassigning every result, and stores the new FullConfig with configSM.set. The
 * check boxes pair a flag model, filtered from a flags model the caller passes in, with a proc
 * that toggles that flag in configSM, and a label from the dictionary.
 */
namespace genrap.ui.appLogic.mgrs
{
    public partial class ConfigDialog
    {
        /// <summary>
        /// Picks the starting selection for a server history list. The model's value is cast to a
        /// DatabaseServerOption array; a value of any other type makes the cast throw
        /// InvalidCastException. An empty array gives NONE_SERVER. Otherwise the entry at index 0
        /// goes through Err.errN and is then wrapped in an ObjectOption.
        /// </summary>
        private static genrap.ui.compLib.@base.ObjectOption getFirstDsFromList(ocean.models.Model histM)
        {
            genrap.config.DatabaseServerOption[] ARR_ = (genrap.config.DatabaseServerOption[])histM.@get();
            genrap.config.DatabaseServerOption first;
            genrap.ui.compLib.@base.ObjectOption result;
            // An empty history still yields a value, the NONE_SERVER sentinel, so this method
            // returns an ObjectOption on both branches.
            if (ARR_.Length == 0)
            {
                result = genrap.ui.compLib.@base.ObjectOption.createValue(NONE_SERVER);
            }
            else
            {
                first = ARR_[0];
                ocean.common.Err.errN(first);
                result = genrap.ui.compLib.@base.ObjectOption.createValue(first);
            }
            return result;
        }
        /// <summary>
        /// Derives the server history view from the whole config model through DsHistoryFilter.
        /// Each call builds a new FilterModel, so callers never share an instance.
        /// </summary>
        private ocean.models.Model getDsHistM()
        {
            return new ocean.models.FilterModel(configSM.getModel(), new DsHistoryFilter(this));
        }
        /// <summary>
        /// Wires the recently used reports list. It gathers the history model, a selection model, a
        /// list filter, derived selection and suggestion models, and the delete and clear procs,
        /// then passes them all to createListComp with a label from the dictionary.
        /// </summary>
        private genrap.ui.framework.CompHandle createGrsHistComp()
        {
            ocean.models.Model listM = this.getGrsHistM();
            // The selection is seeded once, from the history as it stands when the component is
            // built, and NONE_GRS if that history is empty. The delete and clear procs later write
            // selectedSM themselves after they change the history.
            ocean.models.SimpleModel selectedSM = new ocean.models.SimpleModel(getFirstGrsFromList(listM));
            genrap.ui.compLib.@base.ListFilter filter = new GrsHistListFilter(this);
            ocean.common.Proc clearSelectionProc = new ClearGrsSelectionProc(this, selectedSM);
            // Filtered from the selection model, not from the history, so this view follows
            // whatever selectedSM holds.
            ocean.models.Model selectedM = this.createNotEmptyGrsListAndSelectedM(selectedSM.getModel());
            // The suggestions come from the same listM that backs the list itself.
            ocean.models.Model suggestionsListM = this.createNotEmptyGrsListM(listM);
            // The delete proc receives selectedSM so that, after a removal, it can move the
            // selection to a neighbouring entry.
            ocean.common.Proc deleteFromHistButtonProc = this.createDelFromGrsHistProc(selectedSM);
            // The clear-selection proc is also the reset that clear runs after the history is emptied.
            ocean.common.Proc clearButtonProc = this.createClearGrsHistProc(clearSelectionProc);
            ocean.models.Model labelM = dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogRecentlyUsedReports());
            return this.createListComp(labelM, listM, selectedSM, filter, selectedM, suggestionsListM, deleteFromHistButtonProc, clearButtonProc);
        }
        /// <summary>
        /// Wraps the report history model in NotEmptyGrsListFilter; the history model it is given
        /// is left unchanged.
        /// </summary>
        private ocean.models.Model createNotEmptyGrsListM(ocean.models.Model histM)
        {
            return new ocean.models.FilterModel(histM, new NotEmptyGrsListFilter(this));
        }
        /// <summary>
        /// Derives a view of the report selection through GrsSelectedFilter; createGrsHistComp
        /// passes in selectedSM's model.
        /// </summary>
        private ocean.models.Model createNotEmptyGrsListAndSelectedM(ocean.models.Model selectedM)
        {
            return new ocean.models.FilterModel(selectedM, new GrsSelectedFilter(this));
        }
        /// <summary>
        /// Returns a new ClearGrsHistProc bound to this dialog and to the given selection reset
        /// proc.
        /// </summary>
        private ocean.common.Proc createClearGrsHistProc(ocean.common.Proc clearSelectionProc)
        {
            return new ClearGrsHistProc(this, clearSelectionProc);
        }
        /// <summary>
        /// Replaces the report history with GrsHistory.EMPTY. The change travels upward through the
        /// setter results: setGrsHistory, then setConfig, then configSM.set. Dropping any of those
        /// reassignments would leave the stored config unchanged.
        /// </summary>
        private void doClearGrsHist(ocean.common.Proc clearSelectionProc)
        {
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            configg = configg.setGrsHistory(genrap.config.GrsHistory.EMPTY);
            config = config.setConfig(configg);
            configSM.@set(config);
            // Runs only after configSM.set, so the selection is reset once the empty history has
            // been stored.
            clearSelectionProc.run();
        }
        private ocean.common.Proc createDelFromGrsHistProc(ocean.models.SimpleModel selectedSM)
        {
            return new DelFromGrsHistProc(this, selectedSM);
        }
        /// <summary>
        /// Removes every history entry equal to item and selects the entry that followed the
        /// highest-index match. Example: with history [A, B, C, D], deleting B sets C as the
        /// selection.
        /// </summary>
        private void doDelFromGrsHist(genrap.config.GrsWithLimit item, ocean.models.SimpleModel selectedSM)
        {
            // The none sentinel is never deleted. Nothing is written, and the selection keeps its
            // value.
            if (isNone(item))
            {
                return ;
            }
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.GrsHistory hist = configg.getGrsHistory();
            // Stays NONE_GRS when the highest-index match is the last entry. For example, deleting
            // C from [A, B, C] leaves nothing selected.
            genrap.config.GrsWithLimit itemAfterDel = NONE_GRS;
            bool wasFound = false;
            // The loop walks from the end, so removing index i leaves the indices still to visit,
            // all below i, pointing at the same entries. Trace for [A, B, C, D] deleting B: i=3
            // records D, i=2 records C, i=1 removes B, i=0 is skipped, so C is selected.
            for (int i = hist.size() - 1; i >= 0; --i)
            {
                genrap.config.GrsWithLimit x = hist.get(i);
                // Every equal entry is removed, so duplicates all go in a single call. hist is
                // reassigned from remove's result, and later reads use that result.
                if (item.eq(x))
                {
                    hist = hist.remove(i);
                    wasFound = true;
                }
                else
                {
                    // Only entries above the first match found from the end are recorded; entries
                    // at lower indices are ignored. If item never matches, the last entry recorded
                    // is index 0. Example: deleting X from [A, B] selects A.
                    if (!wasFound)
                    {
                        itemAfterDel = x;
                    }
                }
            }
            // The history is stored even when nothing matched. The config is written before the
            // selection is set.
            configg = configg.setGrsHistory(hist);
            config = config.setConfig(configg);
            configSM.@set(config);
            selectedSM.@set(genrap.ui.compLib.@base.ObjectOption.createValue(itemAfterDel));
        }
        /// <summary>
        /// Tests for the NONE_GRS sentinel with eq rather than reference comparison.
        /// </summary>
        private static bool isNone(genrap.config.GrsWithLimit gwl)
        {
            return gwl.eq(NONE_GRS);
        }
        /// <summary>
        /// Copies the report history into a new array in index order; an empty history gives a
        /// zero-length array.
        /// </summary>
        private static genrap.config.GrsWithLimit[] convertGrsToArr(genrap.config.GrsHistory list)
        {
            int size = list.size();
            genrap.config.GrsWithLimit[] arr;
            int i;
            int _RES = size;
            // A negative size raises java.lang.NegativeArraySizeException before allocation,
            // instead of the OverflowException that a negative C# array length would raise.
            if (!!(_RES >= 0))
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }
            arr = new genrap.config.GrsWithLimit[_RES];
            for (i = 0; i < size; ++i)
            {
                arr[i] = list.get(i);
            }
            return arr;
        }
        /// <summary>
        /// Same rule as the server version. An empty GrsWithLimit array gives NONE_GRS; otherwise
        /// the entry at index 0 goes through Err.errN and is wrapped. A model holding any other
        /// type makes the cast throw.
        /// </summary>
        private static genrap.ui.compLib.@base.ObjectOption getFirstGrsFromList(ocean.models.Model histM)
        {
            genrap.config.GrsWithLimit[] ARR_ = (genrap.config.GrsWithLimit[])histM.@get();
            genrap.config.GrsWithLimit first;
            genrap.ui.compLib.@base.ObjectOption result;
            if (ARR_.Length == 0)
            {
                result = genrap.ui.compLib.@base.ObjectOption.createValue(NONE_GRS);
            }
            else
            {
                first = ARR_[0];
                ocean.common.Err.errN(first);
                result = genrap.ui.compLib.@base.ObjectOption.createValue(first);
            }
            return result;
        }
        /// <summary>
        /// Derives the report history view from the whole config model through GrsHistoryFilter, as
        /// a new FilterModel on each call.
        /// </summary>
        private ocean.models.Model getGrsHistM()
        {
            return new ocean.models.FilterModel(configSM.getModel(), new GrsHistoryFilter(this));
        }
        /// <summary>
        /// Builds the recently used files list the same way as the report list: history model,
        /// selection seeded from its first entry, filter, derived models, and the delete and clear
        /// procs passed to createListComp.
        /// </summary>
        private genrap.ui.framework.CompHandle createUfsHistComp()
        {
            ocean.models.Model listM = this.getUfsHistM();
            // Seeded once from the current file history, or with NONE_UFS when that history is
            // empty.
            ocean.models.SimpleModel selectedSM = new ocean.models.SimpleModel(getFirstUfsFromList(listM));
            genrap.ui.compLib.@base.ListFilter filter = new UfsHistListFilter(this);
            ocean.common.Proc clearSelectionProc = new ClearUfsSelectionProc(this, selectedSM);
            // Unlike the report list, the selection view here is a DialogFilterModel that also
            // receives this dialog, with PathSelectedFilter applied.
            ocean.models.Model selectedM = this.createNotEmptyUfsListAndSelectedM(selectedSM.getModel());
            ocean.models.Model suggestionsListM = this.createNotEmptyUfsListM(listM);
            // Given selectedSM so that a deletion can move the selection to the next remaining
            // path.
            ocean.common.Proc deleteFromHistButtonProc = this.createDelFromUfsHistProc(selectedSM);
            // The clear-selection proc is reused as the reset that runs after the file history is cleared.
            ocean.common.Proc clearButtonProc = this.createClearUfsHistProc(clearSelectionProc);
            ocean.models.Model labelM = dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogRecentlyUsedUfs());
            return this.createListComp(labelM, listM, selectedSM, filter, selectedM, suggestionsListM, deleteFromHistButtonProc, clearButtonProc);
        }
        /// <summary>
        /// Wraps the file history model in NotEmptyUfsListFilter, leaving the given model
        /// unchanged.
        /// </summary>
        private ocean.models.Model createNotEmptyUfsListM(ocean.models.Model histM)
        {
            return new ocean.models.FilterModel(histM, new NotEmptyUfsListFilter(this));
        }
        /// <summary>
        /// Returns a new DialogFilterModel over the given selection model, bound to this dialog.
        /// </summary>
        private ocean.models.Model createNotEmptyUfsListAndSelectedM(ocean.models.Model selectedM)
        {
            return new DialogFilterModel(this, selectedM, new PathSelectedFilter(this));
        }
        /// <summary>
        /// Returns a new ClearUfsHistProc holding this dialog and the selection reset proc.
        /// </summary>
        private ocean.common.Proc createClearUfsHistProc(ocean.common.Proc clearSelectionProc)
        {
            return new ClearUfsHistProc(this, clearSelectionProc);
        }
        /// <summary>
        /// Replaces the file history with FSPathHistory.EMPTY by passing it up through
        /// setUfsHistory, setConfig and configSM.set, each result reassigned.
        /// </summary>
        private void doClearUfsHist(ocean.common.Proc clearSelectionProc)
        {
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            configg = configg.setUfsHistory(genrap.config.FSPathHistory.EMPTY);
            config = config.setConfig(configg);
            configSM.@set(config);
            // Called after the empty history has been stored, so the selection reset sees the
            // cleared list.
            clearSelectionProc.run();
        }
        private ocean.common.Proc createDelFromUfsHistProc(ocean.models.SimpleModel selectedSM)
        {
            return new DelFromUfsHistProc(this, selectedSM);
        }
        /// <summary>
        /// Removes every path equal to item and selects the path that followed the highest-index
        /// match. This is the same walk as for reports, with NONE_UFS as the sentinel. Example:
        /// deleting p2 from [p1, p2, p3] selects p3.
        /// </summary>
        private void doDelFromUfsHist(genrap.config.FSPath item, ocean.models.SimpleModel selectedSM)
        {
            // NONE_UFS is never removed; the call returns without touching the config or the
            // selection.
            if (isNone(item))
            {
                return ;
            }
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.FSPathHistory hist = configg.getUfsHistory();
            // Stays NONE_UFS when the last path in the list is the highest-index match.
            genrap.config.FSPath itemAfterDel = NONE_UFS;
            bool wasFound = false;
            // Walking from the end keeps the lower indices still to visit valid after each remove.
            for (int i = hist.size() - 1; i >= 0; --i)
            {
                genrap.config.FSPath x = hist.get(i);
                if (item.eq(x))
                {
                    hist = hist.remove(i);
                    wasFound = true;
                }
                else
                {
                    // Records non-matching paths only until the first match from the end. With no
                    // match at all, index 0 ends up selected.
                    if (!wasFound)
                    {
                        itemAfterDel = x;
                    }
                }
            }
            // Written back even when nothing matched; the selection is updated after the config is
            // stored.
            configg = configg.setUfsHistory(hist);
            config = config.setConfig(configg);
            configSM.@set(config);
            selectedSM.@set(genrap.ui.compLib.@base.ObjectOption.createValue(itemAfterDel));
        }
        /// <summary>
        /// Overload for paths. It tests for the NONE_UFS sentinel with eq.
        /// </summary>
        private static bool isNone(genrap.config.FSPath item)
        {
            return item.eq(NONE_UFS);
        }
        /// <summary>
        /// Copies the path history into a new array in index order; an empty history gives an empty
        /// array.
        /// </summary>
        private static genrap.config.FSPath[] convertUfsToArr(genrap.config.FSPathHistory list)
        {
            int size = list.size();
            genrap.config.FSPath[] arr;
            int i;
            int _RES = size;
            // A negative size raises java.lang.NegativeArraySizeException before the array is
            // allocated.
            if (!!(_RES >= 0))
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }
            arr = new genrap.config.FSPath[_RES];
            for (i = 0; i < size; ++i)
            {
                arr[i] = list.get(i);
            }
            return arr;
        }
        /// <summary>
        /// An empty FSPath array gives NONE_UFS. Otherwise the entry at index 0 goes through
        /// Err.errN and is wrapped. A model holding any other type makes the cast throw.
        /// </summary>
        private static genrap.ui.compLib.@base.ObjectOption getFirstUfsFromList(ocean.models.Model histM)
        {
            genrap.config.FSPath[] ARR_ = (genrap.config.FSPath[])histM.@get();
            genrap.config.FSPath first;
            genrap.ui.compLib.@base.ObjectOption result;
            if (ARR_.Length == 0)
            {
                result = genrap.ui.compLib.@base.ObjectOption.createValue(NONE_UFS);
            }
            else
            {
                first = ARR_[0];
                ocean.common.Err.errN(first);
                result = genrap.ui.compLib.@base.ObjectOption.createValue(first);
            }
            return result;
        }
        /// <summary>
        /// Derives the file history view from the config model through UfsHistoryFilter, as a new
        /// FilterModel on each call.
        /// </summary>
        private ocean.models.Model getUfsHistM()
        {
            return new ocean.models.FilterModel(configSM.getModel(), new UfsHistoryFilter(this));
        }
        /// <summary>
        /// Reads the export path history from the config as it stands at call time and returns what
        /// getFirstFromHist makes of it. Nothing is cached between calls.
        /// </summary>
        private string getExportPath()
        {
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.FSPathHistory hist = configg.getExportPaths().getExportPathHistory();
            return this.getFirstFromHist(hist);
        }
        /// <summary>
        /// Builds a new SetExportPathProc on each call; it changes no config itself.
        /// </summary>
        private ocean.common.ArgProc doSetExportPathProc()
        {
            return new SetExportPathProc(this);
        }
        /// <summary>
        /// Wraps path as an FSPath and merges it into the export path history through updateHist,
        /// which receives MAX_HISTORY_SIZE. It then writes ExportPaths, Configuration and
        /// FullConfig back, innermost first.
        /// </summary>
        private void doSetExportPath(string path)
        {
            genrap.config.FSPath newItem = genrap.config.FSPath.create(path);
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ExportPaths exportPaths = configg.getExportPaths();
            genrap.config.FSPathHistory hist = updateHist(exportPaths.getExportPathHistory(), newItem, MAX_HISTORY_SIZE);
            // Only the export history is replaced. The images history in the same ExportPaths is
            // carried over from the object just read.
            exportPaths = exportPaths.setExportPathHistory(hist);
            configg = configg.setExportPaths(exportPaths);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        /// <summary>
        /// Same as getExportPath, but on the images path history stored in the same ExportPaths.
        /// </summary>
        private string getImagesPath()
        {
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.FSPathHistory hist = configg.getExportPaths().getImagesPathHistory();
            return this.getFirstFromHist(hist);
        }
        /// <summary>
        /// Builds a new SetImagesPathProc on each call; it changes no config itself.
        /// </summary>
        private ocean.common.ArgProc doSetImagesPathProc()
        {
            return new SetImagesPathProc(this);
        }
        /// <summary>
        /// Merges path into the images history through updateHist, which receives MAX_HISTORY_SIZE.
        /// It then writes the nested parts back in the same order as doSetExportPath.
        /// </summary>
        private void doSetImagesPath(string path)
        {
            genrap.config.FSPath newItem = genrap.config.FSPath.create(path);
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ExportPaths exportPaths = configg.getExportPaths();
            genrap.config.FSPathHistory hist = updateHist(exportPaths.getImagesPathHistory(), newItem, MAX_HISTORY_SIZE);
            // Only the images history changes; the export history in ExportPaths is kept.
            exportPaths = exportPaths.setImagesPathHistory(hist);
            configg = configg.setExportPaths(exportPaths);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        /// <summary>
        /// Toggles ShowAllVariables in VisualFlags. x ^ true equals !x: false becomes true and true
        /// becomes false. The flag is read from configSM at call time, so two calls restore the
        /// starting value.
        /// </summary>
        private void doFlipShowAllVariables()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.VisualFlags visualFlags = configg.getVisualFlags();
            // The new VisualFlags must pass up through setVisualFlags and setConfig before
            // configSM.set; the setter results are reassigned at each level.
            visualFlags = visualFlags.setShowAllVariables(visualFlags.getShowAllVariables() ^ vtrue);
            configg = configg.setVisualFlags(visualFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        /// <summary>
        /// Projects the ShowAllVariables flag out of the flags model passed in, through
        /// ShowAllVariablesFilter.
        /// </summary>
        private ocean.models.Model createShowAllVariablesM(ocean.models.Model visualFlagsM)
        {
            return new ocean.models.FilterModel(visualFlagsM, new ShowAllVariablesFilter(this));
        }
        /// <summary>
        /// The check box reads its state from the caller's flags model and is paired with the flip
        /// proc, which writes configSM. Its label key is getConfigDialogExprHighlight.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowAllVariablesComp(ocean.models.Model visualFlagsM)
        {
            ocean.models.Model m = this.createShowAllVariablesM(visualFlagsM);
            ocean.common.Proc proc = new FlipShowAllVariablesProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogExprHighlight()), m, proc);
        }
        /// <summary>
        /// Toggles ShowSpecialSigns in VisualFlags with x ^ true, reading the current value from
        /// configSM and writing the rebuilt config back.
        /// </summary>
        private void doFlipShowSpecialSigns()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.VisualFlags visualFlags = configg.getVisualFlags();
            visualFlags = visualFlags.setShowSpecialSigns(visualFlags.getShowSpecialSigns() ^ vtrue);
            configg = configg.setVisualFlags(visualFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowSpecialSignsM(ocean.models.Model visualFlagsM)
        {
            return new ocean.models.FilterModel(visualFlagsM, new ShowSpecialSignsFilter(this));
        }
        /// <summary>
        /// Check box for ShowSpecialSigns, filtered from the given flags model and paired with
        /// FlipShowSpecialSignsProc.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowSpecialSignsComp(ocean.models.Model visualFlagsM)
        {
            ocean.models.Model m = this.createShowSpecialSignsM(visualFlagsM);
            ocean.common.Proc proc = new FlipShowSpecialSignsProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogSpecialSigns()), m, proc);
        }
        /// <summary>
        /// Toggles ShowFormulas in VisualFlags. For example, true ^ true gives false, which is
        /// stored through setConfig and configSM.set.
        /// </summary>
        private void doFlipShowFormulas()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.VisualFlags visualFlags = configg.getVisualFlags();
            visualFlags = visualFlags.setShowFormulas(visualFlags.getShowFormulas() ^ vtrue);
            configg = configg.setVisualFlags(visualFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowFormulasM(ocean.models.Model visualFlagsM)
        {
            return new ocean.models.FilterModel(visualFlagsM, new ShowFormulasFilter(this));
        }
        /// <summary>
        /// Check box for ShowFormulas; its label key is getConfigDialogExprBodies.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowFormulasComp(ocean.models.Model visualFlagsM)
        {
            ocean.models.Model m = this.createShowFormulasM(visualFlagsM);
            ocean.common.Proc proc = new FlipShowFormulasProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogExprBodies()), m, proc);
        }
        /// <summary>
        /// Toggles ShowTableLines in VisualFlags, reading from configSM at call time and writing
        /// the new config back.
        /// </summary>
        private void doFlipShowTableLines()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.VisualFlags visualFlags = configg.getVisualFlags();
            visualFlags = visualFlags.setShowTableLines(visualFlags.getShowTableLines() ^ vtrue);
            configg = configg.setVisualFlags(visualFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowTableLinesM(ocean.models.Model visualFlagsM)
        {
            return new ocean.models.FilterModel(visualFlagsM, new ShowTableLinesFilter(this));
        }
        /// <summary>
        /// Check box for ShowTableLines; its label key is getConfigDialogGridLines.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowTableLinesComp(ocean.models.Model visualFlagsM)
        {
            ocean.models.Model m = this.createShowTableLinesM(visualFlagsM);
            ocean.common.Proc proc = new FlipShowTableLinesProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogGridLines()), m, proc);
        }
        /// <summary>
        /// Toggles ShowToolbox in VisualFlags with the same read, invert and write chain as the
        /// other visual flags.
        /// </summary>
        private void doFlipShowToolbox()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.VisualFlags visualFlags = configg.getVisualFlags();
            visualFlags = visualFlags.setShowToolbox(visualFlags.getShowToolbox() ^ vtrue);
            configg = configg.setVisualFlags(visualFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowToolboxM(ocean.models.Model visualFlagsM)
        {
            return new ocean.models.FilterModel(visualFlagsM, new ShowToolboxFilter(this));
        }
        /// <summary>
        /// Check box for ShowToolbox, built from the visual flags model the caller supplies.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowToolboxComp(ocean.models.Model visualFlagsM)
        {
            ocean.models.Model m = this.createShowToolboxM(visualFlagsM);
            ocean.common.Proc proc = new FlipShowToolboxProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogShowToolbox()), m, proc);
        }
        /// <summary>
        /// Toggles the Repository flag. It follows the same chain as the visual flags, but on
        /// ToolbarFlags, stored back through setToolbarFlags.
        /// </summary>
        private void doFlipShowRepositoryTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setRepository(toolbarFlags.getRepository() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        /// <summary>
        /// Projects the Repository flag from the toolbar flags model passed in, through
        /// RepositoryTlbFilter.
        /// </summary>
        private ocean.models.Model createShowRepositoryTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new RepositoryTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Repository toolbar flag, paired with FlipShowRepositoryTlbProc.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowRepositoryTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowRepositoryTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowRepositoryTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogRepository()), m, proc);
        }
        /// <summary>
        /// Toggles the Standard toolbar flag. x ^ true inverts it, and the result passes through
        /// setToolbarFlags, setConfig and configSM.set.
        /// </summary>
        private void doFlipShowStandardTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setStandard(toolbarFlags.getStandard() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowStandardTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new StandardTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Standard toolbar flag, filtered from the given toolbar flags model.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowStandardTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowStandardTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowStandardTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogStandard()), m, proc);
        }
        /// <summary>
        /// Toggles the Format toolbar flag, reading the current value from configSM at call time.
        /// </summary>
        private void doFlipShowFormatTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setFormat(toolbarFlags.getFormat() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowFormatTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new FormatTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Format toolbar flag; its label key is getConfigDialogFormat.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowFormatTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowFormatTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowFormatTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogFormat()), m, proc);
        }
        /// <summary>
        /// Toggles the TableAndBorder toolbar flag and stores the rebuilt config.
        /// </summary>
        private void doFlipShowTableAndBorderTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setTableAndBorder(toolbarFlags.getTableAndBorder() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowTableAndBorderTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new TableAndBorderTlbFilter(this));
        }
        /// <summary>
        /// Check box for TableAndBorder; its label key is getConfigDialogTables.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowTableAndBorderTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowTableAndBorderTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowTableAndBorderTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogTables()), m, proc);
        }
        /// <summary>
        /// Toggles the Charts toolbar flag through the same read, invert and write chain.
        /// </summary>
        private void doFlipShowChartsTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setCharts(toolbarFlags.getCharts() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowChartsTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new ChartsTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Charts toolbar flag; its label key is getConfigDialogChart.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowChartsTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowChartsTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowChartsTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogChart()), m, proc);
        }
        /// <summary>
        /// Toggles the DataAdvance toolbar flag and writes the rebuilt config to configSM.
        /// </summary>
        private void doFlipShowDataAdvanceTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setDataAdvance(toolbarFlags.getDataAdvance() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowDataAdvanceTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new DataAdvanceTlbFilter(this));
        }
        /// <summary>
        /// Check box for DataAdvance, filtered through DataAdvanceTlbFilter.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowDataAdvanceTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowDataAdvanceTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowDataAdvanceTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogDataAdvance()), m, proc);
        }
        /// <summary>
        /// Toggles the Expr toolbar flag. For example, false ^ true gives true, which is stored
        /// through the setter chain.
        /// </summary>
        private void doFlipShowExprTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setExpr(toolbarFlags.getExpr() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowExprTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new ExprTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Expr toolbar flag; its label key is getConfigDialogExpression.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowExprTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowExprTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowExprTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogExpression()), m, proc);
        }
        /// <summary>
        /// Toggles the View toolbar flag, reading the current config at call time.
        /// </summary>
        private void doFlipShowViewTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setView(toolbarFlags.getView() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowViewTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new ViewTlbFilter(this));
        }
        /// <summary>
        /// Check box for the View toolbar flag, paired with FlipShowViewTlbProc.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowViewTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowViewTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowViewTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogView()), m, proc);
        }
        /// <summary>
        /// Toggles the Oddl toolbar flag and stores the new config through configSM.set.
        /// </summary>
        private void doFlipShowOddlTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setOddl(toolbarFlags.getOddl() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowOddlTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new OddlTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Oddl toolbar flag; its label key is getConfigDialogParams.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowOddlTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowOddlTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowOddlTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogParams()), m, proc);
        }
        /// <summary>
        /// Toggles the AdvancedFormat toolbar flag through the same chain as the other toolbar
        /// flags.
        /// </summary>
        private void doFlipShowAdvancedFormatTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setAdvancedFormat(toolbarFlags.getAdvancedFormat() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowAdvancedFormatTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new AdvancedFormatTlbFilter(this));
        }
        /// <summary>
        /// Check box for AdvancedFormat, filtered from the given toolbar flags model.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowAdvancedFormatTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowAdvancedFormatTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowAdvancedFormatTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogAdvancedFormat()), m, proc);
        }
        /// <summary>
        /// Toggles the Page toolbar flag. Two calls in a row restore the value it started with.
        /// </summary>
        private void doFlipShowPageTlb()
        {
            bool vtrue = true;
            genrap.config.FullConfig config = (genrap.config.FullConfig)configSM.@get();
            genrap.config.Configuration configg = config.getConfig();
            genrap.config.ToolbarFlags toolbarFlags = configg.getToolbarFlags();
            toolbarFlags = toolbarFlags.setPage(toolbarFlags.getPage() ^ vtrue);
            configg = configg.setToolbarFlags(toolbarFlags);
            config = config.setConfig(configg);
            configSM.@set(config);
        }
        private ocean.models.Model createShowPageTlbM(ocean.models.Model toolbarFlagsM)
        {
            return new ocean.models.FilterModel(toolbarFlagsM, new PageTlbFilter(this));
        }
        /// <summary>
        /// Check box for the Page toolbar flag; its label key is getConfigDialogNavigation.
        /// </summary>
        private genrap.ui.framework.CompHandle createShowPageTlbComp(ocean.models.Model toolbarFlagsM)
        {
            ocean.models.Model m = this.createShowPageTlbM(toolbarFlagsM);
            ocean.common.Proc proc = new FlipShowPageTlbProc(this);
            return this.createCheckBox(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogNavigation()), m, proc);
        }
    }
}
