/*
 * Runs a two-step wizard that creates or edits a function definition together with its SQL mapping
 * and, for table-returning functions, a return entity. All editing goes through one SimpleModel,
 * stateSM, which holds a FunctionEditorDialogState whose set methods return a state that callers
 * reassign. Every field, list and button enable flag is a FilterModel view over that model, and
 * every setter or handler reads the current state, derives a new one and writes it back with
 * stateSM.set. The static show builds an instance, whose constructor picks the initial state and
 * title, and then doShow runs the wizard from the first step. The entity step creates an
 * EntityEditorDialog and records it in entityEditorDialogOrNull so that doShow can merge its state
 * into the OK result.
 */
using ocean.common;
using ocean.models;
using java.lang;
using com.ms.vjsharp.lang;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.odl.intf;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.dialogs;

namespace genrap.ui.appLogic.metadataEditor
{
    /// <summary>
    /// Holds the services passed to show and the single state model for one run of the dialog.
    /// Instances are created only through show, since the constructor has no access modifier and so
    /// is private.
    /// </summary>
    public class FunctionEditorDialog
    {
        /// <summary>
        /// Wizard size, passed to Dim.create in doShow as width then height.
        /// </summary>
        const int WIZARD_HEIGHT = 350;
        const int WIZARD_WIDTH = 440;

        /// <summary>
        /// Width, in characters, of the function name and SQL name text fields.
        /// </summary>
        const int TEXT_INPUT_SIZE = 20;

        readonly CompsFactory cf;
        readonly ParentComp pc;
        readonly Dictionary dictionary;
        /// <summary>
        /// The one shared source of state for the dialog. Every view is a FilterModel over
        /// stateSM.getModel(), so a single stateSM.set refreshes the names, the parameter list and
        /// the button enable flags together.
        /// </summary>
        readonly SimpleModel stateSM;
        /// <summary>
        /// Chosen once in the constructor from the input kind: the edit title or the new title.
        /// </summary>
        readonly Model titleM;
        readonly EntitiesData entitiesData;
        readonly FunctionsData funsData;
        /// <summary>
        /// The entity, server, data source, expression, argument and error services are not used by
        /// this class itself; they are handed unchanged to the EntityEditorDialog built by the
        /// entity step. funsData is also used for name checks.
        /// </summary>
        readonly ServerState serverState;
        readonly ODDLDataSource dataSource;
        readonly ExprTextIntf exprTextFunc;
        readonly FunctionArgsDialog fArgsDialog;
        readonly ErrorDialog errorDialog;

        /// <summary>
        /// Set by the entity step when it builds its content, and read by doShow on OK. It stays
        /// null if the user never reaches the entity step, and it is replaced each time that step
        /// is built again.
        /// </summary>
        EntityEditorDialog entityEditorDialogOrNull = null;

        /// <summary>
        /// Stores the collaborators, then builds the initial state, then chooses the title. An
        /// input that is neither edit nor new throws through Err.errM, so the constructor never
        /// returns with titleM unset.
        /// </summary>
        FunctionEditorDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, FunctionEditorDialogInput funInput, EntityEditorDialogInput entityInput,
                             EntitiesData entitiesData, FunctionsData funsData, ServerState serverState, ODDLDataSource dataSource,
                             ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog)
        {
            this.pc = pc;
            this.cf = cf;
            this.dictionary = dictionary;
            this.entitiesData = entitiesData;
            this.funsData = funsData;
            this.serverState = serverState;
            this.dataSource = dataSource;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            this.errorDialog = errorDialog;

            // createInitialState reads dictionary and funsData through getInitialFunName, so it
            // must run after those fields are assigned above.
            this.stateSM = new SimpleModel(createInitialState(funInput,entityInput));

            if (funInput.isEdit())
            {
                titleM = dictionary.get(TitleDictLabelKeys.getMetadataEditFunctionDialog());
            }
            else if (funInput.isNew())
            {
                titleM = dictionary.get(TitleDictLabelKeys.getMetadataNewFunctionDialog());
            }
            else throw Err.errM(funInput);
        }

        /// <summary>
        /// Edit inputs keep their own state and only take the return entity from entityInput. New
        /// inputs start from a function with no parameters, a simple String return type and a FUNC
        /// mapping, all named with the first free default name.
        /// </summary>
        FunctionEditorDialogState createInitialState(FunctionEditorDialogInput input, EntityEditorDialogInput entityInput)
        {
            if (input.isEdit())
            {
                // The existing state from the edit input is kept as it is, except for its return
                // entity, which is replaced by whatever the helper derives from entityInput.
                return input.asEdit().setReturnEntity(FunctionEditorDialogHelper.tryGetEntityDialogState(entityInput));
            }
            else if (input.isNew())
            {
                Function fun = Function.create(FunctionParams.EMPTY, ReturnType.createSimple(DataType.createString()));
                // getInitialFunName is called once for each of the four name slots. funsData is
                // not changed between the calls, so every slot receives the same name.
                return FunctionEditorDialogState.create(getInitialFunName(),
                                                        fun,
                                                        SQLFunction.create(getInitialFunName(), fun, FunctKind.createFunc()),
                                                        StringInput.createValid(getInitialFunName()),
                                                        StringInput.createValid(getInitialFunName()),
                                                        null,
                                                        FunctionEditorDialogHelper.tryGetEntityDialogState(entityInput));
            }
            else throw Err.errM(input);
        }


        /// <summary>
        /// Returns the dictionary default name if no function uses it yet; otherwise it appends the
        /// first counter from 1 upward that makes the name unused. Example: with default "Name" and
        /// existing functions "Name" and "Name1", the loop tries "Name", then "Name1", then
        /// "Name2", and returns "Name2".
        /// </summary>
        string getInitialFunName()
        {
            string initialName = (string)dictionary.get(OtherlabelDictLabelKeys.getMetadataNewFunInitialName()).get();
            string result = initialName;
            // The post-increment appends the current i and then advances it, so the suffixes are
            // tried as 1, 2, 3 in order. The loop ends only when hasKey returns false.
            for (int i = 1; funsData.getFuns().hasKey(result); result = initialName + i++) { }
            return result;
        }

