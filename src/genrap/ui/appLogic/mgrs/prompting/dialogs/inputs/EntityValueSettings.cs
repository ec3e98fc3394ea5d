/*
 * Builds a settings panel for an entity value prompt with two expression inputs, one for a display
 * expression and one for a filter expression. Each input gets two things. The first is a handler
 * that wraps the input's ExpressionInputCmd in a PromptSetEntityCmd of the matching kind and
 * passes it to the EntityValueHandler given to the constructor. The second is a cached filter over
 * model m that pulls the matching expression out of each PrompSetEntityUI. The constructor sets
 * the handler, builds both inputs and then lays them out once. After that, getCompHandle only
 * returns the finished panel. The inner classes keep a reference to this instance, which is how
 * the handlers reach intf.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs {
    public class EntityValueSettings {
        /// <summary>
        /// Receives every command from both inputs. It is assigned first in the constructor, before
        /// any handler exists. A null value does not fail here; it fails with a
        /// NullReferenceException only when a handler posts an edit.
        /// </summary>
        private readonly EntityValueSettings.EntityValueHandler intf;

        /// <summary>
        /// Supplies row 1 of the grid. Its edits become filter-expression commands.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput filterExprHandle;

        /// <summary>
        /// Supplies row 0 of the grid. Its edits become display-expression commands.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput displayExprHandle;

        private readonly genrap.ui.framework.CompHandle handle;

        /// <summary>
        /// The model m is used only to build the two cached filters and is not stored. The
        /// dictionary supplies the label shown for each input as well as being passed to the inputs
        /// themselves.
        /// </summary>
        public EntityValueSettings(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, EntityValueSettings.EntityValueHandler intf, ocean.models.Model m) {
            EntityValueSettings self = this;
            this.intf = intf;
            // The display input is built before the filter input because the grid layout below
            // reads both fields; both must exist before createCompHandle runs.
            displayExprHandle = new genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput(cFactory, dictionary, self.createDisplExprMM(), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new EntityValueSettings.DisplayExprFilter(this)), dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getPromptEvDisplay()));
            // Mirrors the display input, with three differences: the handler posts filter
            // commands, the filter reads getFilterExpr instead of getDisplayExpr, and the label
            // key is the filter prompt key.
            filterExprHandle = new genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput(cFactory, dictionary, self.createFilterExprMM(), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new EntityValueSettings.FilterExprFilter(this)), dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getPromptEvFilter()));
            // Built last and only once, so getCompHandle always returns the same panel holding
            // these two inputs.
            handle = self.createCompHandle();
        }
        
        private genrap.ui.framework.CompHandle createCompHandle() {
            // Two-row grid: row 0 holds the display expression, row 1 the filter expression;
            // column 0 is the label-like first handle, column 1 the editor.
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(genrap.ui.appLogic.layouts.LayoutConstsFunc.MAIN_PANEL_MARGINS, (genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.NewGridLayout());
            // The four integers pair up as spans of one cell: 0,1 and then 0,1 place this handle
            // at column 0, row 0, occupying exactly one cell. The trailing 0d, 0d give it no share
            // of extra width or height.
            panel.@add(displayExprHandle.createFirstHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0d, 0d));
            // Weight 1 horizontally makes column 1 take all extra width, so the editors stretch
            // while the first column keeps its natural size.
            panel.@add(displayExprHandle.createSecondHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1d, 0d));
            // The filter row uses zero vertical insets, while the display row above uses group
            // insets, so the two rows sit as one group.
            panel.@add(filterExprHandle.createFirstHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));
            // This overload takes no insets argument, unlike the other three cells.
            panel.@add(filterExprHandle.createSecondHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 2, 1d, 0d));
            // Only the handle leaves this method. The panel object itself is not kept in any
            // field, so later access goes through the returned handle.
            return panel.getHandle();
        }
        
        /// <summary>
        /// Edits from the filter input are wrapped as filter-expression commands; swapping this
        /// with the display handler would send edits to the wrong expression.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput.ExpressionInputHandler createFilterExprMM() {
            // Each call creates a new handler bound to this instance. The constructor calls it
            // once, so the filter input owns exactly one handler.
            return new EntityValueSettings.FilterExprHandler(this);
        }

        /// <summary>
        /// Counterpart of createFilterExprMM for the display input. Its handler tags commands with
        /// createDisplayExpr.
        /// </summary>
        private genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput.ExpressionInputHandler createDisplExprMM() {
            return new EntityValueSettings.DisplayExprHandler(this);
        }

        /// <summary>
        /// Returns the panel built in the constructor; each call yields the same handle, not a new
        /// panel.
        /// </summary>
        public virtual genrap.ui.framework.CompHandle getCompHandle() {
            // The field is readonly and assigned only in the constructor, so a fully constructed
            // instance never returns null here.
            return handle;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // This call runs before the base copy, so any exception it throws stops the clone and
            // nothing is returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
        }
        
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/models/Filter;")]
        public class DisplayExprFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private EntityValueSettings outer;
            
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.PrompSetEntityUI)(o)).getDisplayExpr();
            }

            public DisplayExprFilter(EntityValueSettings outer) {
                this.outer = outer;
                // Calling getClass on a null outer throws at once, so an inner object is never
                // left holding a null outer reference.
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(outer)));
                }
            }
        
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
        
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FilterExprFilter : ocean.models.Filter {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntityValueSettings outer;
            
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.PrompSetEntityUI)(o)).getFilterExpr();
            }
            
            public FilterExprFilter(EntityValueSettings outer) {
                this.outer = outer;
                // Same null guard as in DisplayExprFilter: construction fails instead of storing a
                // null outer.
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(outer)));
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/appLogic/mgrs/prompting/dialogs/inputs/subcomps/ExpressionInput+ExpressionInputHandler;")]
        public class FilterExprHandler : genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput.ExpressionInputHandler {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private EntityValueSettings outer;
            
            public virtual void post(genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputCmd cmd) {
                // The command is wrapped with createFilterExpr, which lets the receiver tell this
                // edit apart from one coming from the display input, since both arrive through the
                // same post method.
                outer.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetEntityCmd.createFilterExpr(cmd));
            }

            public FilterExprHandler(EntityValueSettings outer) {
                this.outer = outer;
                // Same null guard as in the filter classes. Here a null outer would otherwise
                // surface only at the first post, as a NullReferenceException on outer.intf.
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(outer)));
                }
            }
                        
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;genrap/ui/appLogic/mgrs/prompting/dialogs/inputs/subcomps/ExpressionInput+ExpressionInputHandler;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DisplayExprHandler : genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps.ExpressionInput.ExpressionInputHandler {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntityValueSettings outer;
            
            public virtual void post(genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputCmd cmd) {
                // createDisplayExpr marks the command as a display-expression change before it
                // reaches the shared handler.
                outer.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetEntityCmd.createDisplayExpr(cmd));
            }

            public DisplayExprHandler(EntityValueSettings outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(outer)));
                }
            }
                        
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
        
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface EntityValueHandler {
            void post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetEntityCmd cmd);
        }
    }
}
