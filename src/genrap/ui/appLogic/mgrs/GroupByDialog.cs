/*
 * Builds and runs an OK/Cancel dialog for editing a grouping definition, which has one iteration
 * expression text plus a list of group items, each with an expression text and a kind that is
 * either expression or link. Every edit goes through the single SimpleModel gbSM: filter models
 * derive the shown values from it, and setters build a new GroupByDialogM through its set methods
 * and store that back. Each item row is bound to a fixed list index, so adding or removing an item
 * rebuilds the whole rows panel to renumber the rows. Before closing, CloseChecker parses the
 * whole value and shows a header error when parsing fails. tryShow returns the edited value on OK
 * and null on Cancel.
 */
using java.lang;
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.mgrs
{
    public class GroupByDialog
    {
        /// <summary>
        /// Shared no-op Proc, used where a handler is required but nothing should happen, such as
        /// the display-only actions built by getSelectionAction.
        /// </summary>
        private static readonly Proc EMPTY_PROC = new GroupByDialog.EmptyProc();
        /// <summary>
        /// Height and width passed to createScrollPanel for the scroll area that holds the item
        /// rows.
        /// </summary>
        private const int SCROLL_PANEL_HEIGHT = 100;
        private const int SCROLL_PANEL_WIDTH = 350;
        private readonly CompsFactory cf;
        private readonly Dictionary dictionary;
        /// <summary>
        /// The one holder of the edited value. Every filter reads it, every setter replaces it, and
        /// tryShow returns its final content on OK.
        /// </summary>
        private readonly SimpleModel gbSM;
        private readonly ConstModel enabled;
        private readonly ParentComp pc;
        /// <summary>
        /// Fixed container wrapped by the scroll panel. Its child is an inner rows panel that
        /// refreshItemsPanel replaces whenever the item list changes length.
        /// </summary>
        private readonly Panel itemsPanel;
        private readonly Panel mainPanel;
        /// <summary>
        /// Handle returned when the current rows panel was added to itemsPanel. refreshItemsPanel
        /// disposes it before adding a replacement. It is null only until createPanel attaches the
        /// first rows panel.
        /// </summary>
        private Disposable itemsPanelDisposerOrNull = null;
        /// <summary>
        /// Environment handed to each item's expression creator, while env below is the one
        /// checkClose uses for parsing.
        /// </summary>
        private readonly ExtendedEnv itemsEnv;
        private readonly ExpressionCreatorFactory ecFactory;
        private readonly ExtendedEnv env;
        private readonly ExprTextIntf exprTextFunc;
        private readonly ERSchema erschema;
        private readonly UFNames ufn;
        private readonly Model ufsConfM;
        private readonly DialogEngine engine;
        /// <summary>
        /// Starts as a no-op. createPanel swaps in the focus transfer of the iteration expression
        /// text box.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        public GroupByDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, GroupByDialogM gb, ExtendedEnv env,
                             ExtendedEnv itemsEnv, ExpressionCreatorFactory ecFactory, ExprTextIntf exprTextFunc, ERSchema erschema, UFNames ufn,
                             Model ufsConfM)
        {
            this.cf = cf;
            this.pc = pc;
            this.dictionary = dictionary;
            this.env = env;
            this.itemsEnv = itemsEnv;
            this.ecFactory = ecFactory;
            this.ufsConfM = ufsConfM;
            this.exprTextFunc = exprTextFunc;
            this.erschema = erschema;
            this.ufn = ufn;
            // Wraps the caller's value. Later edits replace the wrapped value instead of changing
            // gb itself.
            this.gbSM = new SimpleModel((object)gb);
            this.enabled = new ConstModel(Boolean.TRUE);
            // Must exist before createPanel runs, because createPanel wraps this panel in the
            // scroll panel and attaches the first rows panel to it.
            this.itemsPanel = FrameworkCreator.createPanel(new UniLayout(1, 1, 0, 0));
            // createPanel also sets initialFocusTransfer, so it has to run before the
            // setInitialFocusTransfer call below, or the no-op would be passed on.
            this.mainPanel = this.createPanel();
            DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getGroupByDialog()), this
                .mainPanel.getHandle());
            content.setInitialFocusTransfer(this.initialFocusTransfer);
            // Built last from the finished content. checkClose and ItemSetter use it to switch the
            // header between error and normal text.
            this.engine = new DialogEngine(cf, content);
        }

        private Panel createPanel()
        {
            Panel panel;

            // The outer panel reuses the rows layout and stacks, in order: a label, the iteration
            // text box, a second label and the scroll panel.
            panel = this.createItemsPanel();
            this.addToPanel(panel, this.createLabel(this.dictionary.get(
                LabelDictLabelKeys.getGroupByDialog1())));
            CompHandle iterExprText = this.createIterExprTextBox();
            this.initialFocusTransfer = iterExprText.getFocusTransfer();
            this.addToPanel(panel, iterExprText);
            this.addToPanel(panel, this.createLabel(this.dictionary.get(
                LabelDictLabelKeys.getGroupByDialog2())));
            // Wraps the itemsPanel field, not the local variable declared below, so the scroll
            // panel survives when the rows are rebuilt.
            CompHandle scrollPanel = this.cf.createScrollPanel(this.itemsPanel.getHandle(),
                SCROLL_PANEL_WIDTH, SCROLL_PANEL_HEIGHT, false);
            this.addToPanel(panel, scrollPanel);
            // This local shadows the field. It is the first rows panel, attached with the same
            // three steps that refreshItemsPanel repeats later.
            Panel itemsPanel = this.createItemsPanel();
            this.addPanelItems(itemsPanel);
            this.itemsPanelDisposerOrNull = this.addToPanel(this.itemsPanel, itemsPanel.getHandle());
            return panel;
        }

        private void refreshItemsPanel()
        {
            // Skipped only while no rows panel has been attached yet.
            if (this.itemsPanelDisposerOrNull != null)
            {
                this.itemsPanelDisposerOrNull.dispose();
            }
            // A complete new rows panel is built, so every row's stored index again matches the
            // current list.
            Panel itemsPanel = this.createItemsPanel();
            this.addPanelItems(itemsPanel);
            this.itemsPanelDisposerOrNull = this.addToPanel(this.itemsPanel, itemsPanel.getHandle());
        }

        private Panel createItemsPanel()
        {
            return FrameworkCreator.createPanel(new UniLayout(1, 0, 10, 4));
        }

        private void addPanelItems(Panel panel)
        {
            // One row per current item. An empty list gives a rows panel with no rows.
            GroupByDialogItems items = ((GroupByDialogM)this.gbSM.get()).getItems();
            for (int i = 0; i < items.size(); i++)
                this.addToPanel(panel, this.createGroupItemPanel(i));
        }

        /// <summary>
        /// A row holds, in order, a delete button, the expression text box, the kind combo and the
        /// expression creator button. All of them are bound to index i, which is fixed when the row
        /// is built.
        /// </summary>
        private CompHandle createGroupItemPanel(int i)
        {
            // itemM is a live view of item i taken from gbSM, and itemS writes a changed item back
            // at the same index.
            Model itemM = this.getItemModel(this.gbSM.getModel(), i);
            ArgProc itemS = this.getItemSetter(this.gbSM, i);
            Panel itemPanel = FrameworkCreator.createPanel(new UniLayout(0, 1, 10, 4));
            this.addToPanel(itemPanel, this.createDelButton(i));
            // The text model and text setter work through itemM and itemS. A text edit therefore
            // replaces only the expression text of item i and keeps its kind.
            Model exprTextM = this.getItemTextModel(itemM);
            ArgProc exprTextS = this.getExprTextSetter(itemM, itemS);
            this.addToPanel(itemPanel, this.createGroupItemTextBox(exprTextM, exprTextS));
            this.addToPanel(itemPanel, this.createGroupByDialogItemKindCombo(itemM, itemS));
            // Derived from the item's kind, this tells the expression creator which return type to
            // build for this row.
            Model exprTypeM = this.getExprType(itemM);
            this.addToPanel(itemPanel, this.mkExprCreatorButton(exprTypeM, exprTextM, exprTextS));
            return itemPanel.getHandle();
        }

        private Model getExprType(Model itemM)
        {
            return new FilterModel(itemM, new GroupByDialog.ExprTypeFilter(this, itemM));
        }

        private Model getItemTextModel(Model itemM)
        {
            return new FilterModel(itemM, new GroupByDialog.ItemTextFilter(this, itemM));
        }

        private ArgProc getExprTextSetter(Model itemM, ArgProc itemS)
        {
            return new GroupByDialog.ExprTextSetter(this, itemM, itemS);
        }

        /// <summary>
        /// Creates an expression creator over a constant itemsEnv model. When it produces an
        /// expression, ExprCreatedHandler passes the text to exprSetter, which stores it as the
        /// item's expression text.
        /// </summary>
        private CompHandle mkExprCreatorButton(Model typeM, Model exprModel, ArgProc exprSetter)
        {
            ExpressionCreatorMM exprCreatorMM = new GroupByDialog.ExprCreatedHandler(this, exprSetter);
            ExpressionCreatorIntf exprCreatorIntf = this.ecFactory.create(new ConstModel(
                this.itemsEnv), this.ufsConfM);
            ExpressionCreatorMgr creatorMgr = new genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(
                exprModel, exprCreatorMM, this.pc, this.cf, CompsHelper.MODEL_TRUE, this.dictionary, exprCreatorIntf,
                typeM);
            Action action = creatorMgr.creatorAction;
            // A new Action copied field by field from creatorAction, with the same handler, image,
            // shortcut, label, enabled model and selection model.
            action = new Action(action.handler, action.image, action.shortcut, action.label, action.enabled, action
                .selectedOrNull);
            return this.cf.createToolbarButton(action, CompsHelper.EMPTY_PROC);
        }

        private CompHandle createGroupItemTextBox(Model itemTextM, ArgProc itemTextS)
        {
            CompHandle textBox;

            textBox = this.cf.createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(25), itemTextM, itemTextS,
                new ConstModel(Boolean.TRUE));
            return textBox;
        }

        private ArgProc getItemSetter(SimpleModel gbSM, int ix)
        {
            return new GroupByDialog.ItemSetter(this, gbSM, ix);
        }

        private Model getItemModel(Model model, int ix)
        {
            // ItemFilter picks element ix out of each GroupByDialogM that the model yields.
            Filter filter = new GroupByDialog.ItemFilter(this, ix);
            return new FilterModel(model, filter);
        }

        private void addGroupItem()
        {
            GroupByDialogM gb = (GroupByDialogM)this.gbSM.get();
            // Appends an empty expression-kind item. For example, with two items the new row gets
            // index 2 once the rows are rebuilt below.
            gb = gb.setItems(gb.getItems().add(GroupByDialogItem.create("", GroupItemKind.createExpr())));
            this.gbSM.set(gb);
            // The rows must be rebuilt, because the existing rows panel has no row for the new
            // index.
            this.refreshItemsPanel();
        }

        private void removeGroupItem(int ix)
        {
            GroupByDialogM gb = (GroupByDialogM)this.gbSM.get();
            // Keeps at least one item and ignores indexes past the end. With one item nothing is
            // removed. With three items, ix 3 is ignored, and ix 1 removes the second item, so the
            // former index 2 is rebuilt as index 1.
            if (gb.getItems().size() <= 1 || ix >= gb.getItems().size())
            {
                // nothing to remove
            }
            else
            {
                gb = gb.setItems(gb.getItems().remove(ix));
                this.gbSM.set(gb);
                this.refreshItemsPanel();
            }
        }

        private CompHandle createGroupByDialogItemKindCombo(Model itemM, ArgProc itemS)
        {
            // Kind model and kind setter for one row, both working through that row's itemM and
            // itemS.
            Model itemKindM = new FilterModel(itemM, new GroupByDialog.ItemKindFilter(this, itemM));
            ArgProc itemKindS = new GroupByDialog.ItemKindSetter(this, itemM, itemS);
            return this.createGroupItemKindCombo(itemKindM, itemKindS);
        }

        private CompHandle createGroupItemKindCombo(Model itemKindM, ArgProc itemKindS)
        {
            // Maps the current kind to a labelled, iconed Action that the combo shows as its
            // label.
            Model labelM = new FilterModel(itemKindM, new GroupByDialog.KindSelectionFilter(this));
            ArgProc action = new GroupByDialog.KindComboAction(this);
            Menu menu = this.createGroupItemKindMenu(itemKindS);
            return this.cf.createToolbarCombo(labelM, action, menu, EMPTY_PROC, false);
        }

        /// <summary>
        /// Builds a two-entry menu for expression and link. Each entry passes a freshly created
        /// kind to the row's kind setter.
        /// </summary>
        private Menu createGroupItemKindMenu(ArgProc itemKindS)
        {
            Menu.ItemArray items = Menu.ItemArray.ZERO;
            Action exprAction = new Action(new GroupByDialog.SelectExprKindProc(this, itemKindS), this.dictionary.get(ContextmenuDictLabelKeys.getGroupItemKindExpr()), ImageHelper.getImage(IconsFunc.FUNCTION));
            items = items.add(new Menu.Item(exprAction));
            Action linkAction = new Action(new GroupByDialog.SelectLinkKindProc(this, itemKindS), this.dictionary.get(ContextmenuDictLabelKeys.getGroupItemKindLink()), ImageHelper.getImage(IconsFunc.ADDED_RELATED_GRID));
            items = items.add(new Menu.Item(linkAction));
            return new Menu(items);
        }

        /// <summary>
        /// Used only to display the current kind, so the handler is a no-op. A kind that is neither
        /// expression nor link throws.
        /// </summary>
        private Action getSelectionAction(GroupItemKind kind)
        {
            Action rval;
            if (kind.isExpr())
            {
                rval = new Action(EMPTY_PROC, this.dictionary.get(OtherlabelDictLabelKeys.getGroupItemKindExpr()), ImageHelper.getImage(IconsFunc.FUNCTION));
            }
            else if (kind.isLink())
            {
                rval = new Action(EMPTY_PROC, this.dictionary.get(OtherlabelDictLabelKeys.getGroupItemKindLink()), ImageHelper.getImage(IconsFunc.ADDED_RELATED_GRID));
            }
            else
            {
                throw Err.errM(kind);
            }
            return rval;
        }

        /// <summary>
        /// The delete action captures ix when the row is built. removeGroupItem then decides
        /// whether the removal happens.
        /// </summary>
        private CompHandle createDelButton(int ix)
        {
            ImageOption img = ImageHelper.getImage(IconsFunc.DELETE);
            Action action = new Action(new GroupByDialog.DeleteItemProc(this, ix), this.dictionary.get(ButtonDictLabelKeys.getDel()), img);
            return this.cf.createToolbarButton(action, EMPTY_PROC);
        }

        /// <summary>
        /// Bound straight to the iteration expression text of gbSM, and always enabled.
        /// </summary>
        private CompHandle createIterExprTextBox()
        {
            Filter textF = new GroupByDialog.IterExprTextFilter(this);
            Model textM = new FilterModel(this.gbSM.getModel(), textF);
            ArgProc textS = new GroupByDialog.IterExprTextSetter(this);
            CompHandle textBox = this.cf.createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(40), textM, textS,
                this.enabled);
            return textBox;
        }

        private CompHandle createLabel(Model labelM)
        {
            return this.cf.createTextLabel(labelM);
        }

        /// <summary>
        /// The returned Disposable is kept only when the rows panel is attached to itemsPanel.
        /// Other callers ignore it.
        /// </summary>
        private Disposable addToPanel(Panel panel, CompHandle handle)
        {
            return panel.add(handle, ImmOption.createNone());
        }

        /// <summary>
        /// Static entry point. It builds a dialog instance and returns its result: the edited value
        /// on OK, or null on Cancel.
        /// </summary>
        public static GroupByDialogM tryShow(ParentComp pc, CompsFactory cf, Dictionary dictionary, GroupByDialogM gb,
                                             ExtendedEnv env, ExtendedEnv itemsEnv, ExpressionCreatorFactory ecFactory, ExprTextIntf exprTextFunc,
                                             ERSchema erschema, UFNames ufn, Model ufsConfM)
        {
            GroupByDialog dialog = new GroupByDialog(pc, cf, dictionary, gb, env, itemsEnv, ecFactory,
                exprTextFunc, erschema, ufn, ufsConfM);
            return dialog.tryShow(pc);
        }

        private GroupByDialogM tryShow(ParentComp pc)
        {
            DialogLeftButtons dlb = new DialogLeftButtons(this.cf);
            CloseHandler checker = new GroupByDialog.CloseChecker(this);
            // The extra left-side button appends a new empty item through AddItemProc.
            dlb.addButton(new Action(new GroupByDialog.AddItemProc(this), this.dictionary.get(ButtonDictLabelKeys.getGroupByDialogAdd()), ImageOption.createNone()));

            DialogResult result = OkCancelDialog.showWithLeftButtons(pc, this.cf, this.dictionary.get(
                TitleDictLabelKeys.getGroupByDialog()), this.engine, this.dictionary, checker, dlb
                .getHandle());
            // Read after the show call returns, so it holds every edit made while the dialog was
            // open.
            GroupByDialogM gb = (GroupByDialogM)this.gbSM.get();

            GroupByDialogM rval;
            // OK gives back the edited value, Cancel gives null, and any other result throws.
            if (result.isOK())
            {
                rval = gb;
            }
            else if (result.isCANCEL())
            {
                rval = null;
            }
            else
            {
                throw Err.errM(result);
            }
            return rval;
        }

        /// <summary>
        /// Parses the whole value with exprTextFunc, env, ufn and erschema. Success returns true.
        /// Failure sets a header error that matches the reason and returns false. Any other parse
        /// result throws.
        /// </summary>
        private bool checkClose(DialogEngine engine)
        {
            GroupByDialogM gb = (GroupByDialogM)this.gbSM.get();
            GroupByParseRes gbParse = GroupByDialogTextUtils.parseGroupByDialogResult(gb, this.exprTextFunc, this.env,
                this.ufn, this.erschema);

            bool result;
            if (gbParse.isOk())
            {
                result = true;
            }
            else if (gbParse.isFail())
            {
                GroupByFailReason failReason = gbParse.asFail();
                // A failure in the iteration expression gets its own message.
                if (failReason.isForexpr())
                {
                    engine.setHeaderError((string)this.dictionary.get(ErrorDictLabelKeys.getGroupByDialogForexpr()).get());
                }
                else if (failReason.isItem())
                {
                    int ix = failReason.asItem();
                    // Item index 0 selects the no-items message. Any other index is shown in the
                    // item message.
                    if (ix == 0)
                    {
                        engine.setHeaderError((string)this.dictionary.get(ErrorDictLabelKeys.getGroupByDialogNoItems()).get());
                    }
                    else
                    {
                        // The index is turned into decimal text and passed as a message parameter,
                        // so ix 3 becomes "3".
                        engine.setHeaderError((string)this.dictionary.get(ErrorDictLabelKeys.getGroupByDialogItem(),
                            new ConstModel(new StringBuffer().append("").append(ix).ToString())).get());
                    }
                }
                else
                {
                    throw Err.errM(failReason);
                }
                result = false;
            }
            else
            {
                throw Err.errM(gbParse);
            }
            return result;
        }

        /// <summary>
        /// No-op Proc behind EMPTY_PROC.
        /// </summary>
        public class EmptyProc : Proc
        {
            public virtual void run()
            {
            }

            public EmptyProc()
            {
            }
        }

        /// <summary>
        /// Ignores its input and reads itemM on each call. Expression items map to a value return
        /// type and link items to an entity return type. Any other kind throws.
        /// </summary>
        public class ExprTypeFilter : Filter
        {
            private GroupByDialog outer;
            public readonly Model itemM;

            public virtual object filter(object o)
            {
                GroupItemKind kind = ((GroupByDialogItem)this.itemM.get()).getKind();

                object rval;
                if (kind.isExpr())
                {
                    rval = ExpressionCreatorReturnType.createValue();
                }
                else if (kind.isLink())
                {
                    rval = ExpressionCreatorReturnType.createEntity();
                }
                else
                {
                    throw Err.errM(kind);
                }
                return rval;
            }

            public ExprTypeFilter(GroupByDialog outer, Model itemM)
            {
                this.outer = outer;
                this.itemM = itemM;
            }
        }

        /// <summary>
        /// Returns the current item's expression text and ignores the filter input.
        /// </summary>
        public class ItemTextFilter : Filter
        {
            private GroupByDialog outer;
            public readonly Model itemM;

            public virtual object filter(object o)
            {
                GroupByDialogItem item = (GroupByDialogItem)this.itemM.get();
                return item.getExprText();
            }

            public ItemTextFilter(GroupByDialog outer, Model itemM)
            {
                this.outer = outer;
                this.itemM = itemM;
            }
        }

        /// <summary>
        /// Replaces only the expression text of the current item, leaving its kind unchanged, and
        /// stores the result through the row's item setter.
        /// </summary>
        public class ExprTextSetter : ArgProc
        {
            private GroupByDialog outer;
            public readonly Model itemM;
            public readonly ArgProc itemS;

            public virtual void run(object param)
            {
                string exprText = (string)param;
                GroupByDialogItem item = (GroupByDialogItem)this.itemM.get();
                this.itemS.run(item.setExprText(exprText));
            }

            public ExprTextSetter(GroupByDialog outer, Model itemM, ArgProc itemS)
            {
                this.outer = outer;
                this.itemM = itemM;
                this.itemS = itemS;
            }
        }

        /// <summary>
        /// Forwards expressions built by the expression creator to the row's text setter, so they
        /// land in the same place as typed text.
        /// </summary>
        public class ExprCreatedHandler : ExpressionCreatorMM
        {
            private GroupByDialog outer;
            public readonly ArgProc exprSetter;

            public virtual void created(string expression)
            {
                this.exprSetter.run(expression);
            }

            public ExprCreatedHandler(GroupByDialog outer, ArgProc exprSetter)
            {
                this.outer = outer;
                this.exprSetter = exprSetter;
            }
        }

        /// <summary>
        /// Writes one item back at a fixed index. Its index was fixed when the row was built, and
        /// the size check makes it write nothing once that index no longer exists.
        /// </summary>
        public class ItemSetter : ArgProc
        {
            private GroupByDialog outer;
            public readonly SimpleModel gbSM;
            public readonly int ix;

            public virtual void run(object param)
            {
                GroupByDialogItem item = (GroupByDialogItem)param;
                GroupByDialogM gb = (GroupByDialogM)this.gbSM.get();
                if (this.ix >= gb.getItems().size())
                {
                    return;
                }
                gb = gb.setItems(gb.getItems().put(this.ix, item));
                this.gbSM.set(gb);
                // After every item change, the header is set back to the normal dialog title. This
                // replaces any error that checkClose set earlier.
                this.outer.engine.setHeaderNormal((string)this.outer.dictionary.get(HeaderDictLabelKeys
                    .getGroupByDialog()).get());
            }

            public ItemSetter(GroupByDialog outer, SimpleModel gbSM, int ix)
            {
                this.outer = outer;
                this.gbSM = gbSM;
                this.ix = ix;
            }
        }

        /// <summary>
        /// Reads item ix from the GroupByDialogM it is given.
        /// </summary>
        public class ItemFilter : Filter
        {
            private GroupByDialog outer;
            public readonly int ix;

            public virtual object filter(object o)
            {
                GroupByDialogM gb = (GroupByDialogM)o;

                object rval;
                // An index past the end yields a fresh empty expression item instead of throwing.
                // Reads from a row whose index no longer exists therefore show blank values.
                if (this.ix >= gb.getItems().size())
                {
                    rval = GroupByDialogItem.create("", GroupItemKind.createExpr());
                }
                else
                {
                    rval = gb.getItems().get(this.ix);
                }
                return rval;
            }

            public ItemFilter(GroupByDialog outer, int ix)
            {
                this.outer = outer;
                this.ix = ix;
            }
        }

        /// <summary>
        /// Returns the current item's kind and ignores the filter input.
        /// </summary>
        public class ItemKindFilter : Filter
        {
            private GroupByDialog outer;
            public readonly Model itemM;

            public virtual object filter(object o)
            {
                GroupByDialogItem item = (GroupByDialogItem)this.itemM.get();
                return item.getKind();
            }

            public ItemKindFilter(GroupByDialog outer, Model itemM)
            {
                this.outer = outer;
                this.itemM = itemM;
            }
        }

        /// <summary>
        /// Replaces only the kind of the current item, keeping its expression text, and stores the
        /// result through the row's item setter.
        /// </summary>
        public class ItemKindSetter : ArgProc
        {
            private GroupByDialog outer;
            public readonly Model itemM;
            public readonly ArgProc itemS;

            public virtual void run(object param)
            {
                GroupItemKind kind = (GroupItemKind)param;
                GroupByDialogItem item = (GroupByDialogItem)this.itemM.get();
                this.itemS.run(item.setKind(kind));
            }

            public ItemKindSetter(GroupByDialog outer, Model itemM, ArgProc itemS)
            {
                this.outer = outer;
                this.itemM = itemM;
                this.itemS = itemS;
            }
        }

        /// <summary>
        /// Its input is the kind produced by the row's kind model. It is mapped to the display
        /// Action through getSelectionAction.
        /// </summary>
        public class KindSelectionFilter : Filter
        {
            private GroupByDialog outer;

            public virtual object filter(object o)
            {
                GroupItemKind kind = (GroupItemKind)o;
                return this.outer.getSelectionAction(kind);
            }

            public KindSelectionFilter(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Combo action that ignores its argument. Kind changes go only through the menu entries.
        /// </summary>
        public class KindComboAction : ArgProc
        {
            private GroupByDialog outer;

            public virtual void run(object param)
            {
            }

            public KindComboAction(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Menu handler that sets the row's kind to expression.
        /// </summary>
        public class SelectExprKindProc : Proc
        {
            private GroupByDialog outer;
            public readonly ArgProc itemKindS;

            public virtual void run()
            {
                this.itemKindS.run(GroupItemKind.createExpr());
            }

            public SelectExprKindProc(GroupByDialog outer, ArgProc itemKindS)
            {
                this.outer = outer;
                this.itemKindS = itemKindS;
            }
        }

        /// <summary>
        /// Menu handler that sets the row's kind to link.
        /// </summary>
        public class SelectLinkKindProc : Proc
        {
            private GroupByDialog outer;
            public readonly ArgProc itemKindS;

            public virtual void run()
            {
                this.itemKindS.run(GroupItemKind.createLink());
            }

            public SelectLinkKindProc(GroupByDialog outer, ArgProc itemKindS)
            {
                this.outer = outer;
                this.itemKindS = itemKindS;
            }
        }

        /// <summary>
        /// Delete handler for one row. Its index was fixed when the row was built and is
        /// bounds-checked by removeGroupItem.
        /// </summary>
        public class DeleteItemProc : Proc
        {
            private GroupByDialog outer;
            public readonly int ix;

            public virtual void run()
            {
                this.outer.removeGroupItem(this.ix);
            }

            public DeleteItemProc(GroupByDialog outer, int ix)
            {
                this.outer = outer;
                this.ix = ix;
            }
        }

        /// <summary>
        /// Returns the iteration expression text of the GroupByDialogM it is given.
        /// </summary>
        public class IterExprTextFilter : Filter
        {
            private GroupByDialog outer;

            public virtual object filter(object o)
            {
                GroupByDialogM gb = (GroupByDialogM)o;
                return gb.getIterExprText();
            }

            public IterExprTextFilter(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Replaces the iteration expression text in gbSM with the typed text.
        /// </summary>
        public class IterExprTextSetter : ArgProc
        {
            private GroupByDialog outer;

            public virtual void run(object param)
            {
                string text = (string)param;
                GroupByDialogM gb = (GroupByDialogM)this.outer.gbSM.get();
                gb = gb.setIterExprText(text);
                this.outer.gbSM.set(gb);
            }

            public IterExprTextSetter(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Close check handed to OkCancelDialog. It returns whatever checkClose decides for the
        /// dialog's engine.
        /// </summary>
        public class CloseChecker : CloseHandler
        {
            private GroupByDialog outer;

            public virtual bool close()
            {
                return this.outer.checkClose(this.outer.engine);
            }

            public CloseChecker(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Handler behind the left-side add button. It appends an empty item and rebuilds the rows.
        /// </summary>
        public class AddItemProc : Proc
        {
            private GroupByDialog outer;

            public virtual void run()
            {
                this.outer.addGroupItem();
            }

            public AddItemProc(GroupByDialog outer)
            {
                this.outer = outer;
            }
        }
    }
}
