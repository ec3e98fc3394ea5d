/*
 * Runs a two-step wizard dialog that builds a new union of datasets or edits an existing one, and
 * returns the outcome as a UnionResultType. User actions reach nested Proc and ArgProc objects,
 * and each of these sends a UnionCmd to invokeNianioCmd. That method applies the command to the
 * UnionDialogState held in wizardNianioStateSM, stores the new state, and dispatches the resulting
 * external commands through doPost into the SimpleModels the widgets are bound to. Outside that
 * loop, the class asks for confirmation before adding datasets when columns exist, trims column
 * mappings when datasets leave the union, and opens the column dialog. The constructor builds
 * state, then models, then views, and sends the Init command last.
 */
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.dialogs.union;
using genrap.ui.appLogic.mgrs.dialogs.union.helpers;
using genrap.ui.appLogic.mgrs.dialogs.union.nianio;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;

using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using System;
using Action = genrap.ui.compLib.@base.Action;
using Boolean = java.lang.Boolean;
using ListItem = genrap.ui.compLib.types.ListItem;


namespace genrap.ui.appLogic.mgrs.dialogs.union
{



    public class UnionDialog
    {

        private const int initialStepIndex = 0;

        /// <summary>
        /// Shared option values that postFirstStep writes into the two radio models, always as a
        /// complementary pair.
        /// </summary>
        private static readonly BoolOption FALSE_OPT = BoolOption.createFalse();
        private static readonly BoolOption TRUE_OPT = BoolOption.createTrue();
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly UFNIntf ufnIntf;
        private readonly UFSchema ufs;
        private readonly DialogHandle dialog;
        private readonly Panel mainPanel;
        private readonly CardPanel contentPanel;
        /// <summary>
        /// Guards invokeNianioCmd so that reading the state, computing the next one, storing it and
        /// broadcasting its effects happen as one step per command.
        /// </summary>
        private readonly Monitor @lock = new Monitor();
        /// <summary>
        /// Holds the current UnionDialogState, the single state that invokeNianioCmd reads and
        /// replaces; the list filters and AddDataSetProc also read it directly.
        /// </summary>
        private readonly SimpleModel wizardNianioStateSM;
        private readonly CompHandle okButton;
        private readonly CompHandle nextButton;
        /// <summary>
        /// Starts as None and is replaced only when a CreateUnionResult external command arrives;
        /// doShow returns whatever value it holds when the modal dialog returns.
        /// </summary>
        private UnionResultType result = UnionResultType.createNone();
        //init focus transfer
        private Proc firstStepInitialFocusTransfer = CompsHelper.EMPTY_PROC;
        /// <summary>
        /// Replaced in createColumnList with the column list's focus transfer, and run only on the
        /// second step's RunInitialFocusTransfer command.
        /// </summary>
        private Proc secondStepInitialFocusTransfer = CompsHelper.EMPTY_PROC;
        // Models
        private readonly SimpleModel layoutConstrainSM;
        private readonly SimpleModel colorSM;
        private readonly SimpleModel headerSM;
        private readonly SimpleModel okEnabledSM;
        private readonly SimpleModel nextEnabledSM;
        private readonly SimpleModel prevEnabledSM;
        private readonly SimpleModel unionNameInputSM;
        private readonly SimpleModel distinctValuesSM;
        private readonly SimpleModel allValuesSM;
        private readonly SimpleModel availableListSM;
        private readonly SimpleModel selectedAvailableSM;
        private readonly SimpleModel unionListSM;
        private readonly SimpleModel selectedUnionSM;
        private readonly SimpleModel addEnabledSM;
        private readonly SimpleModel removeEnabledSM;
        private readonly SimpleModel addAllEnabledSM;
        private readonly SimpleModel removeAllEnabledSM;
        private readonly SimpleModel selectedColumnSM;
        private readonly SimpleModel columnsSM;
        /// <summary>
        /// Enables the remove and modify column buttons; setSelectedColumn sets it to TRUE only
        /// while a column is selected.
        /// </summary>
        private readonly SimpleModel columnOperationEnabledSM;

        /// <summary>
        /// Constructs the dialog, which already runs the Init command inside the constructor, and
        /// then shows it. Example: callers pass restEnts as the datasets still available and
        /// unionEnts as those already in the union.
        /// </summary>
        public static UnionResultType show(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, ODDLSchema oddl, UFSchema ufs, UnionOpKind kind, UnionEntity[] restEnts, UnionEntity[] unionEnts, bool userMode)
        {
            UnionDialog ud = new UnionDialog(pc, cFactory, dictionary, oddl, ufs, kind, restEnts, unionEnts, userMode);
            return ud.doShow();
        }

        /// <summary>
        /// The result is read after showModal returns, so it holds the last CreateUnionResult
        /// value, or the initial None if none arrived. The main panel handle is disposed before
        /// returning.
        /// </summary>
        private UnionResultType doShow()
        {
            dialog.showModal(pc, true);
            mainPanel.getHandle().dispose();
            return result;
        }

        /// <summary>
        /// Maps the operation kind to a flag: add gives true, edit gives false, and any other kind
        /// throws via Err.errM. isDistinct and getColumns use the same three-way pattern.
        /// </summary>
        private bool isAdd(UnionOpKind kind)
        {
            bool b;
            if (kind.isAdd()) b = true;
            else if (kind.isEdit()) b = false;
            else throw Err.errM(kind);
            return b;
        }

        /// <summary>
        /// The two cards are registered under constraints 0 and 1; changeStep sets
        /// layoutConstrainSM to these same values, so the numbers must stay in sync.
        /// </summary>
        private void createContentPanel(bool isAdd)
        {
            Panel p1st = FrameworkCreator.createPanel(new GridLayout());
            p1st.add(createFirstStepContent(isAdd), GridLayout.createLocation(GridLocation.createCenter()));
            contentPanel.addCard(p1st.getHandle(), CardPanel.createConstrain(0));

            Panel p2nd = FrameworkCreator.createPanel(new GridLayout());
            p2nd.add(createSecondStepContent(), GridLayout.createLocation(GridLocation.createCenter()));
            contentPanel.addCard(p2nd.getHandle(), CardPanel.createConstrain(1));
        }