        //=======================================================================
        public static FunctionEditorDialogResult show(ParentComp pc, CompsFactory cf, Dictionary dictionary, FunctionEditorDialogInput funInput, EntityEditorDialogInput entityInput,
                                                      EntitiesData entitiesData, FunctionsData funsData, ServerState serverState, ODDLDataSource dataSource, 
                                                      ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog)
        {
            // The whole lifetime of the dialog is one instance, built here and dropped once doShow
            // returns.
            FunctionEditorDialog inst = new FunctionEditorDialog(pc, cf, dictionary, funInput, entityInput, entitiesData, funsData, serverState, dataSource, exprTextFunc, fArgsDialog, errorDialog);
            return inst.doShow();
        }

        /// <summary>
        /// Blocks in Wizard.show until the user finishes. OK yields the state current at that
        /// moment, CANCEL yields a result with no state, and any other result throws.
        /// </summary>
        FunctionEditorDialogResult doShow()
        {
            // Only the first step is built here. Later steps are built by the steps themselves as
            // the user moves between pages.
            DialogResult result = Wizard.show(pc, cf, titleM, Dim.create(WIZARD_WIDTH, WIZARD_HEIGHT), new FunctionEditorDialogFirstStep(this), dictionary);

            if (result.isOK())
            {
                FunctionEditorDialogState state = getCurrentState();
                // If the entity step was opened at any point, that dialog's current state replaces
                // the return entity, whatever return type is selected. Otherwise the state's own
                // return entity is kept.
                EntityEditorDialog entityEditorDialogOrNull = this.entityEditorDialogOrNull;
                if (entityEditorDialogOrNull != null)
                {
                    state = state.setReturnEntity(entityEditorDialogOrNull.getState());
                }
                return FunctionEditorDialogResult.createOK(state);
            }
            else if (result.isCANCEL())
            {
                return FunctionEditorDialogResult.createCancel();
            }
            else throw Err.errM(result);
        }

