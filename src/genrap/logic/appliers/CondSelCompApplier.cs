/*
 * Keeps the current conditional-selection component value and swaps in a new value on each change,
 * since every setter used here returns a replacement. Callers get a CondSelMM from getMM, whose
 * methods write straight into the owning applier's condSel; dispose hands back whatever value is
 * current. On update, the selections are read from the document logic state and the item list is
 * rebuilt only when they differ. Enabled actions are then recomputed using the fixed enabled flag.
 */
namespace genrap.logic.appliers {
    
    using genrap.logic.appliers.helpers;
    using genrap.logic.intf.appliers;
    using genrap.reportschema.document;
    using ocean.common;
    
    public class CondSelCompApplier {
        
        private CondSelComp condSel;
        
        /// <summary>
        /// Fixed at construction and passed to every recompute of enabled actions, together with
        /// the per-call selection flag.
        /// </summary>
        private readonly bool enabled;
        
        public CondSelCompApplier(CondSelComp condSel, bool enabled) {
            this.condSel = condSel;
            this.enabled = enabled;
        }
        
        public virtual CondSelCompCmd.MMIntf getMM() {
            CondSelCompApplier _this = this;
            return _this.createCondSelMM();
        }

        private CondSelCompCmd.MMIntf createCondSelMM() {
            return new CondSelMM(this);
        }
        
        private void updateActions(bool isSelection) {
            condSel = CondSelActionsFunc.updateActionsEnabled(condSel, isSelection, enabled);
        }
        
        /// <summary>
        /// No document counts as no selection, and a logic state reads the report's flag. Any other
        /// state kind throws.
        /// </summary>
        private static bool getIsSelection(DocumentLogicState dls) {
            bool result;
            if (dls.isNone()) {
                result = false;
            } else {
                if (dls.isLogic()) {
                    result = dls.asLogic().getReportLState().getIsSelection();
                } else {
                    throw Err.errM(dls);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same three-way split as getIsSelection, with EMPTY standing for no document.
        /// </summary>
        private ContentModifierDataArrays getSelections(DocumentLogicState dls) {
            ContentModifierDataArrays result;
            if (dls.isNone()) {
                result = ContentModifierDataArrays.EMPTY;
            } else {
                if (dls.isLogic()) {
                    result = dls.asLogic().getReportLState().getSelections();
                } else {
                    throw Err.errM(dls);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Stores the new selections, rebuilds the items from them and clamps the selected index so
        /// it stays inside the new item list.
        /// </summary>
        private void selectionsChanged(ContentModifierDataArrays arrays) {
            CondSelCompApplier _this = this;
            CondSelList list = condSel.getList();
            list = list.setSelections(arrays);
            CondSelItems items = _this.getCondSelItems(arrays);
            list = list.setItems(items);
            int size = list.getItems().size();
            // Example: selected 4 with 3 items becomes 2, and with 0 items it becomes -1, meaning
            // nothing selected. An index already below size, including -1, is left as is.
            if (list.getSelected() >= size) {
                if (size > 0) {
                    list = list.setSelected(size - 1);
                } else {
                    list = list.setSelected(-1);
                }
            }
            condSel = condSel.setList(list);
        }
        
        /// <summary>
        /// Flattens the groups into items tagged with their index inside the group and their group
        /// number. Within each group, entries are passed to add from the last one to the first.
        /// Example: one group of two entries yields (1,0) then (0,0).
        /// </summary>
        private CondSelItems getCondSelItems(ContentModifierDataArrays array) {
            CondSelItems items = CondSelItems.EMPTY;
            for (int i = 0; i < array.size(); i++) {
                for (int j = array.get(i).size(); j > 0; --j) {
                    ContentModifierData data = array.get(i).get(j - 1);
                    items = items.add(CondSelItem.create(j - 1, i, data.getModifier().getTitle(), data.getCondition()));
                }
            }
            return items;
        }
        
        public virtual CondSelComp dispose() {
            return condSel;
        }
        
        public class CondSelMM : CondSelCompCmd.MMIntf {
            
            private CondSelCompApplier owner;
            
            /// <summary>
            /// After moving the selection, actions are recomputed with the current add-condition
            /// flag as the selection input.
            /// </summary>
            public virtual void select(int ix) {
                CondSelList list = owner.condSel.getList();
                owner.condSel = owner.condSel.setList(list.setSelected(ix));
                owner.updateActions(owner.condSel.getActionsEnabled().getAddCondSel());
            }
            
            public virtual void showConditions(bool showCond) {
                CondSelList list = owner.condSel.getList();
                owner.condSel = owner.condSel.setList(list.setShowCondition(showCond));
            }
            
            public virtual void update(LogicDoc logic) {
                ContentModifierDataArrays newSelections = owner.getSelections(logic.getDocumentLogicState());
                // Items are rebuilt only when the selections differ, so an unchanged document
                // keeps its selected index. Actions are recomputed either way.
                if (!newSelections.eq(owner.condSel.getList().getSelections())) {
                    owner.selectionsChanged(newSelections);
                }
                owner.updateActions(getIsSelection(logic.getDocumentLogicState()));
            }
            
            /// <summary>
            /// Only the show-conditions flag is taken from the configuration.
            /// </summary>
            public virtual void updateFromConfig(genrap.config.FullConfig config) {
                genrap.config.CondSelFlags cs = config.getConfig().getCondSelFlags();
                CondSelList list = owner.condSel.getList();
                owner.condSel = owner.condSel.setList(list.setShowCondition(cs.getShowConditions()));
            }
            
            public virtual void setClipboard(genrap.reportschema.CondSelModifierInfo clipboard) {
                owner.condSel = owner.condSel.setClipboard(clipboard);
                owner.updateActions(owner.condSel.getActionsEnabled().getAddCondSel());
            }
            
            public CondSelMM(CondSelCompApplier a) {
                this.owner = a;
            }
        }
    }
}