        /// <summary>
        /// Builds the header as a rich text label bound to colorSM and headerSM, so setHeader
        /// changes its text and colour only through those models.
        /// </summary>
        private CompHandle getHeader()
        {
            Panel p = FrameworkCreator.createHeader(new UniLayout(0, 0));
            CompsHelper.addToPanel(p, cFactory.createRichTextLabel(-1, colorSM.getModel(), new ConstModel(Color.createTransparent()), false, headerSM.getModel(), (CharGraphicUnit)null, false));

            return p.getHandle();
        }

        /// <summary>
        /// Buttons are added in the order previous, next, finish, cancel; the ok and next handles
        /// come from fields so setDefaultButton can later switch between them.
        /// </summary>
        private CompHandle createButtonsPanel(CompHandle okButton, CompHandle nextButton)
        {

            Panel p = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, ButtonsLayout.createWizardLayout());
            CompsHelper.addToPanel(p, createPrevButton());
            CompsHelper.addToPanel(p, nextButton);
            CompsHelper.addToPanel(p, okButton);
            CompsHelper.addToPanel(p, createCancelButton());

            return p.getHandle();
        }

        /// <summary>
        /// The finish button only sends a Close command with an OK result; the actual closing and
        /// the stored result come from external commands of the state machine.
        /// </summary>
        private CompHandle createOkButton()
        {
            Proc p = new OkProc(this);
            return createButton(p, okEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardFinish()));
        }

        private CompHandle createCancelButton()
        {
            Proc p = new CancelProc(this);
            // Cancel is always enabled through a constant TRUE model, unlike the other wizard
            // buttons, which follow their SimpleModels.
            return createButton(p, new ConstModel(Boolean.TRUE), dictionary.get(ButtonDictLabelKeys.getCancel()));
        }

        private CompHandle createPrevButton()
        {
            Proc p = new PrevProc(this);
            return createButton(p, prevEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardPrev()));
        }

        private CompHandle createNextButton()
        {
            Proc p = new NextProc(this);
            return createButton(p, nextEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardNext()));
        }

        /// <summary>
        /// Every wizard button is a plain action with no selected-state model, so createAction gets
        /// null for selectedOrNull.
        /// </summary>
        private CompHandle createButton(Proc fire, Model enabled, Model label)
        {
            Action a = createAction(fire, enabled, label, null);
            return CompsHelper.createButton(cFactory, a);
        }

        private void doClose()
        {
            dialog.close();
        }

        /// <summary>
        /// Creates an action with no image and no shortcut; the radio buttons build their Action
        /// directly instead, because they need a selected model.
        /// </summary>
        private Action createAction(Proc fire, Model enabled, Model label, Model selectedOrNull)
        {
            return new Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selectedOrNull);
        }

        private UnionDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, ODDLSchema oddl, UFSchema ufs, UnionOpKind kind
                , UnionEntity[] restEnts, UnionEntity[] unionEnts, bool userMode)
        {

            this.pc = pc;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.ufnIntf = UFNFactory.create();
            this.ufs = ufs;
            // The state is created first because getColumns, called a few lines below, reads it
            // from wizardNianioStateSM. The default name for a new union comes from the dictionary
            // entry and is passed in as a plain string.
            wizardNianioStateSM = new SimpleModel(UnionNianioHelper.createUnionDialogState(unionEnts, restEnts, oddl, ufs, kind, (string)dictionary.get(ControlconstDictLabelKeys.getUnionNameNew()).get(), userMode));

            // step1
            layoutConstrainSM = new SimpleModel(CardPanel.createConstrain(0));
            colorSM = new SimpleModel(ColorHelper.BLACK);
            headerSM = new SimpleModel("");
            // Finish starts enabled and next and previous start disabled; the Init command sent at
            // the end of the constructor can change them through the SetOkEnabled, SetNextEnabled
            // and SetPrevEnabled commands.
            okEnabledSM = new SimpleModel(Boolean.TRUE);
            nextEnabledSM = new SimpleModel(Boolean.FALSE);
            prevEnabledSM = new SimpleModel(Boolean.FALSE);
            unionNameInputSM = new SimpleModel("");
            // Example: for an add operation isDistinct returns false, so distinctValuesSM starts
            // false and allValuesSM true; for an edit it copies getDistinct of the edited union.
            bool dist = isDistinct(kind);
            distinctValuesSM = new SimpleModel(BoolOptionHelper.getOption(dist));
            allValuesSM = new SimpleModel(BoolOptionHelper.getOption(!dist));
            availableListSM = new SimpleModel((Object)restEnts);
            unionListSM = new SimpleModel(unionEnts);
            // getDefaultEnt always returns an entity, so the available selection always starts as
            // a value, even for an empty restEnts, where it is a placeholder with empty names.
            selectedAvailableSM = new SimpleModel(ObjectOption.createValue(getDefaultEnt(restEnts)));
            selectedUnionSM = new SimpleModel(ObjectOption.createNone());
            // Derived from the selection model created just above, so addEnabledSM starts TRUE,
            // and removeEnabledSM starts FALSE because no union entry is selected.
            addEnabledSM = new SimpleModel(isSelectedElem((ObjectOption)selectedAvailableSM.get()));
            removeEnabledSM = new SimpleModel(isSelectedElem((ObjectOption)selectedUnionSM.get()));
            // isNotEmpty reads the list models, so these lines must follow the creation of
            // availableListSM and unionListSM.
            addAllEnabledSM = new SimpleModel(isNotEmpty(availableListSM));
            removeAllEnabledSM = new SimpleModel(isNotEmpty(unionListSM));
            selectedColumnSM = new SimpleModel(ObjectOption.createNone());
            // For an edit this converts the columns stored in the second-step state; for an add it
            // starts with an empty array.
            columnsSM = new SimpleModel(getColumns(kind));
            columnOperationEnabledSM = new SimpleModel(Boolean.FALSE);

            // Widoki:
            // main panel
            this.mainPanel = FrameworkCreator.createPanel(new GridLayout());
            this.mainPanel.add(getHeader(), GridLayout.createLocation(GridLocation.createTop()));
            // Both buttons are kept in fields before the buttons panel is built, because
            // setDefaultButton switches the dialog's default between these exact handles.
            this.okButton = createOkButton();
            this.nextButton = createNextButton();
            this.mainPanel.add(createButtonsPanel(this.okButton, this.nextButton), GridLayout.createLocation(GridLocation.createBottom()));
            // content panel
            this.contentPanel = FrameworkCreator.createCardPanel(this.layoutConstrainSM.getModel());
            // Building the step contents also fills firstStepInitialFocusTransfer and
            // secondStepInitialFocusTransfer, which must be set before the Init command below can
            // use them.
            createContentPanel(isAdd(kind));
            Panel p = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
            p.add(contentPanel.getHandle(), ImmOption.createNone());
            mainPanel.add(p.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));

            //dialog
            this.dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getUnion()));
            this.dialog.setCloseHandler(new MyCloseHandler(this, this));
            // The finish button starts as the default button; SetDefaultButton commands may later
            // move the default to next.
            this.dialog.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), this.okButton.getComp(), null);
            // Sent last, after all models, views and the dialog exist, because the external
            // commands it produces write into all of them.
            invokeNianioCmd(UnionCmd.createInitCmd());
        }

        /// <summary>
        /// Reads the entity array from the given model and returns TRUE when it holds at least one
        /// element.
        /// </summary>
        private Boolean isNotEmpty(SimpleModel entsSM)
        {
            UnionEntity[] ents = (UnionEntity[])entsSM.get();
            return ents.Length > 0 ? Boolean.TRUE : Boolean.FALSE;
        }

        private bool isDistinct(UnionOpKind kind)
        {
            bool b;
            if (kind.isAdd()) b = false;
            else if (kind.isEdit()) b = kind.asEdit().getDistinct();
            else throw Err.errM(kind);
            return b;
        }


        /// <summary>
        /// Only an edit has existing columns; they are taken from the state created just before in
        /// the constructor and converted to an array of results.
        /// </summary>
        private UnionColumnResult[] getColumns(UnionOpKind kind)
        {
            UnionColumnResult[] ucols;
            if (kind.isAdd()) {
                ucols = new UnionColumnResult[0];
            } else if (kind.isEdit()) {
                UnionDialogState state = (UnionDialogState)wizardNianioStateSM.get();
                ucols = UnionHelper.convert(state.getSecondStepState().getColumns());
            } else throw Err.errM(kind);

            return ucols;
        }

        /// <summary>
        /// Converts an option to TRUE for a value and FALSE for none, and throws for any other
        /// variant.
        /// </summary>
        private Boolean isSelectedElem(ObjectOption dataSet)
        {
            Boolean b;
            if (dataSet.isValue()) b = Boolean.TRUE;
            else if (dataSet.isNone()) b = Boolean.FALSE;
            else throw Err.errM(dataSet);
            return b;
        }

        /// <summary>
        /// Example: for an empty array, or one whose first element is null, this returns an entity
        /// with empty name fields and EMPTY columns; otherwise it returns ents[0].
        /// </summary>
        private UnionEntity getDefaultEnt(UnionEntity[] ents)
        {
            UnionEntity ue;
            if (ents.Length == 0) ue = UnionEntity.create("", "", UnionEntityColumns.EMPTY);
            else {
                UnionEntity tmp = ents[0];
                ue = tmp == null ? UnionEntity.create("", "", UnionEntityColumns.EMPTY) : tmp;
            }
            return ue;
        }

        /// <summary>
        /// Switches the dialog's default button between the two stored handles; any type other than
        /// ok or next throws.
        /// </summary>
        private void setDefaultButton(UnionDefaultButtonType type)
        {
            if (type.isOk()) dialog.changeDefaultButton(okButton);
            else if (type.isNext()) dialog.changeDefaultButton(nextButton);
            else throw Err.errM(type);
        }

        /// <summary>
        /// Normal headers are drawn in black and error headers in red; each variant selects a
        /// dictionary entry, and the edit message and unknown dataset variants pass their payload
        /// as a parameter.
        /// </summary>
        private void setHeader(UnionHeader header)
        {

            if (header.isNormal()) {
                colorSM.set(ColorHelper.BLACK);
                UnionNormalHeader nh = header.asNormal();
                if (nh.isFirstStepAddMsg()) headerSM.set((string)dictionary.get(HeaderDictLabelKeys.getUnion()).get());
                else if (nh.isFirstStepEditMsg()) headerSM.set((string)dictionary.get(HeaderDictLabelKeys.getUnionEdit(), new ConstModel(nh.asFirstStepEditMsg())).get());
                else if (nh.isSecondStepMsg()) headerSM.set((string)dictionary.get(HeaderDictLabelKeys.getUnion()).get());
                else throw Err.errM(nh);
            } else if (header.isError()) {
                colorSM.set(ColorHelper.RED);
                UnionErrorHeader eh = header.asError();
                if (eh.isEmptyName()) headerSM.set((string)dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherDictLabelKeys.getUnionObject())).get());
                else if (eh.isExistingName()) headerSM.set((string)dictionary.get(ErrorDictLabelKeys.getUnionInvalidName()).get());
                else if (eh.isDiffrentSchema()) headerSM.set((string)dictionary.get(MessageDictLabelKeys.getUnionInvalidDatasetSchemas()).get());
                else if (eh.isEmptyColumns()) headerSM.set((string)dictionary.get(ErrorDictLabelKeys.getUnionEmptyColumn()).get());
                else if (eh.isEmptyDatasets()) headerSM.set((string)dictionary.get(ErrorDictLabelKeys.getUnionEmptyDatasets()).get());
                else if (eh.isUnknownDataset()) headerSM.set((string)dictionary.get(ErrorDictLabelKeys.getUnionUnknownDataset(), new ConstModel(eh.asUnknownDataset())).get());
                else throw Err.errM(eh);
            } else throw Err.errM(header);
        }

        /// <summary>
        /// Maps the step to the card constraint used in createContentPanel: first to 0, second to
        /// 1.
        /// </summary>
        private void changeStep(UnionStep step)
        {
            if (step.isFirst()) layoutConstrainSM.set(CardPanel.createConstrain(0));
            else if (step.isSecond()) layoutConstrainSM.set(CardPanel.createConstrain(1));
            else throw Err.errM(step);
        }


        /// <summary>
        /// The command is fixed when the button is built, so the same UnionCmd value is sent on
        /// every click.
        /// </summary>
        private Proc createInvokeNianioCmdProc(UnionCmd cmd)
        {
            return new InvokeCmdProc(this, cmd);
        }

        private void invokeNianioCmd(UnionCmd cmd)
        {
            UnionDialog self = this;
            lock (this.@lock) {
                UnionDialogState curr = (UnionDialogState)wizardNianioStateSM.get();
                UnionCmd.InvokerST inv = UnionCmd.InvokerST.create(curr, new UnionCommandInvoker());
                inv.getIntf().invoke(cmd);
                UnionDialogState next = inv.getResult();
                // The new state is stored before any external command runs. A nested call, such as
                // the one from openColumnDialog inside doPost, therefore starts from this state; a
                // C# lock can be re-entered by the thread that holds it.
                wizardNianioStateSM.set(next);
                // Commands derived from comparing the old and new states are applied before the
                // invoker's own external commands, so the invoker's commands are applied after the
                // state-derived updates.
                self.sendExternal(UnionNianioHelper.getChanges(curr, next));
                self.sendExternal(inv.getExternalCmds());
            }
        }

        /// <summary>
        /// Applies the commands strictly in list order, one doPost per element.
        /// </summary>
        private void sendExternal(UnionExtCmds result)
        {
            UnionDialog self = this;
            for (int i = 0; i < result.size(); i++) {
                self.doPost(result.get(i));
            }
        }

        /// <summary>
        /// Routes one external command to a step handler or applies it directly to the dialog; an
        /// unknown command variant throws.
        /// </summary>
        private void doPost(UnionExtCmd cmd)
        {
            UnionDialog self = this;
            if (cmd.isFirstStepExtCmd()) {
                self.postFirstStep(cmd.asFirstStepExtCmd());
            } else if (cmd.isSecondStepExtCmd()) {
                self.postSecondStep(cmd.asSecondStepExtCmd());
            } else if (cmd.isSetInitialFocusTransfer()) {
                // Registers the first step's focus transfer with the dialog whatever the current
                // step; the second step's transfer is only run through postSecondStep.
                dialog.setFocusTransfer(firstStepInitialFocusTransfer);
            } else if (cmd.isSetDefaultButtonExtCmd()) {
                self.setDefaultButton(cmd.asSetDefaultButtonExtCmd());
            } else if (cmd.isSetHeaderExtCmd()) {
                self.setHeader(cmd.asSetHeaderExtCmd());
            } else if (cmd.isChangeStepExtCmd()) {
                self.changeStep(cmd.asChangeStepExtCmd());
            } else if (cmd.isSetOkEnabledExtCmd()) {
                // The command carries a plain bool, which is wrapped in a Boolean because the
                // enabled models hold that type.
                okEnabledSM.set(new Boolean(cmd.asSetOkEnabledExtCmd()));
            } else if (cmd.isSetNextEnabledExtCmd()) {
                nextEnabledSM.set(new Boolean(cmd.asSetNextEnabledExtCmd()));
            } else if (cmd.isSetPrevEnabledExtCmd()) {
                prevEnabledSM.set(new Boolean(cmd.asSetPrevEnabledExtCmd()));
            } else if (cmd.isCloseDialogExtCmd()) {
                self.doClose();
            } else if (cmd.isCreateUnionResultExtCmd()) {
                // The stored value is what doShow returns after the modal dialog ends.
                result = cmd.asCreateUnionResultExtCmd();
            } else {
                throw Err.errM(cmd);
            }
        }

        /// <summary>
        /// Applies a first-step command to the name, radio, list and selection models, or runs the
        /// first step's focus transfer; an unknown variant throws.
        /// </summary>
        private void postFirstStep(UnionFirstStepExtCmd cmd)
        {
            UnionDialog self = this;
            if (cmd.isSetNameExtCmd()) {
                unionNameInputSM.set(cmd.asSetNameExtCmd());
            } else if (cmd.isSetDistinctExtCmd()) {
                // Both radio models are always written together, so exactly one of distinct and
                // all is selected afterwards.
                distinctValuesSM.set(TRUE_OPT);
                allValuesSM.set(FALSE_OPT);
            } else if (cmd.isSetAllExtCmd()) {
                distinctValuesSM.set(FALSE_OPT);
                allValuesSM.set(TRUE_OPT);
            } else if (cmd.isSetSelectedAvailableExtCmd()) {
                self.setSelectedAvailableDataSet(cmd.asSetSelectedAvailableExtCmd());
            } else if (cmd.isSetSelectedUnionExtCmd()) {
                self.setSelectedUnionDataSet(cmd.asSetSelectedUnionExtCmd());
            } else if (cmd.isSetAvailableDatasetsExtCmd()) {
                self.setAvailableList(cmd.asSetAvailableDatasetsExtCmd().getAll());
            } else if (cmd.isSetUnionDatasetsExtCmd()) {
                self.setUnionList(cmd.asSetUnionDatasetsExtCmd().getAll());
            } else if (cmd.isRunInitialFocusTransferExtCmd()) {
                firstStepInitialFocusTransfer.run();
            } else {
                throw Err.errM(cmd);
            }
        }

        /// <summary>
        /// Applies a second-step command to the column models, opens the column dialog, or runs the
        /// second step's focus transfer; an unknown variant throws.
        /// </summary>
        private void postSecondStep(UnionSecondStepExtCmd cmd)
        {
            UnionDialog self = this;
            if (cmd.isSetSelectedColumnCmd()) {
                self.setSelectedColumn(cmd.asSetSelectedColumnCmd());
            } else if (cmd.isSetColumnsExtCmd()) {
                self.setColumns(cmd.asSetColumnsExtCmd());
            } else if (cmd.isOpenAddColumnExtCmd()) {
                // Passing null makes openColumnDialog treat the request as adding a new column
                // rather than editing one.
                self.openColumnDialog(null);
            } else if (cmd.isOpenEditColumnExtCmd()) {
                self.openColumnDialog(cmd.asOpenEditColumnExtCmd());
            } else if (cmd.isRunInitialFocusTransferExtCmd()) {
                secondStepInitialFocusTransfer.run();
            } else {
                throw Err.errM(cmd);
            }
        }

        /// <summary>
        /// Replaces the available list and enables add-all only when the new list has at least one
        /// entity.
        /// </summary>
        private void setAvailableList(UnionEntity[] ents)
        {
            availableListSM.set(ents);
            if (ents.Length == 0) addAllEnabledSM.set(Boolean.FALSE);
            else addAllEnabledSM.set(Boolean.TRUE);
        }

        /// <summary>
        /// Before updating the remove-all flag, column mappings are trimmed when the union's
        /// dataset count no longer matches. Example: with datasets A, B and C, each column has
        /// three related columns; if C leaves, the count is 2 instead of 3, and the keys that
        /// belong to C are removed from every column.
        /// </summary>
        private void setUnionList(UnionEntity[] ents)
        {
            unionListSM.set(ents);
            UnionColumnResult[] columns = (UnionColumnResult[])columnsSM.get();
            // Only the first column's related-column count is compared with the dataset count, and
            // only when at least one column exists.
            if (columns.Length > 0) {
                UnionColumnResult cr = columns[0];
                Err.errN(cr);
                if (cr.getRelatedColumns().size() != ents.Length) columnsSM.set(updateColumnsSM(columns, ents));
            }

            if (ents.Length == 0) removeAllEnabledSM.set(Boolean.FALSE);
            else removeAllEnabledSM.set(Boolean.TRUE);
        }

        /// <summary>
        /// Goes through the related columns of the first column and, for each whose entity name is
        /// not among the given datasets, removes its key from every column through the other
        /// overload.
        /// </summary>
        private UnionColumnResult[] updateColumnsSM(UnionColumnResult[] columns, UnionEntity[] ents)
        {
            UnionDialog self = this;
            if (columns.Length > 0) {
                UnionColumnResult cr = columns[0];
                Err.errN(cr);
                // cr is the reference taken before any change, so the loop runs over the original
                // related columns even while the other overload replaces elements of columns.
                foreach (UnionSelectedColumn rcol in cr.getRelatedColumns().getAll()) {
                    Err.errN(rcol);
                    if (!self.isUnionEnt(ents, rcol.getEntName())) columns = self.updateColumnsSM(columns, rcol.getKey());
                }
            }
            return columns;
        }

        /// <summary>
        /// Compares names with Equals, so the match is exact and case-sensitive; an empty array
        /// gives false.
        /// </summary>
        private bool isUnionEnt(UnionEntity[] ents, String ent)
        {
            for (int i = 0; i < ents.Length; i++) {
                UnionEntity cur = ents[i];
                Err.errN(cur);
                if ((cur.getEntName()).Equals(ent)) return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the key from each column's related columns and writes each updated result back
        /// into the same array it returns.
        /// </summary>
        private UnionColumnResult[] updateColumnsSM(UnionColumnResult[] columns, String key)
        {
            for (int i = 0; i < columns.Length; i++) {
                UnionColumnResult cr = columns[i];
                Err.errN(cr);
                UnionSelectedColumns scs = cr.getRelatedColumns();
                scs = scs.remove(key);
                columns[i] = cr.setRelatedColumns(scs);
            }
            return columns;
        }

        /// <summary>
        /// Copies the columns result into a new array, because columnsSM and the column list work
        /// with UnionColumnResult arrays.
        /// </summary>
        private void setColumns(UnionColumnsResult columns)
        {
            UnionColumnResult[] res = new UnionColumnResult[columns.size()];
            for (int i = 0; i < columns.size(); i++) res[i] = columns.get(i);
            columnsSM.set(res);

        }

        /// <summary>
        /// Opens the nested column dialog with the current union datasets and columns; null means a
        /// new column, otherwise the given column is edited.
        /// </summary>
        private void openColumnDialog(UnionColumnResult columnOrNull)
        {
            UnionDialog self = this;
            UnionEntity[] ents = (UnionEntity[])unionListSM.get();
            UnionColumnResult[] cols = (UnionColumnResult[])columnsSM.get();
            UnionColumnResultType rs = UnionColumnDialog.show(pc, cFactory, dictionary, ents, cols, columnOrNull, ufs);
            // A returned column becomes an AddColumn command for a new column or a SetColumn
            // command for an edited one; None, the result of a dismissed dialog, changes nothing.
            if (rs.isColumn()) {
                if (columnOrNull == null) self.invokeNianioCmd(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createAddColumnCmd(rs.asColumn())));
                else self.invokeNianioCmd(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createSetColumnCmd(rs.asColumn())));
            } else if (rs.isNone()) {
            } else throw Err.errM(rs);
        }

        /// <summary>
        /// Keeps the selection model and the remove and modify enable flag consistent: both follow
        /// whether a column is selected.
        /// </summary>
        private void setSelectedColumn(UnionSelectedCol selectedColumn)
        {

            if (selectedColumn.isColumn()) {
                columnOperationEnabledSM.set(Boolean.TRUE);
                selectedColumnSM.set(ObjectOption.createValue(selectedColumn.asColumn()));

            } else if (selectedColumn.isNone()) {
                columnOperationEnabledSM.set(Boolean.FALSE);
                selectedColumnSM.set(ObjectOption.createNone());
            } else throw Err.errM(selectedColumn);
        }

        /// <summary>
        /// Keeps the available-list selection and the add button together: add is enabled only
        /// while a dataset is selected.
        /// </summary>
        private void setSelectedAvailableDataSet(UnionSelectedEntity dataSet)
        {

            if (dataSet.isDataSet()) {
                addEnabledSM.set(Boolean.TRUE);
                selectedAvailableSM.set(ObjectOption.createValue(dataSet.asDataSet()));
            } else if (dataSet.isNone()) {
                addEnabledSM.set(Boolean.FALSE);
                selectedAvailableSM.set(ObjectOption.createNone());
            } else throw Err.errM(dataSet);
        }

        /// <summary>
        /// Same pairing for the union list: remove is enabled only while a union dataset is
        /// selected.
        /// </summary>
        private void setSelectedUnionDataSet(UnionSelectedEntity dataSet)
        {
            if (dataSet.isDataSet()) {
                removeEnabledSM.set(Boolean.TRUE);
                selectedUnionSM.set(ObjectOption.createValue(dataSet.asDataSet()));
            } else if (dataSet.isNone()) {
                removeEnabledSM.set(Boolean.FALSE);
                selectedUnionSM.set(ObjectOption.createNone());
            } else throw Err.errM(dataSet);
        }

        /// <summary>
        /// Lays out the first step from top to bottom: name field, multikind divider, the two radio
        /// buttons, datasets divider, then the two dataset lists with the move buttons between
        /// them.
        /// </summary>
        private CompHandle createFirstStepContent(bool isAdd)
        {
            Panel p = FrameworkCreator.createPanel(new NewGridLayout());
            createNameField(p, isAdd);
            p.add(cFactory.createDivider(dictionary.get(LabelDictLabelKeys.getUnionMultikind())), NewGridLayout.createConstrain(0, 4, 1, 2, LayoutConstsFunc.DIVIDER_INSETS));
            createMultiKindPanel(p);
            p.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getUnionDatasets())), NewGridLayout.createConstrain(0, 4, 4, 5, LayoutConstsFunc.DIVIDER_INSETS));
            createUnionDataSets(p, isAdd);
            return p.getHandle();
        }

        /// <summary>
        /// Both radio buttons share one inset value whose right side is set to 5; setRight's result
        /// is assigned back before use.
        /// </summary>
        private void createMultiKindPanel(Panel panel)
        {
            Insets indent = LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_ZERO_INSETS;
            indent = indent.setRight(5);
            panel.add(createAllRadioButton(), NewGridLayout.createConstrain(0, 4, 2, 3, indent));
            panel.add(createDistinctRadioButton(), NewGridLayout.createConstrain(0, 4, 3, 4, indent));

        }

        /// <summary>
        /// Always enabled, and selected through distinctValuesSM; clicking it only sends
        /// SetDistinct, and the radio models are updated when postFirstStep receives the answer.
        /// </summary>
        private CompHandle createDistinctRadioButton()
        {
            Action a = new Action(new DistinctProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUnionDistinctValues()), CompsHelper.MODEL_TRUE, distinctValuesSM.getModel());
            return cFactory.createRadioButton(a, CompsHelper.EMPTY_PROC);
        }

        private CompHandle createAllRadioButton()
        {
            Action a = new Action(new AllProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUnionAllValues()), CompsHelper.MODEL_TRUE, allValuesSM.getModel());
            return cFactory.createRadioButton(a, CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// An add operation gets an editable name box whose changes go to UnionNameSetter; an edit
        /// operation shows the name as a read-only label.
        /// </summary>
        private void createNameField(Panel panel, bool isAdd)
        {
            UnionDialog self = this;
            CompHandle l = cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUnionName()));
            CompHandle f;
            if (isAdd) {
                f = cFactory.createRichTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(20), unionNameInputSM.getModel(), self.getUnionNameSetter(), CompsHelper.MODEL_TRUE, null, false, new ConstModel(Boolean.TRUE), true).getHandle();
                // In add mode the first step's initial focus goes to the name box; in edit mode
                // createUnionDataSets sets it to the available list instead.
                firstStepInitialFocusTransfer = f.getFocusTransfer();
            } else {
                f = cFactory.createTextLabel(unionNameInputSM.getModel());
            }

            panel.add(l, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(f, NewGridLayout.createConstrain(1, 4, 0, 1, Insets.create(0, 0, 5, 5)));
        }

        private ArgProc getUnionNameSetter()
        {
            return new UnionNameSetter(this);
        }

        private void createUnionDataSets(Panel panel, bool isAdd)
        {
            UnionDialog self = this;
            CompHandle unionLabel = cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUnionUnionDatasets()));
            CompHandle unionL = cFactory.createNewList(RowGraphicUnit.create(12), CharGraphicUnit.create(22), self.getUnionListAction(), (Menu)null);

            CompHandle availLabel = cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUnionAvailableDatasets()));
            CompHandle availL = cFactory.createNewList(RowGraphicUnit.create(12), CharGraphicUnit.create(22), self.getAvailableListAction(), (Menu)null);

            // Runs after createNameField, so in edit mode the available list, not the name label,
            // receives initial focus.
            if (!isAdd) firstStepInitialFocusTransfer = availL.getFocusTransfer();

            panel.add(availLabel, NewGridLayout.createConstrain(0, 2, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
            panel.add(unionLabel, NewGridLayout.createConstrain(3, 4, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS.setRight(5)));

            panel.add(availL, NewGridLayout.createConstrain(0, 2, 6, 11, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));

            // The move buttons use the 2–3 constraint range, placed between the available list at
            // 0–2 and the union list at 3–4.
            self.createFirstStepButtonPanel(panel);
            panel.add(unionL, NewGridLayout.createConstrain(3, 4, 6, 11, Insets.create(0, 0, 5, 5)));
        }

        /// <summary>
        /// The two add buttons go through AddDataSetProc because adding may first need a
        /// confirmation, while the two remove buttons send their commands directly.
        /// </summary>
        private void createFirstStepButtonPanel(Panel panel)
        {
            UnionDialog self = this;
            Action ab1 = self.createAction(self.addDataSetProc(false), addEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getMoveSelRight()), null);
            CompHandle cab1 = CompsHelper.createButton(cFactory, ab1);
            Action ab2 = self.createAction(self.createInvokeNianioCmdProc(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createRemoveButtonPressedCmd())), removeEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getMoveSelLeft()), null);
            CompHandle cab2 = CompsHelper.createButton(cFactory, ab2);
            Action ab3 = self.createAction(self.addDataSetProc(true), addAllEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getMoveAllRight()), null);
            CompHandle cab3 = CompsHelper.createButton(cFactory, ab3);
            Action ab4 = self.createAction(self.createInvokeNianioCmdProc(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createRemoveAllButtonPressedCmd())), removeAllEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getMoveAllLeft()), null);
            CompHandle cab4 = CompsHelper.createButton(cFactory, ab4);

            panel.add(cab1, NewGridLayout.createConstrain(2, 3, 6, 7, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel.add(cab2, NewGridLayout.createConstrain(2, 3, 7, 8, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel.add(cab3, NewGridLayout.createConstrain(2, 3, 8, 9, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel.add(cab4, NewGridLayout.createConstrain(2, 3, 9, 10));
        }

        private Proc addDataSetProc(bool all)
        {
            return new AddDataSetProc(this, all);
        }

        /// <summary>
        /// The list shows availableListSM and selectedAvailableSM; selection changes go to
        /// AvailableSelectionHandler and each entity is shown through AvailableListFilter.
        /// </summary>
        private ListAction getAvailableListAction()
        {
            ArgProc rt = new AvailableSelectionHandler(this);
            ListFilter lf = new AvailableListFilter(this);
            return new ListAction(rt, CompsHelper.MODEL_TRUE, selectedAvailableSM.getModel(), availableListSM.getModel(), lf);
        }

        private ListAction getUnionListAction()
        {
            ArgProc rt = new UnionSelectionHandler(this);
            ListFilter lf = new UnionListFilter(this);
            return new ListAction(rt, CompsHelper.MODEL_TRUE, selectedUnionSM.getModel(), unionListSM.getModel(), lf);
        }

        /// <summary>
        /// The second step shows the column list with a label above it and, beside it, the add,
        /// remove and modify buttons.
        /// </summary>
        private CompHandle createSecondStepContent()
        {
            UnionDialog self = this;
            Panel p = FrameworkCreator.createPanel(new NewGridLayout());
            CompHandle lAva = cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUnionColumns()));
            p.add(lAva, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS, 0.0, 0.0));
            p.add(self.createColumnList(), NewGridLayout.createConstrain(0, 1, 1, 5, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0.0, 0.0));
            self.createSecondStepButtonPanel(p);
            return p.getHandle();
        }

        private CompHandle createColumnList()
        {
            ArgProc rt = new ColumnSelectionHandler(this);
            ListFilter lf = new ColumnListFilter(this);
            ListAction a = new ListAction(rt, CompsHelper.MODEL_TRUE, selectedColumnSM.getModel(), columnsSM.getModel(), lf);
            CompHandle cc = cFactory.createNewList(RowGraphicUnit.create(12), CharGraphicUnit.create(24), a, (Menu)null);
            // This is the focus transfer run when the second step's RunInitialFocusTransfer
            // command arrives.
            secondStepInitialFocusTransfer = cc.getFocusTransfer();
            return cc;
        }

        /// <summary>
        /// Adding a column is always enabled; removing or modifying needs a selected column through
        /// columnOperationEnabledSM.
        /// </summary>
        private void createSecondStepButtonPanel(Panel panel)
        {
            UnionDialog self = this;
            Action ab1 = self.createAction(self.createInvokeNianioCmdProc(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createAddButtonPressedCmd())), CompsHelper.MODEL_TRUE, dictionary.get(ButtonDictLabelKeys.getUnionAddColumn()), null);
            CompHandle cab1 = CompsHelper.createButton(cFactory, ab1);
            Action ab2 = self.createAction(self.createInvokeNianioCmdProc(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createRemoveButtonPressedCmd())), columnOperationEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getUnionRemoveColumn()), null);
            CompHandle cab2 = CompsHelper.createButton(cFactory, ab2);
            Action ab3 = self.createAction(self.createInvokeNianioCmdProc(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createModifyButtonPressedCmd())), columnOperationEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getUnionModifyColumn()), null);
            CompHandle cab3 = CompsHelper.createButton(cFactory, ab3);

            panel.add(cab1, NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0));
            panel.add(cab2, NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0));
            panel.add(cab3, NewGridLayout.createConstrain(1, 2, 3, 4, 0.0, 0.0));
        }

        /// <summary>
        /// close returns true for every request without sending any command, so closing through
        /// this handler does not change result.
        /// </summary>
        private class MyCloseHandler : CloseHandler
        {
            private UnionDialog parent;
            public MyCloseHandler(UnionDialog owner, UnionDialog parent)
            {
                this.parent = parent;
            }

            public bool close()
            {
                return true;
            }
        }

        private class OkProc : Proc
        {
            private UnionDialog parent;
            public OkProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createCloseCmd(DialogResult.createOK()));
            }
        }

        private class CancelProc : Proc
        {
            private UnionDialog parent;
            public CancelProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createCloseCmd(DialogResult.createCANCEL()));
            }
        }

        private class PrevProc : Proc
        {
            private UnionDialog parent;
            public PrevProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createPrevCmd());
            }
        }

        private class NextProc : Proc
        {
            private UnionDialog parent;
            public NextProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createNextCmd());
            }
        }

        /// <summary>
        /// Stores one command at construction and sends that same command every time run is called.
        /// </summary>
        private class InvokeCmdProc : Proc
        {
            private UnionDialog parent;
            public readonly UnionCmd cmd;
            public InvokeCmdProc(UnionDialog parent, UnionCmd cmd)
            {
                this.parent = parent;
                this.cmd = cmd;
            }

            public void run()
            {
                parent.invokeNianioCmd(cmd);
            }
        }

        private class DistinctProc : Proc
        {
            private UnionDialog parent;
            public DistinctProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createSetDistinctCmd()));
            }
        }

        private class AllProc : Proc
        {
            private UnionDialog parent;
            public AllProc(UnionDialog parent)
            {
                this.parent = parent;
            }
            public void run()
            {
                parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createSetAllCmd()));
            }
        }

        /// <summary>
        /// Receives the text from the name box as an Object, casts it to string and sends it as a
        /// SetName command.
        /// </summary>
        private class UnionNameSetter : ArgProc
        {
            private UnionDialog parent;
            public UnionNameSetter(UnionDialog parent)
            {
                this.parent = parent;
            }

            public void run(Object o)
            {
                parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createSetNameCmd((string)o)));
            }
        }

        /// <summary>
        /// Before adding, if the second step already has columns, asks the user to confirm; on
        /// confirmation all columns are removed first and then the add or add-all command is sent.
        /// </summary>
        private class AddDataSetProc : Proc
        {
            private UnionDialog parent;
            public readonly bool all;
            public AddDataSetProc(UnionDialog parent, bool all)
            {
                this.parent = parent;
                this.all = all;
            }
            public void run()
            {
                UnionDialogState curr = (UnionDialogState)parent.wizardNianioStateSM.get();
                UnionColumnsResult cols = curr.getSecondStepState().getColumns();
                if (cols.size() > 0) {
                    QuestionMsgBox qmb = MsgBox.getQuestionMsgBox(parent.cFactory, parent.dictionary);
                    Boolean ans = qmb.tryShowQuestion(parent.pc, parent.dictionary.get(TitleDictLabelKeys.getUnion()), (string)parent.dictionary.get(MessageDictLabelKeys.getUnionAddDataset()).get());
                    // A null answer is treated like no, and in both cases the method returns
                    // without adding.
                    if (ans != null && ans.booleanValue())
                        parent.invokeNianioCmd(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createRemoveAllCmd()));
                    else return;
                }
                // The all flag, fixed at construction, decides between adding the selected dataset
                // and adding every available one.
                if (!all) parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createAddButtonPressedCmd()));
                else parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createAddAllButtonPressedCmd()));

            }
        }

        /// <summary>
        /// Converts the list's selection option into a UnionSelectedEntity and sends it as a
        /// command; the selection and add models change only when setSelectedAvailableDataSet later
        /// receives the matching external command.
        /// </summary>
        private class AvailableSelectionHandler : ArgProc
        {
            private UnionDialog parent;
            public AvailableSelectionHandler(UnionDialog parent)
            {
                this.parent = parent;
            }

            public void run(Object o)
            {
                ObjectOption dataSet = ((ObjectOption)o);
                UnionSelectedEntity ratio;
                if (dataSet.isValue()) ratio = UnionSelectedEntity.createDataSet((UnionEntity)dataSet.asValue());
                else if (dataSet.isNone()) ratio = UnionSelectedEntity.createNone();
                else throw Err.errM(dataSet);
                parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createSetSelectedAvailableCmd(ratio)));
            }
        }

        /// <summary>
        /// Shows each entity by the name ufnIntf derives from the entity name and the UfnNames of
        /// the current first-step state, read anew for every item.
        /// </summary>
        private class AvailableListFilter : ListFilter
        {
            private UnionDialog parent;
            public AvailableListFilter(UnionDialog parent)
            {
                this.parent = parent;
            }

            public ListItem convert(Object o)
            {
                UnionEntity entr = (UnionEntity)o;
                UnionDialogState state = (UnionDialogState)parent.wizardNianioStateSM.get();
                UFNames ufnName = state.getFirstStepState().getUfnNames();
                return ListItem.create(parent.ufnIntf.getEntityUFName(ufnName, EntityRef.create(entr.getEntName())), null, null, null);
            }
        }

        /// <summary>
        /// Same conversion as AvailableSelectionHandler, but sends SetSelectedUnion for the union
        /// list.
        /// </summary>
        private class UnionSelectionHandler : ArgProc
        {
            private UnionDialog parent;
            public UnionSelectionHandler(UnionDialog parent)
            {
                this.parent = parent;
            }

            public void run(Object o)
            {
                ObjectOption dataSet = (ObjectOption)o;
                UnionSelectedEntity ratio;
                if (dataSet.isValue()) ratio = UnionSelectedEntity.createDataSet((UnionEntity)dataSet.asValue());
                else if (dataSet.isNone()) ratio = UnionSelectedEntity.createNone();
                else throw Err.errM(dataSet);
                parent.invokeNianioCmd(UnionCmd.createFirstStepCmd(UnionFirstStepCmd.createSetSelectedUnionCmd(ratio)));
            }
        }

        private class UnionListFilter : ListFilter
        {
            private UnionDialog parent;
            public UnionListFilter(UnionDialog parent)
            {
                this.parent = parent;
            }
            public ListItem convert(Object o)
            {
                UnionEntity entr = (UnionEntity)o;
                UnionDialogState state = (UnionDialogState)parent.wizardNianioStateSM.get();
                UFNames ufnName = state.getFirstStepState().getUfnNames();
                return ListItem.create(parent.ufnIntf.getEntityUFName(ufnName, EntityRef.create(entr.getEntName())), null, null, null);
            }
        }

        /// <summary>
        /// Converts the column list's selection into a UnionSelectedCol and sends it as a
        /// second-step command.
        /// </summary>
        private class ColumnSelectionHandler : ArgProc
        {
            private UnionDialog parent;
            public ColumnSelectionHandler(UnionDialog parent)
            {
                this.parent = parent;
            }

            public void run(Object o)
            {
                ObjectOption dataSet = (ObjectOption)o;
                UnionSelectedCol ratio;
                if (dataSet.isValue()) ratio = UnionSelectedCol.createColumn((UnionColumnResult)dataSet.asValue());
                else if (dataSet.isNone()) ratio = UnionSelectedCol.createNone();
                else throw Err.errM(dataSet);
                parent.invokeNianioCmd(UnionCmd.createSecondStepCmd(UnionSecondStepCmd.createSetSelectedColumnCmd(ratio)));
            }
        }

        /// <summary>
        /// Example: a primary-key column named id is shown as "id: " followed by the localized type
        /// name and then " [+]"; a column that is not a key gets no suffix.
        /// </summary>
        private class ColumnListFilter : ListFilter
        {
            private UnionDialog parent;
            public ColumnListFilter(UnionDialog parent)
            {
                this.parent = parent;
            }
            public ListItem convert(Object o)
            {
                UnionColumn col = ((UnionColumnResult)o).getColumn();
                String pk = "";
                if (col.getIsPK()) pk = " [+]";
                String name = col.getColName() + ": " + genrap.ui.appLogic.helpers.TypeHelper.getDataTypeName(col.getColType(), parent.dictionary) + pk;
                return ListItem.create(name, null, null, null);
            }
        }
    }
}
