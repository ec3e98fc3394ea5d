/*
 * Runs a modal dialog in which the user builds an ordered list of sort expressions, each with a
 * text and an ascending flag, and returns the changed list or null. All dialog state lives in one
 * SimpleModel holding a SortOrderDialogState, which is the sort order plus the selected SortItem.
 * The list, the button enable flags and the list selection are FilterModel views over that model,
 * so every setState call refreshes them together. The Up, Add, Edit, Delete and Down procs read
 * the current state, build a new SortOrderText and selection, and write both back. Add and Edit go
 * through tryEditExpr, a nested modal that repeats until the expression passes the syntax check or
 * is cancelled.
 */
namespace genrap.ui.appLogic.mgrs
{
    using genrap.lang.helpers;
    using genrap.odl.intf.types.query;
    using genrap.ui.appLogic.ctrls.exprcreator;
    using genrap.ui.appLogic.ctrls.exprcreator.types;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;
    using ListItem = genrap.ui.compLib.types.ListItem;
    using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

    public class SortOrderDialog
    {
        private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
        /// <summary>
        /// Single source of truth for the dialog: holds a SortOrderDialogState, replaced as a whole
        /// on every change rather than mutated.
        /// </summary>
        private readonly SimpleModel stateSM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Panel mainPanel;
        private readonly ErrorDialog dialog;
        private readonly Dictionary dictionary;
        private readonly ExpressionCreatorIntf ecIntf;
        /// <summary>
        /// Focus target handed to the next modal shown; starts as the sort list and is overwritten
        /// by createEditPanel with the direction combo box.
        /// </summary>
        private Proc initialFocusTransfer;