        /// <summary>
        /// Called from the first step's constructor, so a new panel and a new set of views over
        /// stateSM are built each time the user comes back to the first step. The field values come
        /// from stateSM, not from the panel that was thrown away.
        /// </summary>
        DialogContent createContent()
        {
            Panel mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
            DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getMetadataFunctionDialog()), mainPanel.getHandle());
            // The focus transfer of the text field group becomes the step's initial focus, so the
            // first field has focus when the step opens.
            Proc focusTransfer = fillMainPanel(content, mainPanel);
            content.setInitialFocusTransfer(focusTransfer);
            return content;
        }

        /// <summary>
        /// Lays out the five edit fields as one group, then a divider, the parameter list and a
        /// column of parameter buttons. The order in which the fields are added below is the order
        /// they appear in the group.
        /// </summary>
        Proc fillMainPanel(DialogContent content, Panel panel)
        {
            InputField.Array fields = InputField.Array.EMPTY;

            fields = fields.add(createFunctionNameInput(content));
            fields = fields.add(createFunctionMappingNameInput(content));
            fields = fields.add(createFunctKindTypeInput());
            fields = fields.add(createReturnTypeInput());
            fields = fields.add(createReturnSimpleTypeInput());

            // createGroup lays out all five inputs together. This group's focus transfer is what
            // the method returns.
            CompHandle textFields = EditBox.createGroup(cf, fields);
            panel.add(textFields, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS, 0, 0));
            panel.add(cf.createDivider(dictionary.get(LabelDictLabelKeys.getMetadataParams())), NewGridLayout.createConstrain(0, 3, 1, 2, LayoutConstsFunc.DIVIDER_INSETS, 1, 0));
            panel.add(createParamsList(), NewGridLayout.createConstrain(0, 1, 2, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS, 0, 0));

            // The five parameter buttons go into their own inner panel, which is then added to the
            // main panel as a single cell.
            Panel buttonsPanel = FrameworkCreator.createPanel(new NewGridLayout());
            buttonsPanel.add(createNewParamButton(), NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            buttonsPanel.add(createEditParamButton(), NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            buttonsPanel.add(createDeleteParamButton(), NewGridLayout.createConstrain(1, 2, 4, 5, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            buttonsPanel.add(createMoveUpButton(), NewGridLayout.createConstrain(1, 2, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            buttonsPanel.add(createMoveDownButton(), NewGridLayout.createConstrain(1, 2, 6, 7, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));

            panel.add(buttonsPanel.getHandle(), NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));

            return textFields.getFocusTransfer();
        }

        /// <summary>
        /// Every stateSM.set in this class passes a FunctionEditorDialogState, and so does the
        /// constructor, so this cast holds.
        /// </summary>
        FunctionEditorDialogState getCurrentState()
        {
            return (FunctionEditorDialogState)stateSM.get();
        }

        /// <summary>
        /// The items are the parameter names in their current order, and the selection is the
        /// state's selected parameter name. Picking a row writes back through SelectedParamSetter,
        /// so the list selection and the edit, delete and move buttons always agree.
        /// </summary>
        CompHandle createParamsList()
        {
            Model itemsModel = new FilterModel(stateSM.getModel(), new ParamNamesFilter(this));

            ArgProc setter = new SelectedParamSetter(this);
            Model selectedItemModel = new FilterModel(stateSM.getModel(), new SelectedParamFilter(this));
            
            return createList(setter, selectedItemModel, itemsModel, FunctionEditorDialogHelper.createParamsListDisplayFilter());
        }

        /// <summary>
        /// The list is sized to 8 rows by 32 characters and is always enabled through MODEL_TRUE.
        /// </summary>
        CompHandle createList(ArgProc setter, Model getter, Model values, ListFilter filter)
        {
            ListAction action = new ListAction(setter, CompsHelper.MODEL_TRUE, getter, values, filter);
            return cf.createNewList(RowGraphicUnit.create(8), CharGraphicUnit.create(32), action, null);
        }

        CompHandle createEditParamButton()
        {
            // Edit is enabled only while a parameter is selected.
            Model enabledModel = new FilterModel(stateSM.getModel(), new EditEnabledFilter(this));

            Proc handler = new EditParamHandler(this);
            return createButton(handler, dictionary.get(ButtonDictLabelKeys.getEdit()), enabledModel);
        }

        CompHandle createDeleteParamButton()
        {
            // Delete is enabled only while a parameter is selected, the same rule as Edit.
            Model enabledModel = new FilterModel(stateSM.getModel(), new DeleteEnabledFilter(this));

            Proc handler = new DeleteParamHandler(this);
            return createButton(handler, dictionary.get(ButtonDictLabelKeys.getMetadataRemove()), enabledModel);
        }

        CompHandle createMoveUpButton()
        {
            // Move up is enabled only while the selected parameter is not the first one.
            Model enabledModel = new FilterModel(stateSM.getModel(), new MoveUpEnabledFilter(this));
            Proc handler = new MoveUpHandler(this);

            return createButton(handler, dictionary.get(ButtonDictLabelKeys.getSelectedFieldUp()), enabledModel);
        }

        /// <summary>
        /// Exchanges the parameters at two positions, then rebuilds both the function definition
        /// and the mapping's definition, so the SQL mapping keeps the same parameter order.
        /// Example: params (a, b, c) with firstPos 1 and secPos 0 give (b, a, c). Both positions
        /// must be valid indexes; the move button enable filters ensure this before the handlers
        /// call it.
        /// </summary>
        FunctionEditorDialogState swapParams(FunctionEditorDialogState state, int firstPos, int secPos)
        {
            FunctionParams parms = state.getDef().getParams();
            FunctionParam fparm = parms.get(firstPos);
            FunctionParam sparm = parms.get(secPos);

            // Both parameters are read before either put, so the second put still writes the
            // parameter that was originally at firstPos.
            parms = parms.put(firstPos, sparm);
            parms = parms.put(secPos, fparm);

            Function funDef = state.getDef().setParams(parms);
            return state.setDef(funDef).setMapping(state.getMapping().setDef(funDef));
        }

        /// <summary>
        /// Linear search by name with StringImpl.equals that returns the first match. It throws if
        /// no parameter has that name; the move handlers call it only with the current selection.
        /// </summary>
        int getParamPos(FunctionEditorDialogState state, string paramName)
        {
            FunctionParams fParams = state.getDef().getParams();
            for (int i = 0; i < fParams.size(); i++)
            {
                if (StringImpl.equals(fParams.get(i).getName(), paramName)) return i;
            }

            throw Err.err("param not found");
        }

        CompHandle createMoveDownButton()
        {
            // Move down is enabled only while the selected parameter is not the last one.
            Model enabledModel = new FilterModel(stateSM.getModel(), new MoveDownEnabledFilter(this));
            Proc handler = new MoveDownHandler(this);
            return createButton(handler, dictionary.get(ButtonDictLabelKeys.getSelectedFieldDown()), enabledModel);
        }

        CompHandle createNewParamButton()
        {
            // Adding a parameter is always possible, so this button uses MODEL_TRUE.
            Proc handler = new NewParamHandler(this);
            return createButton(handler, dictionary.get(ButtonDictLabelKeys.getAdd()), CompsHelper.MODEL_TRUE);
        }

        ParamEditorDialogInput getParamEditorInput(FunctionEditorDialogState state, string paramName)
        {
            // Wraps the named parameter, found with findParam, in an edit input whose name field
            // starts out valid with the current name.
            ParamEditorDialogInput input = ParamEditorDialogInput.createEdit(ParamEditorDialogState.create(StringInput.createValid(paramName), FunctionEditorDialogHelper.findParam(state.getDef().getParams(), paramName)));

            return input;
        }

        /// <summary>
        /// No image and no shortcut are used. The label and the enabled flag are passed as models,
        /// so the button reads its text and its enablement from them.
        /// </summary>
        CompHandle createButton(Proc handler, Model label, Model enabled)
        {
            Action action = new Action(handler, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
            return cf.createButton(action, CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// The field shows the StringInput stored in the state, so an invalid entry is shown again
        /// as it was typed. Edits go to FunNameSetter, and the validator from getERNameValidator
        /// checks them against the existing function names.
        /// </summary>
        InputField createFunctionNameInput(DialogContent content)
        {
            Model valueModel = new FilterModel(stateSM.getModel(), new FunNameFilter(this));
            ArgProc setter = new FunNameSetter(this);
            InputField field = InputField.createStr(valueModel,
                                                    setter,
                                                    dictionary.get(LabelDictLabelKeys.getMetadataFunName()),
                                                    getERNameValidator(),
                                                    CharGraphicUnit.create(TEXT_INPUT_SIZE),
                                                    CompsHelper.MODEL_TRUE,
                                                    ToStringFilterHelper.getFromAny(),
                                                    content);
            return field;
        }

        /// <summary>
        /// Same pattern as the function name field, but for the SQL name. Its validator accepts
        /// every string.
        /// </summary>
        InputField createFunctionMappingNameInput(DialogContent content)
        {
            Model valueModel = new FilterModel(stateSM.getModel(), new MappingNameFilter(this));
            ArgProc setter = new MappingNameSetter(this);
            InputField field = InputField.createStr(valueModel,
                                                    setter,
                                                    dictionary.get(LabelDictLabelKeys.getMetadataFunSqlName()),
                                                    getMappingNameValidator(),
                                                    CharGraphicUnit.create(TEXT_INPUT_SIZE),
                                                    CompsHelper.MODEL_TRUE,
                                                    ToStringFilterHelper.getFromAny(),
                                                    content);
            return field;
        }

        StringValidator getERNameValidator()
        {
            // ValidatorHelper combines FunNameValidator with the dictionary label for the function
            // name object.
            return ValidatorHelper.getStringValidator(new FunNameValidator(this), dictionary.get(OtherlabelDictLabelKeys.getMetadataFunNameObject()), dictionary);
        }

        StringValidator getMappingNameValidator()
        {
            return ValidatorHelper.getStringValidator(new MappingNameValidator(this), dictionary.get(OtherlabelDictLabelKeys.getMetadataFunMappingNameObject()), dictionary);
        }

        /// <summary>
        /// A drop-down over the three fixed return types. ReturnTypeConverter supplies each label
        /// and ReturnTypeSetter writes the choice back. It is always enabled.
        /// </summary>
        InputField createReturnTypeInput()
        {
            Model valueModel = new FilterModel(stateSM.getModel(), new ReturnTypeFilter(this));
            ArgProc setter = new ReturnTypeSetter(this);
            Model enabled = new ConstModel(java.lang.Boolean.TRUE);

            ListFilter convertValueFilter = getReturnTypeConvertValueFilter();
            InputField field = InputField.createDropDown(valueModel,
                                                         setter,
                                                         dictionary.get(LabelDictLabelKeys.getMetadataReturnType()),
                                                         CharGraphicUnit.create(0),
                                                         enabled,
                                                         convertValueFilter,
                                                         getReturnTypesModel());
            return field;
        }

        /// <summary>
        /// Offers one simple entry, fixed to String, plus table and unknown. Choosing the simple
        /// entry therefore sets the return type to a simple String type; the data type is then
        /// changed through the separate simple type field.
        /// </summary>
        Model getReturnTypesModel()
        {
            ReturnType[] types = new ReturnType[3];
            types[0] = ReturnType.createSimple(DataType.createString());
            types[1] = ReturnType.createTable();
            types[2] = ReturnType.createUnknown();

            return new ConstModel(types);
        }

        ListFilter getReturnTypeConvertValueFilter()
        {
            return new ReturnTypeConverter(this);
        }

        /// <summary>
        /// This drop-down reads and writes the mapping's kind, not the function definition. It
        /// offers only function and procedure.
        /// </summary>
        InputField createFunctKindTypeInput()
        {
            Model valueModel = new FilterModel(stateSM.getModel(), new FunctKindFilter(this));
            ArgProc setter = new FunctKindSetter(this);
            Model enabled = new ConstModel(java.lang.Boolean.TRUE);

            ListFilter convertValueFilter = getFunctKindConvertValueFilter();
            InputField field = InputField.createDropDown(valueModel,
                                                         setter,
                                                         dictionary.get(LabelDictLabelKeys.getMetadataFunctKind()),
                                                         CharGraphicUnit.create(0),
                                                         enabled,
                                                         convertValueFilter,
                                                         getFunctKindModel());
            return field;
        }

        Model getFunctKindModel()
        {
            FunctKind[] functKinds = new FunctKind[2];
            functKinds[0] = FunctKind.createFunc();
            functKinds[1] = FunctKind.createProc();

            return new ConstModel(functKinds);
        }

        ListFilter getFunctKindConvertValueFilter()
        {
            return new FunctKindConverter(this);
        }

        /// <summary>
        /// The data type drop-down. It is enabled only while the return type is simple; for table
        /// and unknown return types SimpleTypeFilter still gives it String as its value.
        /// </summary>
        InputField createReturnSimpleTypeInput()
        {
            Model valueModel = new FilterModel(stateSM.getModel(), new SimpleTypeFilter(this));
            ArgProc setter = new SimpleTypeSetter(this);
            Model enabled = getSimpleTypeEnabledModel();

            ListFilter convertValueFilter = MetadataEditorHelper.getDatatypesConverter(dictionary);

            InputField field = InputField.createDropDown(valueModel,
                                                         setter,
                                                         dictionary.get(LabelDictLabelKeys.getMetadataFunctionSimpleType()),
                                                         CharGraphicUnit.create(0),
                                                         enabled,
                                                         convertValueFilter,
                                                         MetadataEditorHelper.DATATYPES_VALS);

            return field;
        }

        Model getSimpleTypeEnabledModel()
        {
            return new FilterModel(stateSM.getModel(), new SimpleTypeEnabledFilter(this));
        }

        #region Inner classes

        /// <summary>
        /// The first wizard page, holding the function fields and the parameters. Prev is always
        /// disabled and getPrev throws, because there is no earlier page. Next leads to a newly
        /// built entity step.
        /// </summary>
        public class FunctionEditorDialogFirstStep : WizardStep
        {
            private FunctionEditorDialog dialog;

            public FunctionEditorDialogFirstStep(FunctionEditorDialog outer)
            {
                dialog = outer;
                // initialFocusTransferOrNull is cleared first and then taken from the new content.
                // The DialogEngine is built over the same content, and its validity feeds the Next
                // and OK filters.
                initialFocusTransferOrNull = null;

                // A new panel is built from the outer dialog on every construction, so coming back
                // from the entity step shows the current state values.
                content = outer.createContent();
                initialFocusTransferOrNull = content.tryGetInitalFocusTransfer();

                engine = new DialogEngine(outer.cf, content);
            }

            public virtual WizardStep getNext()
            {
                // A new entity step is built on each Next, and that step's constructor replaces
                // the outer dialog's entityEditorDialogOrNull.
                return new FunctionEditorDialogEntityStep(dialog);
            }

            public virtual WizardStep getPrev()
            {
                // Not reached through the wizard's Prev, because getPrevEnabled returns a constant
                // false.
                throw Err.err();
            }

            public virtual Model getNextEnabled()
            {
                // Recomputed from each new state; see NextEnabledFilter for the rule.
                return new FilterModel(dialog.stateSM.getModel(), new NextEnabledFilter(this));
            }

            public virtual Model getPrevEnabled()
            {
                return new ConstModel(java.lang.Boolean.FALSE);
            }

            /// <summary>
            /// OK is enabled for simple and unknown return types once every field on this step is
            /// valid. A table return type needs a return entity already in the state.
            /// </summary>
            public virtual Model getOkEnabled()
            {
                return new FilterModel(dialog.stateSM.getModel(), new OkEnabledFilter(this));
            }

            public virtual CompHandle getHeader()
            {
                return engine.getHeaderPanel();
            }

            public virtual CompHandle getContent()
            {
                return content.handle;
            }

            private DialogContent content;

            private Proc initialFocusTransferOrNull;
            public virtual Proc tryGetInitialFocusTransfer()
            {
                return initialFocusTransferOrNull;
            }

            DialogEngine engine;

            public virtual WizardStep tryGetAfterOk()
            {
                return null;
            }

            public virtual void dispose()
            {
                // Releases the DialogEngine created in the constructor.
                engine.dispose();
            }

            /// <summary>
            /// Next is offered only for a table return type, and only while the first step's engine
            /// reports that its fields are valid. Simple and unknown return types have no entity
            /// page, so Next is false for them whatever the validity. Any other return type kind
            /// throws.
            /// </summary>
            public class NextEnabledFilter : Filter
            {
                private FunctionEditorDialog.FunctionEditorDialogFirstStep step;
                public virtual object filter(object o)
                {
                    ReturnType rt = ((FunctionEditorDialogState)o).getDef().getReturnType();
                    object result;
                    if (rt.isSimple() || rt.isUnknown()) result = Boolean.FALSE;
                    else if (rt.isTable())
                    {
                        if (((Boolean)step.engine.getValidGetter().get()).booleanValue()) result = Boolean.TRUE;
                        else result = Boolean.FALSE;
                    }
                    else throw Err.errM(rt);
                    return result;
                }

                public NextEnabledFilter(FunctionEditorDialog.FunctionEditorDialogFirstStep outer)
                {
                    step = outer;
                }
            }

            public class OkEnabledFilter : Filter
            {
                private FunctionEditorDialog.FunctionEditorDialogFirstStep step;
                public virtual object filter(object o)
                {
                    FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                    ReturnType returnType = state.getDef().getReturnType();
                    object result;
                    // The result is rewrapped as the java.lang constants, so this model always
                    // carries either Boolean.TRUE or Boolean.FALSE.
                    if (returnType.isSimple() || returnType.isUnknown()) result = ((Boolean)step.engine.getValidGetter().get()).booleanValue() ? Boolean.TRUE : Boolean.FALSE;
                    else if (returnType.isTable())
                    {
                        // In the table branch the engine's validity is not consulted; the result
                        // depends only on whether the state holds a return entity.
                        if (state.tryGetReturnEntity() != null) result = Boolean.TRUE;
                        else result = Boolean.FALSE;
                    }
                    else throw Err.errM(returnType);
                    return result;
                }

                public OkEnabledFilter(FunctionEditorDialog.FunctionEditorDialogFirstStep outer)
                {
                    step = outer;
                }
            }
        }

        /// <summary>
        /// The second and last page, reached only through Next, which is enabled only for table
        /// return types. It embeds an EntityEditorDialog's content for the function's return
        /// entity. Next is disabled and getNext throws, Prev builds a new first step, and OK
        /// follows the entity editor's own validity.
        /// </summary>
        public class FunctionEditorDialogEntityStep : WizardStep
        {
            private FunctionEditorDialog dialog;

            public FunctionEditorDialogEntityStep(FunctionEditorDialog outer)
            {
                dialog = outer;
                initialFocusTransferOrNull = null;

                content = createStepContent();
                initialFocusTransferOrNull = content.tryGetInitalFocusTransfer();

                // The engine wraps the entity editor's content. Its validity getter becomes this
                // step's OK flag, and its content panel is what getContent returns.
                engine = new DialogEngine(outer.cf, content);
            }

            public virtual WizardStep getNext()
            {
                throw Err.err();
            }

            public virtual WizardStep getPrev()
            {
                // A new first step is built, which builds its panel again from the current
                // stateSM.
                return new FunctionEditorDialogFirstStep(dialog);
            }

            public virtual Model getNextEnabled()
            {
                return new ConstModel(Boolean.FALSE);
            }

            public virtual Model getPrevEnabled()
            {
                return new ConstModel(Boolean.TRUE);
            }

            public virtual Model getOkEnabled()
            {
                return engine.getValidGetter();
            }

            public virtual CompHandle getHeader()
            {
                return engine.getHeaderPanel();
            }

            public virtual CompHandle getContent()
            {
                return engine.getContentPanel();
            }

            /// <summary>
            /// Starts the entity editor from the state's return entity if there is one; otherwise
            /// it starts from an empty entity state created for the function's current reference.
            /// In both cases the editor runs in edit mode.
            /// </summary>
            DialogContent createStepContent()
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                EntityEditorDialogInput input = null;

                EntityEditorDialogState es = state.tryGetReturnEntity();
                if (es == null)
                {
                    // getFunRef holds the last valid function name, since FunNameSetter updates it
                    // only for valid input.
                    input = EntityEditorDialogInput.createEdit(EntityEditorDialog.createEmptyState(dialog.dictionary, dialog.entitiesData, state.getFunRef()));
                }
                else
                {
                    input = EntityEditorDialogInput.createEdit(es);
                }

                // The entity dialog is constructed here but not shown on its own; only its content
                // is embedded in this step.
                EntityEditorDialog entityDialog = new EntityEditorDialog(dialog.pc, dialog.cf, dialog.dictionary, input, dialog.entitiesData, true, dialog.serverState, dialog.dataSource, dialog.exprTextFunc, dialog.fArgsDialog, dialog.errorDialog);
                // This field is the only link back to the outer dialog. Going back to the first
                // step does not copy the entity dialog's state into stateSM; only doShow does
                // that, on OK.
                dialog.entityEditorDialogOrNull = entityDialog;
                return entityDialog.createContent();
            }

            DialogContent content;

            Proc initialFocusTransferOrNull;
            public virtual Proc tryGetInitialFocusTransfer()
            {
                return initialFocusTransferOrNull;
            }

            DialogEngine engine;

            public virtual WizardStep tryGetAfterOk()
            {
                return null;
            }

            public virtual void dispose()
            {
                engine.dispose();
            }
        }

        /// <summary>
        /// Maps the state to an array of parameter names in definition order; no parameters give an
        /// empty array. The names also serve as the selection key, since the selected parameter is
        /// stored by name rather than by index.
        /// </summary>
        public class ParamNamesFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                FunctionParams fParams = state.getDef().getParams();
                int len = fParams.size();
                object[] paramsNames = new object[len];
                for (int i = 0; i < len; i++)
                {
                    paramsNames[i] = fParams.get(i).getName();
                }

                return paramsNames;
            }

            public ParamNamesFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Receives the list selection as an ObjectOption. A value stores that name as the
        /// selection, none clears it, and anything else throws. The state is read fresh from
        /// stateSM rather than from a copy taken earlier.
        /// </summary>
        public class SelectedParamSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();
                ObjectOption opt = (ObjectOption)o;
                if (opt.isValue())
                {
                    string paramName = (string)opt.asValue();
                    state = state.setSelectedParam(paramName);
                }
                else if (opt.isNone())
                {
                    state = state.setSelectedParam(null);
                }
                else throw Err.errM(opt);
                
                dialog.stateSM.set(state);
            }

            public SelectedParamSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// The reverse of SelectedParamSetter: a null selection becomes none, and any name becomes
        /// a value, so the list highlights the selected row.
        /// </summary>
        public class SelectedParamFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                string selected = state.tryGetSelectedParam();

                object result;
                if (selected == null)
                {
                    result = ObjectOption.createNone();
                }
                else
                {
                    result = ObjectOption.createValue(selected);
                }

                return result;
            }

            public SelectedParamFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// True exactly when a parameter is selected; the selection is all that matters, not which
        /// parameter it is.
        /// </summary>
        public class EditEnabledFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                bool result = state.tryGetSelectedParam() != null;
                return result ? Boolean.TRUE : Boolean.FALSE;
            }

            public EditEnabledFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Opens the parameter editor for the selected parameter. On OK it replaces that parameter
        /// in the definition and in the mapping and selects it under its possibly new name; cancel
        /// leaves the state as it was, and any other result throws.
        /// </summary>
        public class EditParamHandler : Proc
        {
            private FunctionEditorDialog dialog;
            public virtual void run()
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();
                
                string paramName = state.tryGetSelectedParam();
                Err.errN(paramName);
                ParamEditorDialogInput edin = dialog.getParamEditorInput(state, paramName);
                // The last argument is the parameter list with this parameter removed, built by
                // the helper. The state itself changes only if the editor returns OK.
                ParamEditorDialogResult result = FunctionParameterEditorDialog.show(dialog.pc, dialog.cf, dialog.dictionary, edin, FunctionEditorDialogHelper.remove(state.getDef().getParams(), paramName));

                if (result.isOK())
                {
                    ParamEditorDialogState editState = result.asOK();
                    Function fun = state.getDef();

                    // The index is looked up by the old name, because the edit may rename the
                    // parameter. The index is used only for the removal; the edited parameter is
                    // then put in through add.
                    int idx = FunctionEditorDialogHelper.findParamIdx(fun.getParams(), paramName);
                    fun = fun.setParams(fun.getParams().remove(idx));

                    fun = fun.setParams(fun.getParams().add(editState.getParam()));
                    state = state.setDef(fun);
                    // The mapping's definition is refreshed after setDef, so the SQL mapping
                    // carries the same parameter list as the definition.
                    state = state.setMapping(state.getMapping().setDef(fun));

                    // The selection follows the parameter under its new name, so the list keeps it
                    // highlighted.
                    state = state.setSelectedParam(editState.getParam().getName());

                    dialog.stateSM.set(state);
                }
                else if (result.isCancel())
                {
                }
                else throw Err.errM(result);

            }

            public EditParamHandler(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        public class DeleteEnabledFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                bool result = state.tryGetSelectedParam() != null;
                return result ? Boolean.TRUE : Boolean.FALSE;
            }

            public DeleteEnabledFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Asks for confirmation through WarnDeleteDialog. On true it removes the selected
        /// parameter, moves the selection to the name chosen by tryUpdateSelectedParam and keeps
        /// the mapping in step; on false nothing changes.
        /// </summary>
        public class DeleteParamHandler : Proc
        {
            private FunctionEditorDialog dialog;
            public virtual void run()
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();
                string paramName = state.tryGetSelectedParam();
                Err.errN(paramName);

                bool result = WarnDeleteDialog.doDelete(dialog.pc, dialog.cf, dialog.dictionary, null);
                if (result)
                {
                    Function fun = state.getDef();
                    FunctionParams fParams = fun.getParams();
                    int index = FunctionEditorDialogHelper.findParamIdx(fParams, paramName);
                    // The new selection is computed from the list as it was before the parameter
                    // is removed.
                    string selected = FunctionEditorDialogHelper.tryUpdateSelectedParam(fParams, paramName);

                    fun = fun.setParams(fParams.remove(index));
                    state = state.setSelectedParam(selected);
                    state = state.setDef(fun);
                    state = state.setMapping(state.getMapping().setDef(fun));

                    dialog.stateSM.set(state);
                }
            }

            public DeleteParamHandler(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Enabled when a parameter is selected and it is not the first one. Example: with params
        /// (a, b), selecting b gives true and selecting a gives false.
        /// </summary>
        public class MoveUpEnabledFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                // The && short-circuit keeps isFirstParamSelected from running when nothing is
                // selected.
                bool result = state.tryGetSelectedParam() != null && !isFirstParamSelected(state);
                return result ? Boolean.TRUE : Boolean.FALSE;
            }

            bool isFirstParamSelected(FunctionEditorDialogState state)
            {
                string selected = state.tryGetSelectedParam();
                FunctionParams fParams = state.getDef().getParams();
                // get(0) needs at least one parameter. A selected name comes from the list, and
                // the ensure call states that the list is not empty.
                Err.ensure(fParams.size() > 0);
                return StringImpl.equals(fParams.get(0).getName(), selected);
            }

            public MoveUpEnabledFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Swaps the selected parameter with the one before it; the selection stays on it because
        /// it is held by name. Example: (a, b, c) with c selected gives pos 2, a swap with position
        /// 1, and (a, c, b).
        /// </summary>
        public class MoveUpHandler : Proc
        {
            private FunctionEditorDialog dialog;
            public virtual void run()
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();
                string paramName = state.tryGetSelectedParam();
                Err.errN(paramName);
                int pos = dialog.getParamPos(state, paramName);
                state = dialog.swapParams(state, pos, pos - 1);
                dialog.stateSM.set(state);
            }

            public MoveUpHandler(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Enabled when a parameter is selected and it is not the last one. Example: with params
        /// (a, b), selecting a gives true and selecting b gives false.
        /// </summary>
        public class MoveDownEnabledFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                bool result = state.tryGetSelectedParam() != null && !isLastParamSelected(state);
                return result ? Boolean.TRUE : Boolean.FALSE;
            }

            bool isLastParamSelected(FunctionEditorDialogState state)
            {
                string selected = state.tryGetSelectedParam();
                FunctionParams fParams = state.getDef().getParams();
                Err.ensure(fParams.size() > 0);
                // The last index is size minus one; the ensure call above rules out an empty list,
                // which would make it -1.
                return StringImpl.equals(fParams.get(fParams.size() - 1).getName(), selected);
            }

            public MoveDownEnabledFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Swaps the selected parameter with the one after it. Example: (a, b, c) with a selected
        /// gives pos 0, a swap with position 1, and (b, a, c).
        /// </summary>
        public class MoveDownHandler : Proc
        {
            private FunctionEditorDialog dialog;
            public virtual void run()
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();
                string paramName = state.tryGetSelectedParam();
                Err.errN(paramName);
                int pos = dialog.getParamPos(state, paramName);
                state = dialog.swapParams(state, pos, pos + 1);
                dialog.stateSM.set(state);
            }

            public MoveDownHandler(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Opens the parameter editor in new mode together with the current parameter list. On OK
        /// it adds the new parameter, selects it by name and refreshes the mapping's definition;
        /// cancel does nothing, and any other result throws.
        /// </summary>
        public class NewParamHandler : Proc
        {
            private FunctionEditorDialog dialog;
            public virtual void run()
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)dialog.stateSM.get();

                ParamEditorDialogInput edin = ParamEditorDialogInput.createNew();
                // The state is read before the editor opens and is reused after it returns;
                // stateSM is not read again in between.
                ParamEditorDialogResult result = FunctionParameterEditorDialog.show(dialog.pc, dialog.cf, dialog.dictionary, edin, FunctionData.create(state.getDef().getParams()));

                if (result.isOK())
                {
                    ParamEditorDialogState editState = result.asOK();
                    Function fun = state.getDef();

                    fun = fun.setParams(fun.getParams().add(editState.getParam()));
                    state = state.setDef(fun);

                    state = state.setSelectedParam(editState.getParam().getName());
                    state = state.setMapping(state.getMapping().setDef(fun));

                    dialog.stateSM.set(state);
                }
                else if (result.isCancel())
                {
                }
                else throw Err.errM(result);

            }

            public NewParamHandler(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Returns the stored StringInput, valid or not, so the field shows exactly what was last
        /// typed.
        /// </summary>
        public class FunNameFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                return ((FunctionEditorDialogState)o).getErName();
            }

            public FunNameFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// A valid name updates the function reference and, through the helper, the entity input
        /// tied to the function; an invalid one, semantic or syntactic, leaves both unchanged. In
        /// every case handled, the StringInput itself is stored. Example: typing a name that
        /// already exists gives a semantic invalid input, so the earlier function reference stays
        /// in the state while the field shows the new text.
        /// </summary>
        public class FunNameSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                StringInput input = (StringInput)o;
                if (input.isValid())
                {
                    state = state.setFunRef(input.asValid());
                    state = FunctionEditorDialogHelper.updateEntityInputForFunction(state, input.asValid());
                }
                else if (input.isSemInvalid() || input.isSynInvalid())
                {
                }
                else throw Err.errM(input);

                state = state.setErName(input);

                dialog.stateSM.set(state);
            }

            public FunNameSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        public class MappingNameFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                // Returns the stored SQL name input, valid or not, for the mapping name field.
                return ((FunctionEditorDialogState)o).getMappingName();
            }

            public MappingNameFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// A valid input renames the SQL mapping; an invalid one only records the StringInput, so
        /// the mapping keeps its last valid name.
        /// </summary>
        public class MappingNameSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                StringInput input = (StringInput)o;
                if (input.isValid())
                {
                    SQLFunction mapping = state.getMapping();
                    mapping = mapping.setName(input.asValid());
                    state = state.setMapping(mapping);
                }
                else if (input.isSemInvalid() || input.isSynInvalid())
                {
                }
                else throw Err.errM(input);

                state = state.setMappingName(input);

                dialog.stateSM.set(state);
            }

            public MappingNameSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Marks a name as semantically invalid when funsData already has a function under that
        /// key, using the dictionary message together with the name. Any other string is valid as
        /// given.
        /// </summary>
        public class FunNameValidator : Validator
        {
            private FunctionEditorDialog dialog;
            public virtual ValidationResult validate(object o)
            {
                ValidationResult result;
                string name = (string)o;

                if (dialog.funsData.getFuns().hasKey(name))
                {
                    result = ValidationResult.createSemInvalid(InvalidString.create((string)dialog.dictionary.get(MessageDictLabelKeys.getMetadataFunExists()).get(), name));
                }
                else result = ValidationResult.createValid(o);

                return result;
            }

            public FunNameValidator(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Accepts every value unchanged, so the SQL name is never checked against the existing
        /// functions.
        /// </summary>
        public class MappingNameValidator : Validator
        {
            private FunctionEditorDialog dialog;
            public virtual ValidationResult validate(object o)
            {
                return ValidationResult.createValid(o);
            }

            public MappingNameValidator(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Wraps the current return type in an ObjectOption for the drop-down; the result is always
        /// a value, never none.
        /// </summary>
        public class ReturnTypeFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                return ObjectOption.createValue(((FunctionEditorDialogState)o).getDef().getReturnType());
            }

            public ReturnTypeFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Stores the chosen return type in the definition and lets updateFunDefInMapping carry the
        /// new definition into the mapping. A none selection throws, as does any other option kind.
        /// </summary>
        public class ReturnTypeSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                ObjectOption opt = (ObjectOption)o;
                if (opt.isValue())
                {
                    Function fun = state.getDef();
                    fun = fun.setReturnType((ReturnType)opt.asValue());
                    state = state.setDef(fun);
                    state = FunctionEditorDialogHelper.updateFunDefInMapping(state, fun);
                    dialog.stateSM.set(state);
                }
                else if (opt.isNone())
                {
                    throw Err.err();
                }
                else throw Err.errM(opt);
            }

            public ReturnTypeSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Turns a return type into its dictionary label. All simple types share one label,
        /// whatever their data type, and any other kind throws.
        /// </summary>
        public class ReturnTypeConverter : ListFilter
        {
            private FunctionEditorDialog dialog;
            public virtual ListItem convert(object o)
            {
                ReturnType rt = (ReturnType)o;
                ListItem item;
                if (rt.isSimple())
                {
                    item = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataFunctionSimpleTypeValue()).get(), null, null, null);
                }
                else if (rt.isTable())
                {
                    item = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataFunctionTableType()).get(), null, null, null);
                }
                else if (rt.isUnknown())
                {
                    item = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataFunctionUnknownType()).get(), null, null, null);
                }
                else throw Err.errM(rt);

                return item;
            }

            public ReturnTypeConverter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        public class FunctKindFilter : Filter
        {
            private FunctionEditorDialog dialog;
            /// <summary>
            /// Reads the kind from the mapping, which is the value that FunctKindSetter writes.
            /// </summary>
            public virtual object filter(object o)
            {
                return ObjectOption.createValue(((FunctionEditorDialogState)o).getMapping().getKind());
            }

            public FunctKindFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Changes only the mapping's kind and leaves the function definition as it is. A none
        /// selection throws.
        /// </summary>
        public class FunctKindSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                ObjectOption opt = (ObjectOption)o;
                if (opt.isValue())
                {
                    SQLFunction mapping = state.getMapping();
                    mapping = mapping.setKind((FunctKind)opt.asValue());
                    state = state.setMapping(mapping);
                    dialog.stateSM.set(state);
                }
                else if (opt.isNone())
                {
                    throw Err.err();
                }
                else throw Err.errM(opt);    
            }
            
            public FunctKindSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Labels function and procedure from the dictionary. A query kind throws, and
        /// getFunctKindModel never offers one; any other kind throws as well.
        /// </summary>
        public class FunctKindConverter : ListFilter
        {
            private FunctionEditorDialog dialog;
            public virtual ListItem convert(object o)
            {
                FunctKind fk = (FunctKind)o;
                ListItem result;
                if (fk.isFunc())
                {
                    result = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataFunctionType()).get(), null, null, null);
                }
                else if (fk.isProc())
                {
                    result = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataProcedureType()).get(), null, null, null);
                }
                else if (fk.isQuery())
                {
                    throw Err.err();
                }
                else throw Err.errM(fk);

                return result;
            }

            public FunctKindConverter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Shows the data type of a simple return type, or String when the return type is table or
        /// unknown. The drop-down therefore always has a value, even while it is disabled.
        /// </summary>
        public class SimpleTypeFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                ReturnType rt = ((FunctionEditorDialogState)o).getDef().getReturnType();
                object result;
                if (rt.isSimple())
                {
                    result = ObjectOption.createValue(rt.asSimple());
                }
                else if (rt.isTable())
                {
                    result = ObjectOption.createValue(DataType.createString());
                }
                else if (rt.isUnknown())
                {
                    result = ObjectOption.createValue(DataType.createString());
                }
                else throw Err.errM(rt);

                return result;
            }

            public SimpleTypeFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// Any chosen data type turns the return type into a simple one of that type and updates
        /// the mapping. This holds even if the return type was table or unknown; in those cases
        /// SimpleTypeEnabledFilter keeps the field disabled.
        /// </summary>
        public class SimpleTypeSetter : ArgProc
        {
            private FunctionEditorDialog dialog;
            public virtual void run(object o)
            {
                FunctionEditorDialogState state = dialog.getCurrentState();
                ObjectOption opt = (ObjectOption)o;

                if (opt.isValue())
                {
                    Function fun = state.getDef();
                    fun = fun.setReturnType(ReturnType.createSimple((DataType)opt.asValue()));
                    state = state.setDef(fun);
                    state = FunctionEditorDialogHelper.updateFunDefInMapping(state, fun);
                    dialog.stateSM.set(state);
                }
                else if (opt.isNone())
                {
                    throw Err.err();
                }
                else throw Err.errM(opt);
            }

            public SimpleTypeSetter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        /// <summary>
        /// True only for simple return types. Table and unknown disable the data type field, and
        /// any other kind throws.
        /// </summary>
        public class SimpleTypeEnabledFilter : Filter
        {
            private FunctionEditorDialog dialog;
            public virtual object filter(object o)
            {
                FunctionEditorDialogState state = (FunctionEditorDialogState)o;
                ReturnType rt = state.getDef().getReturnType();
                object result;
                if (rt.isSimple())
                {
                    result = java.lang.Boolean.TRUE;
                }
                else if (rt.isTable() || rt.isUnknown())
                {
                    result = java.lang.Boolean.FALSE;
                }
                else throw Err.errM(rt);

                return result;
            }

            public SimpleTypeEnabledFilter(FunctionEditorDialog outer)
            {
                dialog = outer;
            }
        }

        #endregion Inner classes
    }
}