        private SortOrderDialog(ParentComp pc, CompsFactory cFactory, ErrorDialog dialog, 
            SortAvailableFields availFields, SortOrderText sort, Dictionary dictionary,
            ExpressionCreatorIntf ecIntf)
        {   
            SortOrderDialog thisExpr = this;

            // createState only reads its argument, so it can run before the other fields are
            // assigned.
            this.stateSM = new SimpleModel(thisExpr.createState(sort));
            this.parentComp = pc;
            this.cFactory = cFactory;
            this.dialog = dialog;
            this.dictionary = dictionary;
            this.ecIntf = ecIntf;
            Insets miscPanelInsets = Insets.create(0, 2, 4, 8);

            // Built first because its focus transfer is stored as initialFocusTransfer at the end
            // of the constructor.
            CompHandle sortList = thisExpr.createSortList();

            // Button column: the constraints stack Up, Add, Edit, Delete and Down in that order,
            // with only the last one using the default insets.
            Panel panel1 = FrameworkCreator.createPanelWithInsets(miscPanelInsets, new NewGridLayout());

            panel1.add(thisExpr.createUpButton(), NewGridLayout.createConstrain(0, 1, 0, 1, 
                LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel1.add(thisExpr.createAddButton(), NewGridLayout.createConstrain(0, 1, 1, 2,
                LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel1.add(thisExpr.createEditButton(), NewGridLayout.createConstrain(0, 1, 2, 3,
                LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel1.add(thisExpr.createDelButton(), NewGridLayout.createConstrain(0, 1, 3, 4,
                LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel1.add(thisExpr.createDownButton(), NewGridLayout.createConstrain(0, 1, 4, 5));

            // Header row holding the two column captions shown above the list, "sort order" and
            // "expression".
            Panel panel2 = FrameworkCreator.createPanelWithInsets(miscPanelInsets, new UniLayout(2, 0, 
                30, 0));

            SortOrderDialog.addToPanel(panel2, thisExpr.createLabel(dictionary.get(LabelDictLabelKeys
                .getSortOrder())));
            SortOrderDialog.addToPanel(panel2, thisExpr.createLabel(dictionary.get(
                OtherlabelDictLabelKeys.getExpr())));

            // Assembles the header, the list and the button column into the panel that tryShow
            // places in the modal.
            this.mainPanel = FrameworkCreator.createPanel(new NewGridLayout());
            this.mainPanel.add(sortList, NewGridLayout.createConstrain(0, 1, 1, 2,
                LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
            this.mainPanel.add(panel2.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 1,
                LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS));
            this.mainPanel.add(panel1.getHandle(), NewGridLayout.createConstrain(1, 2, 1, 2,
                NewGridLayout.STRETCH, NewGridLayout.BEGIN));

            this.initialFocusTransfer = sortList.getFocusTransfer();
        }

        private SortOrderDialogState createState(SortOrderText sort)
        {
            // Index -1 with a null expression is the "nothing selected" marker; the enable filters
            // and procs test getIx() < 0 for it.
            SortOrderDialogState stateV = SortOrderDialogState.create(sort, SortItem.create(-1, 
                (OrderText) null));

            return stateV;
        }

        /// <summary>
        /// Returns a fresh read-only view of just the SortOrderText part of the state; callers may
        /// call it repeatedly since all views share stateSM.
        /// </summary>
        private Model getSortOrderM()
        {
            return new FilterModel(this.stateSM.getModel(), new SortOrderFilter(this));
        }

        /// <summary>
        /// View of the selected SortItem; the Up, Edit and Delete enable filters and every proc
        /// read the selection through it.
        /// </summary>
        private Model getSelectedM()
        {
            return new FilterModel(this.stateSM.getModel(), new SelectedFilter(this));
        }

        private ArgProc getSelectedSetter()
        {
            return new SelectedSetterProc(this);
        }

        /// <summary>
        /// Replaces both parts of the state at once, so the list contents and the selection index
        /// never disagree between updates.
        /// </summary>
        private void setState(SortOrderText sort, SortItem selected)
        {
            this.stateSM.set(SortOrderDialogState.create(sort, selected));
        }

        private static void addToPanel(Panel panel, CompHandle handle)
        {
            panel.add(handle, ImmOption.createNone());
        }

        private static void addToGridPanel(Panel panel, CompHandle hndl, GridLocation location)
        {
            ImmOption gridConstr = GridLayout.createLocation(location);
            panel.add(hndl, gridConstr);
        }

        private CompHandle createLabel(Model labelM)
        {
            return this.cFactory.createTextLabel(labelM);
        }

        private CompHandle createUpButton()
        {
            SortOrderDialog thisExpr = this;

            // Up is enabled only for an index of 1 or more, because the first row has nowhere to
            // move.
            Filter filter = new UpEnabledFilter(this);
            Model enabledM = new FilterModel(thisExpr.getSelectedM(), filter);
            CompHandle compHndl = thisExpr.createButton(thisExpr.dictionary.get(
                ButtonDictLabelKeys.getUp()), thisExpr.doUpProc(), enabledM);

            return compHndl;
        }

        private CompHandle createAddButton()
        {
            SortOrderDialog thisExpr = this;

            // Add is always enabled; with no selection AddProc appends at the end.
            CompHandle compHndl = thisExpr.createButton(thisExpr.dictionary.get(
                ButtonDictLabelKeys.getAdd()), thisExpr.doAddProc(), new ConstModel(java.lang.Boolean.TRUE));

            return compHndl;
        }

        private CompHandle createEditButton()
        {
            SortOrderDialog thisExpr = this;

            Filter filter = new EditEnabledFilter(this);
            Model enabledM = new FilterModel(thisExpr.getSelectedM(), filter);
            CompHandle compHndl = thisExpr.createButton(thisExpr.dictionary.get(
                ButtonDictLabelKeys.getEdit()), thisExpr.doEditProc(), enabledM);

            return compHndl;
        }

        private CompHandle createDelButton()
        {
            SortOrderDialog thisExpr = this;

            Filter filter = new DelEnabledFilter(this);
            Model enabledM = new FilterModel(thisExpr.getSelectedM(), filter);
            CompHandle compHndl = thisExpr.createButton(thisExpr.dictionary.get(
                ButtonDictLabelKeys.getDel()), thisExpr.doDelProc(), enabledM);

            return compHndl;
        }

        private CompHandle createDownButton()
        {
            SortOrderDialog thisExpr = this;

            Filter filter = new DownEnabledFilter(this);
            // Unlike the other buttons this filters the whole state, because the enable test also
            // needs the list size.
            Model enabledM = new FilterModel(thisExpr.stateSM.getModel(), filter);
            CompHandle compHndl = thisExpr.createButton(thisExpr.dictionary.get(
                ButtonDictLabelKeys.getDown()), thisExpr.doDownProc(), enabledM);

            return compHndl;
        }

        private CompHandle createButton(Model labelM, Proc proc, Model enabledM)
        {
            ImageOption image = ImageHelper.EMPTY;
            // Buttons get no image and no shortcut; the label and enabled flag stay live models,
            // so they update when stateSM changes.
            Action action = new Action(proc, image, Shortcut.createNone(), labelM, enabledM,
                (Model) null);
            CompHandle compHndl = this.cFactory.createButton(action, EMPTY_PROC);

            return compHndl;
        }

        private CompHandle createSortList()
        {
            SortOrderDialog thisExpr = this;

            Filter filter = new SortItemsFilter(this);
            ListFilter listFilter = new SortItemListFilter(this);
            Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
            // Items are SortItem values carrying their own index, which the selection setter and
            // the procs later use to address the SortOrderText.
            Model itemsM = new FilterModel(thisExpr.getSortOrderM(), filter);
            // Wraps the current selection in an ObjectOption value for the list, even when it is
            // the index -1 marker.
            Model selectedM = new FilterModel(thisExpr.stateSM.getModel(), new SelectedOptionFilter(this));
            // Selection changes from the list flow back through SelectedSetterProc into stateSM;
            // the displayed text comes from SortItemListFilter.
            ListAction listAction = new ListAction(thisExpr.getSelectedSetter(), enabledM, selectedM,
                itemsM, listFilter);
            CompHandle compHndl = thisExpr.cFactory.createList(UnitConfigHelper.LIST_FIELD_VISIBLE_ROWS,
                UnitConfigHelper.WIDE_LIST_WIDTH, listAction, (Menu) null);

            return compHndl;
        }

        private string getAscentMsg()
        {
            return (string) this.dictionary.get(OtherlabelDictLabelKeys.getSortDialogAscending()).get();
        }

        private string getDescentMsg()
        {
            string msg = (string) this.dictionary.get(OtherlabelDictLabelKeys.getSortDialogDescending())
                .get();

            return msg;
        }

        private Proc doDelProc()
        {
            return new DelProc(this);
        }

        private Proc doUpProc()
        {
            return new UpProc(this);
        }

        private Proc doDownProc()
        {
            return new DownProc(this);
        }

        private Proc doEditProc()
        {
            return new EditProc(this);
        }

        private Proc doAddProc()
        {
            return new AddProc(this);
        }

        /// <summary>
        /// Shows the nested edit modal for one expression and returns the edited OrderText, or null
        /// if the user cancels.
        /// </summary>
        private OrderText tryEditExpr(OrderText orderExpr)
        {
            SortOrderDialog thisExpr = this;

            // The direction combo lists TRUE and FALSE; DirectionListFilter shows TRUE with the
            // ascending label and FALSE with the descending label.
            ListFilter listFilter = new DirectionListFilter(this);
            Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
            object[] arrV = new object[] {
                java.lang.Boolean.TRUE, 
                java.lang.Boolean.FALSE};

            Model itemsM = new ConstModel(arrV);
            // Seeded with getAscending(), so despite its name this model holds the ascending flag,
            // and it is written back with setAscending.
            SimpleModel descendantSM = new SimpleModel(new java.lang.Boolean(orderExpr.getAscending()));
            ListAction descendantLA = new ListAction(descendantSM.getSetter(), enabledM, descendantSM
                .getModel(), itemsM, listFilter);
            SimpleModel textSM = new SimpleModel(orderExpr.getText());

            bool isComplete = false;

            // Loop runs again only after a failed syntax check; textSM and descendantSM outlive
            // each pass, so a rebuilt panel keeps what the user typed and chose.
            while (!isComplete)
            {
                // The panel is rebuilt on each pass; createEditPanel also points
                // initialFocusTransfer at the combo box before the modal is shown.
                Panel panel = thisExpr.createEditPanel(descendantLA, textSM);
                MsgBoxResult result = CustomMsgBox.showAlignedButtons(thisExpr.parentComp,
                    thisExpr.cFactory, thisExpr.dictionary.get(TitleDictLabelKeys.getOrderExprDialog()),
                    panel.getHandle(), thisExpr.initialFocusTransfer, ButtonsConsts.OK_CANCEL,
                    thisExpr.dictionary);

                if (result.isCANCEL() || result.isDialogCancel())
                {
                    return null;
                }
                else if (result.isOK())
                {
                    string exprV = (string) textSM.get();
                    // A non-null description means the syntax check failed; null means the text is
                    // accepted.
                    string error = ExprErrorHelper.tryGetErrorDescr(thisExpr.ecIntf.checkSyntaxExprCorrect
                        (exprV), thisExpr.dictionary);

                    if (error != null)
                    {
                        // After the error box is closed the loop shows the edit modal again with
                        // the same text.
                        MsgBox.show(thisExpr.parentComp, thisExpr.cFactory, MsgBoxIcon.createERROR(), 
                            thisExpr.dictionary.get(OtherlabelDictLabelKeys.getExpr()), new ConstModel(error), 
                            ButtonsConsts.OK, MsgBoxButton.createOK(), thisExpr.dictionary);
                    }
                    else
                    {
                        // Ends the loop; the direction and text are copied into the returned
                        // OrderText only here, so a cancel leaves the caller's value untouched.
                        isComplete = true;

                        java.lang.Boolean descindant = (java.lang.Boolean) descendantSM.get();
                        orderExpr = orderExpr.setAscending(descindant.booleanValue());
                        orderExpr = orderExpr.setText(exprV);
                    }
                }
                else if (result.isYES() || result.isNO() || result.isAPPLY())
                {
                    Err.err();
                }
                else
                {
                    // Any result not handled above is treated as unexpected and raised.
                    throw Err.errM(result);
                }
            }

            return orderExpr;
        }

        private Panel createEditPanel(ListAction listAction, SimpleModel textSM)
        {
            SortOrderDialog thisExpr = this;

            // Rich text box bound both ways to textSM, so typed text and text set by the
            // expression creator share one model.
            TextBoxHandle exprBox = thisExpr.cFactory.createRichTextBox(UnitHelper.ROW_1,
                UnitConfigHelper.TEXT_BOX_COLUMNS, textSM.getModel(), textSM.getSetter(),
                new ConstModel(java.lang.Boolean.TRUE), (Proc) null, false);

            // The combo box gets the text box's focus transfer, so focus can pass from the
            // direction choice to the expression.
            CompHandle comboBox = thisExpr.cFactory.createComboBox(listAction, exprBox.getFocusTransfer());

            thisExpr.initialFocusTransfer = comboBox.getFocusTransfer();

            // Two-column grid of caption and editor: the direction row first, then the expression
            // row.
            Panel parametersPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 5));

            SortOrderDialog.addToPanel(parametersPanel, thisExpr.createLabel(thisExpr.dictionary.get(
                LabelDictLabelKeys.getSortOrder())));
            parametersPanel.add(comboBox, UniLayout.createAlign(0.0, 0.0));
            SortOrderDialog.addToPanel(parametersPanel, thisExpr.createLabel(thisExpr.dictionary.get(
                LabelDictLabelKeys.getExpr())));
            SortOrderDialog.addToPanel(parametersPanel, thisExpr.createExprEdit(textSM, exprBox));

            Panel panel = parametersPanel;

            return panel;
        }

        private CompHandle createExprEdit(SimpleModel textSM, TextBoxHandle exprBox)
        {
            Model enabled = new ConstModel(java.lang.Boolean.TRUE);
            // When the expression creator finishes, ExprCreatedMM writes its result into textSM,
            // replacing what the box shows.
            ExpressionCreatorMM mm = new ExprCreatedMM(this, textSM);
            ExpressionCreatorMgr creatorMgr = new ExpressionCreatorMgr(textSM.getModel(), mm, this
                .parentComp, this.cFactory, enabled, this.dictionary, this.ecIntf, ExpressionCreatorReturnType
                .createValue());

            Panel exprEditPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 0));

            SortOrderDialog.addToPanel(exprEditPanel, exprBox.getHandle());
            // Toolbar button that opens the expression creator beside the text box.
            SortOrderDialog.addToPanel(exprEditPanel, this.cFactory.createToolbarButton(creatorMgr
                .creatorAction, EMPTY_PROC));

            CompHandle comp = exprEditPanel.getHandle();

            return comp;
        }

        /// <summary>
        /// Entry point: builds a dialog around the given sort order and shows it modally. Returns
        /// the new order when the user confirms a change, otherwise null.
        /// </summary>
        public static SortOrderText tryShow(ParentComp pc, CompsFactory cFactory, ErrorDialog
            errDialog, SortAvailableFields availFields, SortOrderText sort, Dictionary dictionary,
            ExpressionCreatorIntf ecIntf)
        {
            SortOrderDialog dialog = new SortOrderDialog(pc, cFactory, errDialog, availFields, sort,
                dictionary, ecIntf);

            SortOrderText result = dialog.tryShow(pc, sort);

            return result;
        }

        /// <summary>
        /// Shows the main modal and turns its result into the returned order; the state is read
        /// after the modal returns, so it reflects every edit made inside it.
        /// </summary>
        private SortOrderText tryShow(ParentComp pc, SortOrderText init)
        {
            SortOrderDialog thisExpr = this;

            MsgBoxResult result = CustomMsgBox.showAlignedButtons(pc, thisExpr.cFactory,
                thisExpr.dictionary.get(TitleDictLabelKeys.getSortOrderDialog()), thisExpr.mainPanel
                .getHandle(), thisExpr.initialFocusTransfer, ButtonsConsts.OK_CANCEL, thisExpr.dictionary);
            SortOrderText newOrder = (SortOrderText) thisExpr.getSortOrderM().get();

            SortOrderText r;

            if (result.isOK())
            {
                // Confirming without a net change also returns null, so callers only get a value
                // when the order really differs from init.
                if (!init.Equals(newOrder))
                {
                    r = newOrder;
                }
                else
                {
                    r = null;
                }
            }
            else if (result.isCANCEL() || result.isYES() || result.isNO() || result.isAPPLY() || result
                .isDialogCancel())
            {
                r = null;
            }
            else
            {
                // Any result not handled above is treated as unexpected and raised.
                throw Err.errM(result);
            }

            return r;
        }

        /// <summary>
        /// Proc whose run does nothing.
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
        /// Removes the selected entry and keeps a nearby row selected. Example: deleting index 2 of
        /// three entries leaves two, and the new selection is min(2, 1) = 1.
        /// </summary>
        internal class DelProc : Proc
        {
            private readonly SortOrderDialog @this;

            public virtual void run()
            {
                SortItem selectedV = (SortItem) @this.getSelectedM().get();
                SortOrderText listV = (SortOrderText) @this.getSortOrderM().get();

                // Nothing selected; Delete is also disabled in this case by DelEnabledFilter.
                if (selectedV.getIx() < 0)
                {
                    return;
                }

                listV = listV.remove(selectedV.getIx());

                if (listV.size() > 0)
                {
                    int newIxV = java.lang.Math.min(selectedV.getIx(), listV.size() - 1);
                    selectedV = SortItem.create(newIxV, listV.get(newIxV));
                    @this.setState(listV, selectedV);
                }
                else
                {
                    // The list is now empty, so the selection falls back to the index -1 marker.
                    @this.setState(listV, SortItem.create(-1, (OrderText) null));
                }
            }

            internal DelProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Moves the selected entry one row up and keeps it selected. Example: index 2 gives newIx
        /// 1; the entry at 2 is removed and reinserted at 1, swapping it with its predecessor.
        /// </summary>
        internal class UpProc : Proc
        {
            private readonly SortOrderDialog @this;

            public virtual void run()
            {
                int newIx = ((SortItem) ((SortItem) @this.getSelectedM().get())).getIx() - 1;
                SortOrderText sortV = (SortOrderText) @this.getSortOrderM().get();

                // Covers both the first row (0 - 1 = -1) and no selection (-1 - 1 = -2).
                if (newIx < 0)
                {
                    return;
                }

                OrderText moved = sortV.get(newIx + 1);
                sortV = sortV.remove(newIx + 1).insert(newIx, moved);

                @this.setState(sortV, SortItem.create(newIx, sortV.get(newIx)));
            }

            internal UpProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Moves the selected entry one row down. Example: with [a, b, c] and b at index 1, newIx
        /// is 2; removing b gives [a, c], and inserting at 2 appends it, giving [a, c, b].
        /// </summary>
        internal class DownProc : Proc
        {
            private readonly SortOrderDialog @this;

            public virtual void run()
            {
                int newIx = ((SortItem) ((SortItem) @this.getSelectedM().get())).getIx() + 1;
                SortOrderText sortV = (SortOrderText) @this.getSortOrderM().get();

                // The last row has nowhere to go; DownEnabledFilter also keeps the button disabled
                // there and when nothing is selected.
                if (newIx >= sortV.size())
                {
                    return;
                }

                OrderText moved = sortV.get(newIx - 1);
                sortV = sortV.remove(newIx - 1).insert(newIx, moved);

                @this.setState(sortV, SortItem.create(newIx, sortV.get(newIx)));
            }

            internal DownProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Opens the nested editor on the selected entry and writes the result back in place at the
        /// same index, keeping it selected.
        /// </summary>
        internal class EditProc : Proc
        {
            private readonly SortOrderDialog @this;

            public virtual void run()
            {
                SortItem selectedV = (SortItem) @this.getSelectedM().get();

                if (selectedV.getIx() < 0)
                {
                    return;
                }

                OrderText expr = selectedV.tryGetExpr();

                if (expr == null)
                {
                    return;
                }

                // A null result means the user cancelled, and the list stays unchanged.
                expr = @this.tryEditExpr(expr);

                if (expr == null)
                {
                    return;
                }

                // The list is read again after the modal, not before it, and the entry at the
                // selected index is replaced.
                SortOrderText sortV = (SortOrderText) @this.getSortOrderM().get();
                sortV = sortV.put(selectedV.getIx(), expr);
                @this.setState(sortV, SortItem.create(selectedV.getIx(), expr));
            }

            internal EditProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Edits a new entry, starting as empty text with ascending order, and inserts it after the
        /// selection or at the end.
        /// </summary>
        internal class AddProc : Proc
        {
            private readonly SortOrderDialog @this;

            public virtual void run()
            {
                OrderText expr = @this.tryEditExpr(OrderText.create("", true));

                // Cancelled, so nothing is inserted.
                if (expr == null)
                {
                    return;
                }

                int ix = ((SortItem) ((SortItem) @this.getSelectedM().get())).getIx();
                SortOrderText sortV = (SortOrderText) @this.getSortOrderM().get();
                // Example: with index 1 selected in a list of three, the new entry goes to index
                // 2; with no selection (-1) it goes to index 3, the end.
                ix = ix >= 0 ? ix + 1 : sortV.size();
                sortV = sortV.insert(ix, expr);

                // The new entry becomes the selection, so a following Edit or Delete acts on it.
                @this.setState(sortV, SortItem.create(ix, expr));
            }

            internal AddProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        private class SortOrderFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortOrderDialogState stateV = (SortOrderDialogState) o;
                return stateV.getSortOrder();
            }

            internal SortOrderFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        private class SelectedFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortOrderDialogState stateV = (SortOrderDialogState) o;
                return stateV.getSelected();
            }

            internal SelectedFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        internal class SelectedSetterProc : ArgProc
        {
            private readonly SortOrderDialog @this;

            /// <summary>
            /// Receives the list's choice as an ObjectOption: a value replaces only the selected
            /// part of the state, keeping the sort order, while none is ignored.
            /// </summary>
            public virtual void run(object param)
            {
                ObjectOption optV = (ObjectOption) param;

                if (optV.isValue())
                {
                    SortItem selectedV = (SortItem) optV.asValue();
                    SortOrderDialogState state = (SortOrderDialogState) @this.stateSM.get();
                    @this.stateSM.set(state.setSelected(selectedV));
                }
                else if (optV.isNone())
                {
                    return;
                }
                else
                {
                    // An option that is neither a value nor none is treated as unexpected and
                    // raised.
                    throw Err.errM(optV);
                }
            }

            internal SelectedSetterProc(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Up is enabled from index 1 onward, so the first row and the no-selection marker disable
        /// it.
        /// </summary>
        internal class UpEnabledFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortItem selectedV = (SortItem) o;
                object resultV;

                if (selectedV.getIx() >= 1)
                {
                    resultV = java.lang.Boolean.TRUE;
                }
                else
                {
                    resultV = java.lang.Boolean.FALSE;
                }

                return resultV;
            }

            internal UpEnabledFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Edit is enabled whenever some row is selected, that is, whenever the index is not
        /// negative.
        /// </summary>
        internal class EditEnabledFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortItem selectedV = (SortItem) o;
                object resultV;

                if (selectedV.getIx() < 0)
                {
                    resultV = java.lang.Boolean.FALSE;
                }
                else
                {
                    resultV = java.lang.Boolean.TRUE;
                }

                return resultV;
            }

            internal EditEnabledFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Delete is enabled whenever some row is selected, using the same test as Edit.
        /// </summary>
        internal class DelEnabledFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortItem selectedV = (SortItem) o;
                object resultV;

                if (selectedV.getIx() < 0)
                {
                    resultV = java.lang.Boolean.FALSE;
                }
                else
                {
                    resultV = java.lang.Boolean.TRUE;
                }

                return resultV;
            }

            internal DelEnabledFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Down is enabled only for a real selection that is not the last row. Example: with size
        /// 3, indexes 0 and 1 are enabled, while index 2 and -1 are not.
        /// </summary>
        internal class DownEnabledFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortOrderDialogState stateV = (SortOrderDialogState) o;
                SortItem selectedV = stateV.getSelected();
                SortOrderText sortV = stateV.getSortOrder();
                object resultV;

                if (selectedV.getIx() < 0)
                {
                    resultV = java.lang.Boolean.FALSE;
                }
                else if (selectedV.getIx() + 1 < sortV.size())
                {
                    resultV = java.lang.Boolean.TRUE;
                }
                else
                {
                    resultV = java.lang.Boolean.FALSE;
                }

                return resultV;
            }

            internal DownEnabledFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Turns the sort order into list items paired with their position. Example: [a, b] becomes
        /// SortItem(0, a) and SortItem(1, b).
        /// </summary>
        internal class SortItemsFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortOrderText listV = (SortOrderText) o;
                SortItem[] arrV;

                int n = listV.size();
                arrV = new SortItem[n];

                for (int i = 0; i < arrV.Length; i++)
                {
                    arrV[i] = SortItem.create(i, listV.get(i));
                }

                return arrV;
            }

            internal SortItemsFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Row text is three spaces, the ascending or descending label, ten spaces, then the
        /// expression text; an item with no expression shows only the three spaces.
        /// </summary>
        internal class SortItemListFilter : ListFilter
        {
            private readonly SortOrderDialog @this;

            public virtual ListItem convert(object o)
            {
                SortItem itemV = (SortItem) o;
                string text = "   ";
                OrderText rV = itemV.tryGetExpr();

                if (rV != null)
                {
                    text = new java.lang.StringBuffer().append(text).append(!rV.getAscending() ? this.@this
                        .getDescentMsg() : this.@this.getAscentMsg()).ToString();
                    text = new java.lang.StringBuffer().append(text).append("          ").ToString();
                    text = new java.lang.StringBuffer().append(text).append(rV.getText()).ToString();
                }

                return ListItem.create(text, (string) null, (string) null, (java.lang.Integer) null);
            }

            internal SortItemListFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// The list expects its selection as an option, so the selected SortItem is always wrapped
        /// as a value.
        /// </summary>
        internal class SelectedOptionFilter : Filter
        {
            private readonly SortOrderDialog @this;

            public virtual object filter(object o)
            {
                SortOrderDialogState stateV = (SortOrderDialogState) o;
                return ObjectOption.createValue(stateV.getSelected());
            }

            internal SelectedOptionFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// TRUE is shown with the ascending label and FALSE with the descending label, each after
        /// two leading spaces.
        /// </summary>
        internal class DirectionListFilter : ListFilter
        {
            private readonly SortOrderDialog @this;

            public virtual ListItem convert(object o)
            {
                java.lang.Boolean descendantB = (java.lang.Boolean) o;
                ListItem itemV = ListItem.create("  " + (!descendantB.booleanValue() ? this.@this
                    .getDescentMsg() : this.@this.getAscentMsg()), (string) null, (string) null, (java.lang.Integer)
                    null);

                return itemV;
            }

            internal DirectionListFilter(SortOrderDialog enclosing_this)
            {
                this.@this = enclosing_this;
            }
        }

        /// <summary>
        /// Callback from the expression creator; it writes the finished expression into the text
        /// model of the edit panel it was created for.
        /// </summary>
        private class ExprCreatedMM : ExpressionCreatorMM
        {
            private readonly SortOrderDialog @this;
            public readonly SimpleModel textSM;

            public virtual void created(string expression)
            {
                this.textSM.set(expression);
            }

            internal ExprCreatedMM(SortOrderDialog enclosing_this, 
                SimpleModel textSM)
            {
                this.@this = enclosing_this;
                this.textSM = textSM;
            }
        }
    }
}
