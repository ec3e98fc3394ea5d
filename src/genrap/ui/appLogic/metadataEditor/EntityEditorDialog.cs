/*
 * Edits one metadata entity (its name, SQL table name, table driver, attribute list and primary
 * key columns) in an OK/Cancel dialog and returns the edited state when the user confirms. Every
 * field, list and button reads the current EntityEditorDialogState through a FilterModel built on
 * one SimpleModel. The setters and button handlers build a replacement state and write it back
 * with set, so all bound views refresh together. Adding or editing an attribute opens
 * AttrEditorDialog, and removing one asks for confirmation first. Auto retrieval queries the
 * server for the table's columns and updates the state with the supported ones. The constructor
 * prepares the state, and doShow then builds the content and shows it.
 */
using System;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.metadataEditor
{
    /// <summary>
    /// Nested filter, setter and procedure classes each keep a reference to an instance of this
    /// class, which gives them its state model, dictionary and services; the outer methods only
    /// construct and wire them.
    /// </summary>
    public class EntityEditorDialog
    {
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.compLib.@base.CompsFactory cf;
        /// <summary>
        /// Supplies every title, label, button text and validation message model; it is also handed
        /// unchanged to the child dialogs, the validator helper and the metadata query.
        /// </summary>
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Holds the current EntityEditorDialogState, and every FilterModel in this class is built
        /// on its model; handlers that change something write a complete replacement state back
        /// with set.
        /// </summary>
        private readonly ocean.models.SimpleModel stateSM;
        /// <summary>
        /// Chosen once in the constructor, either the new-entity title or the edit-entity title,
        /// depending on the input kind.
        /// </summary>
        private readonly ocean.models.Model titleM;
        /// <summary>
        /// Existing entities: its relations seed a new entity's state, its entity definitions drive
        /// the duplicate-name check, and it feeds the initial table name and attribute data
        /// helpers.
        /// </summary>
        private readonly genrap.ui.appLogic.metadataEditor.types.EntitiesData entitiesData;
        /// <summary>
        /// Fixed at construction: false for a function return type entity or a return type editor,
        /// true otherwise; it governs only the entity name field.
        /// </summary>
        private readonly ocean.models.Model canEditErName;
        /// <summary>
        /// Read for the ODDL state that gates the retrieve button, and passed to the metadata
        /// query.
        /// </summary>
        private readonly genrap.logic.intf.appliers.ServerState serverState;
        /// <summary>
        /// Used only for auto retrieval, where it is passed to UserQueryUtil.tryGetMetadata
        /// together with exprTextFunc and fArgsDialog.
        /// </summary>
        private readonly genrap.odl.intf.ODDLDataSource dataSource;
        private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
        private readonly genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog;
        /// <summary>
        /// Shows the generic unknown-error message when retrieval returns null.
        /// </summary>
        private readonly genrap.ui.appLogic.dialogs.ErrorDialog errorDialog;
        /// <summary>
        /// True when the dialog edits a function's return type; it locks the entity name, is
        /// forwarded to every AttrEditorDialog and selects the default ordinal position text. The
        /// static show always passes false.
        /// </summary>
        private readonly bool isFunReturnTypeEditor;

        /// <summary>
        /// Entry point for the ordinary entity editor. It always passes false for
        /// isFunReturnTypeEditor; code that needs true must use the public constructor with
        /// createContent and getState, since doShow has no access modifier and is therefore
        /// private.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogResult show(
            genrap.ui.framework.ParentComp pc,
            genrap.ui.compLib.@base.CompsFactory cf,
            genrap.ui.lang.Dictionary dictionary,
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput input,
            genrap.ui.appLogic.metadataEditor.types.EntitiesData entitiesData,
            genrap.logic.intf.appliers.ServerState serverState,
            genrap.odl.intf.ODDLDataSource dataSource,
            genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
            genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog,
            genrap.ui.appLogic.dialogs.ErrorDialog errorDialog
        )
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog =
                new genrap.ui.appLogic.metadataEditor.EntityEditorDialog(pc, cf, dictionary, input, entitiesData, false, serverState,
                                       dataSource, exprTextFunc, fArgsDialog, errorDialog);
            // The instance exists only for this call, so its state is dropped unless the result is
            // OK and carries it out.
            return dialog.doShow();
        }

        /// <summary>
        /// Stores the services, then builds the initial state, the title and the name-edit flag.
        /// The state model must be assigned before isEntityFunctionReturnType runs below, because
        /// that method reads the current state from it.
        /// </summary>
        public EntityEditorDialog(
            genrap.ui.framework.ParentComp pc,
            genrap.ui.compLib.@base.CompsFactory cf,
            genrap.ui.lang.Dictionary dictionary,
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput input,
            genrap.ui.appLogic.metadataEditor.types.EntitiesData entitiesData,
            bool isFunReturnTypeEditor,
            genrap.logic.intf.appliers.ServerState serverState,
            genrap.odl.intf.ODDLDataSource dataSource,
            genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
            genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog,
            genrap.ui.appLogic.dialogs.ErrorDialog errorDialog
        )
        {
            this.pc = pc;
            this.cf = cf;
            this.dictionary = dictionary;
            this.entitiesData = entitiesData;
            this.dataSource = dataSource;
            this.serverState = serverState;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            this.errorDialog = errorDialog;
            this.isFunReturnTypeEditor = isFunReturnTypeEditor;

            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState initialState = null;

            // Input must be either new or edit; any other kind throws, so titleM and the initial
            // state are always set after this block.
            if (input.isNew())
            {
                // A new entity gets a generated state with no preset entity name, so the default
                // table name fills both name fields.
                initialState = createEmptyState(dictionary, entitiesData, null);
                titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataNewEntityDialog());
            }
            else if (input.isEdit())
            {
                titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataEditEntityDialog());
                // For an edit, the input itself carries the whole state to start from, including
                // its mapping, attributes and relations.
                initialState = input.asEdit();
            }
            else
            {
                throw Err.errM(input);
            }

            // All fields below read from and write to this single state model; each setter builds
            // a new state and sets it, so the UI models refresh from one source.
            stateSM = new ocean.models.SimpleModel(initialState);

            // The entity name is read only when editing a function return type, either because the
            // entity itself is marked as a return entity or the dialog was opened as a return type
            // editor.
            if (this.isEntityFunctionReturnType() || this.isFunReturnTypeEditor)
            {
                // ConstModel keeps this value for the dialog's whole life; it is decided once,
                // from the initial state and the constructor flag.
                canEditErName = new ocean.models.ConstModel(java.lang.Boolean.FALSE);
            }
            else
            {
                canEditErName = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
            }
        }

        /// <summary>
        /// Builds the state for a new entity: default driver, no attributes, no primary key
        /// columns, no selection and nothing removed, with the relations taken from the existing
        /// entities data.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState createEmptyState(
          genrap.ui.lang.Dictionary dictionary,
          genrap.ui.appLogic.metadataEditor.types.EntitiesData entitiesData,
          string initErNameOrNull
        )
        {
            // The default table name depends only on the dictionary and the existing entities
            // data, so two new entities created against the same data start with the same default.
            string initTableName = EntityEditorDialogHelper.getInitialTableName(dictionary, entitiesData);
            // When no entity name is given, the initial table name is also used as the entity
            // name, so a new entity starts with matching names.
            string initErName = initErNameOrNull != null ? initErNameOrNull : initTableName;
            // Example: with a null name and a helper result T, the er name input, the mapping name
            // input, the mapping's entity name, the SQL table and the entity name are all T, while
            // the third string input starts as a valid empty string.
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState result =
               genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState.create(
                 ui.appLogic.dialog.types.StringInput.createValid(initErName),
                 ui.appLogic.dialog.types.StringInput.createValid(initTableName),
                 ui.appLogic.dialog.types.StringInput.createValid(""),
                 genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping.create(
                   initErName,
                   odl.intf.types.erschema.SQLTableDef.createSqlTableName(initTableName),
                   genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping.EMPTY,
                   odl.intf.types.erschema.PKColumns.EMPTY,
                   false,
                   odl.intf.types.erschema.SQLTableDriver.createDefault()
                 ),
                 genrap.ui.appLogic.metadataEditor.types.Entity.create(initErName, metadataEditor.types.RecAttrType.EMPTY, false),
                 null,
                 entitiesData.getRels(),
                 genrap.ui.appLogic.metadataEditor.types.RemovedAttrs.EMPTY
               );
            return result;
        }

        /// <summary>
        /// Builds fresh content with createContent on each call and converts the dialog outcome
        /// into an EntityEditorDialogResult.
        /// </summary>
        genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogResult doShow()
        {
            genrap.ui.appLogic.dialog.types.DialogResult dialogResult =
               genrap.ui.appLogic.dialog.OkCancelDialog.show(
                 pc,
                 cf,
                 titleM,
                 createContent(),
                 dictionary);
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogResult result;
            // The result holds the state only when the user confirms; any outcome other than OK or
            // cancel throws.
            if (dialogResult.isOK())
            {
                // getState is read after show returns, so the OK result carries every change the
                // bound fields and buttons wrote into the state model.
                result = genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogResult.createOK(getState());
            }
            else if (dialogResult.isCANCEL())
            {
                result = genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogResult.createCancel();
            }
            else
            {
                throw Err.errM(dialogResult);
            }
            return result;
        }

        /// <summary>
        /// Each factory below returns a new wrapper bound to this instance; setters write into the
        /// shared state model and the FilterModel getters project one part of it for an input
        /// field.
        /// </summary>
        private ocean.common.ArgProc getERNameSetter()
        {
            ocean.common.ArgProc result =
               new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.ErNameSetter(this);
            return result;
        }

        private ocean.common.ArgProc getNamedDriverNameSetter()
        {
            ocean.common.ArgProc result =
               new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.NamedDriverNameSetter(this);
            return result;
        }

        /// <summary>
        /// The field shows the stored input, valid or not, rather than the entity's last valid
        /// name.
        /// </summary>
        private ocean.models.Model getERNameModel()
        {
            ocean.models.Model result =
              new ocean.models.FilterModel(stateSM.getModel(),
              new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.ErNameFilter(this));
            return result;
        }

        /// <summary>
        /// Shows the mapping name input exactly as MappingNameSetter stored it, which can differ
        /// from the mapping's SQL table when the input is invalid.
        /// </summary>
        private ocean.models.Model getMappingNameModel()
        {
            ocean.models.Model result =
              new ocean.models.FilterModel(stateSM.getModel(),
              new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.MappingNameFilter(this));
            return result;
        }

        /// <summary>
        /// The typed driver name input is kept apart from the driver in the mapping, which only
        /// changes when a valid name is entered.
        /// </summary>
        private ocean.models.Model getNamedDriverNameModel()
        {
            ocean.models.Model result =
              new ocean.models.FilterModel(
                stateSM.getModel(),
                 new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.NamedDriverNameFilter(this));
            return result;
        }

        /// <summary>
        /// Virtual, so a subclass can replace the whole layout while the state handling in getState
        /// stays the same.
        /// </summary>
        virtual public genrap.ui.appLogic.dialog.DialogContent createContent()
        {
            // NewGridLayout places each child by the constraint passed alongside it in the add
            // calls of fillMainPanel.
            genrap.ui.framework.Panel mainPanel =
               genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());

            genrap.ui.appLogic.dialog.DialogContent content =
               new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getMetadataEntityDialog()),
               mainPanel.getHandle());

            // The focus transfer of the name group is returned so the dialog can put initial focus
            // on the first entry.
            ocean.common.Proc firstEntryFocusTransfer = fillMainPanel(mainPanel, content);
            // Registered on the content before it is returned, so OkCancelDialog.show receives it
            // together with the panel.
            content.setInitialFocusTransfer(firstEntryFocusTransfer);
            return content;
        }

        /// <summary>
        /// Creates the three text fields and the driver drop-down as one edit group, then adds the
        /// return-type label, the group, an attributes divider, the attribute list with its button
        /// column, and the retrieve button. It returns the group's focus transfer.
        /// </summary>
        private ocean.common.Proc fillMainPanel(
            genrap.ui.framework.Panel mainPanel,
            genrap.ui.appLogic.dialog.DialogContent content
        )
        {
            // ErNameValidator rejects names of existing entities; getStringValidator wraps it with
            // the dictionary's name subject label.
            genrap.ui.appLogic.dialog.StringValidator erNameValidator = ui.appLogic.dialog.ValidatorHelper.getStringValidator(
               new metadataEditor.EntityEditorDialog.ErNameValidator(this),
                 dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataNameSubject()),
                 dictionary);

            // The table and driver name validators accept every value, so these fields get
            // whatever checks getStringValidator applies around them and no more; both share the
            // SQL name subject label.
            genrap.ui.appLogic.dialog.StringValidator tableNameValidator = ui.appLogic.dialog.ValidatorHelper.getStringValidator(
              new metadataEditor.EntityEditorDialog.TableNameValidator(this),
               dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataSqlNameSubject()),
               dictionary);

            genrap.ui.appLogic.dialog.StringValidator driverNameValidator = ui.appLogic.dialog.ValidatorHelper.getStringValidator(
              new metadataEditor.EntityEditorDialog.DriverNameValidator(this),
              dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataSqlNameSubject()),
              dictionary);

            // All three text fields share this width of 20 character units; the driver drop-down
            // is given width 0 in createEntityDriverInput.
            genrap.ui.framework.types.CharGraphicUnit entryWidthGU =
                genrap.ui.framework.types.CharGraphicUnit.create(20);

            // Editable according to canEditErName, so it is locked for function return types and
            // editable otherwise for the dialog's whole life.
            genrap.ui.appLogic.dialog.InputField erNameInput =
               ui.appLogic.dialog.InputField.createStr(
                  getERNameModel(), getERNameSetter(),
                  dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityErName()),
                  erNameValidator,
                  entryWidthGU,
                  canEditErName,
                  ui.appLogic.dialog.ToStringFilterHelper.getFromAny(),
                  content);
            // The table name field takes CompsHelper.MODEL_TRUE for its enabled model, the same
            // model the attribute list and add button use, instead of a state-derived one.
            genrap.ui.appLogic.dialog.InputField postgressTableNameInput =
               ui.appLogic.dialog.InputField.createStr(
                 getMappingNameModel(),
                 getMappingNameSetter(),
                 dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityMappingName()),
                 tableNameValidator,
                 entryWidthGU,
                 helpers.CompsHelper.MODEL_TRUE,
                 ui.appLogic.dialog.ToStringFilterHelper.getFromAny(),
                 content);
            // Enabled through getCanEditDriverName, which follows the mapping's current driver, so
            // picking the named entry in the drop-down unlocks this field.
            genrap.ui.appLogic.dialog.InputField driverNameInput =
               ui.appLogic.dialog.InputField.createStr(
                  getNamedDriverNameModel(),
                  getNamedDriverNameSetter(),
                  dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityNamedDriverName()),
                  driverNameValidator,
                  entryWidthGU,
                  getCanEditDriverName(),
                  ui.appLogic.dialog.ToStringFilterHelper.getFromAny(),
                  content);

            // Each add call returns the array to keep using, so every result is reassigned to the
            // same variable.
            ui.appLogic.dialog.InputField.Array inputFieldArray =
               ui.appLogic.dialog.InputField.Array.EMPTY;

            inputFieldArray = inputFieldArray.add(erNameInput);
            inputFieldArray = inputFieldArray.add(postgressTableNameInput);
            inputFieldArray = inputFieldArray.add(createEntityDriverInput());
            inputFieldArray = inputFieldArray.add(driverNameInput);

            // createGroup combines the four fields into one component that exposes a single focus
            // transfer.
            genrap.ui.framework.CompHandle nameCompHandle =
               ui.appLogic.comps.EditBox.createGroup(cf, inputFieldArray);
            ocean.common.Proc nameFocusTransfer = nameCompHandle.getFocusTransfer();

            // The explanatory label only appears for return type entities, which is why the name
            // group starts on the second row.
            if (isEntityFunctionReturnType())
            {
                // The label text is a dictionary message filled with the entity name model, so it
                // shows the entity's current name; whether the label exists is decided once, while
                // the panel is built.
                mainPanel.add(
                   cf.createTextLabel(dictionary.get(
                     genrap.lang.helpers.MessageDictLabelKeys.getMetadataEntityIsFunctionReturnType(),
                     getEntityNameModel())),
                     ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1));
            }

            // The name group uses the same constraint whether or not the return-type label was
            // added above it.
            mainPanel.add(nameCompHandle,
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2,
                ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));

            // Its first pair of constraint arguments, 0 to 3, is wider than the list's 0 to 1, so
            // the divider reaches across both the list and the button column.
            mainPanel.add(cf.createDivider(
                dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityAttributes())),
               ui.appLogic.layouts.NewGridLayout.createConstrain(0, 3, 2, 3,
               ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS, 1.0, 0.0)
            );

            // The list is bound to the sorted attribute names and the current selection in the
            // state; see createAttrsList.
            mainPanel.add(
                createAttrsList(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 3, 4,
                ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS)
            );

            // Add, edit and remove get their own grid, placed by the second argument pairs 0 to 1,
            // 1 to 2 and 2 to 3 within it.
            genrap.ui.framework.Panel attrButtonPanel =
                genrap.ui.framework.FrameworkCreator.createPanel(new ui.appLogic.layouts.NewGridLayout());
            attrButtonPanel.add(
                createNewAttrButton(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1,
                ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            attrButtonPanel.add(
                createEditAttrButton(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2,
                ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            attrButtonPanel.add(
                createRemoveAttrButton(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3,
                ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));

            // The button panel shares the list's 3 to 4 arguments and takes 1 to 2 for the first
            // pair, which puts it beside the list.
            mainPanel.add(attrButtonPanel.getHandle(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 3, 4));

            // The retrieve button comes last; its enabled state depends on both the table name in
            // the state and the server's ODDL state.
            mainPanel.add(createRetrieveMetadataButton(),
                ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 4, 5,
                ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS, 1.0, 0.0,
                ui.appLogic.layouts.NewGridLayout.BEGIN,
                ui.appLogic.layouts.NewGridLayout.STRETCH)
            );

            return nameFocusTransfer;
        }

        /// <summary>
        /// Recomputed from the state model on every change, unlike canEditErName, which is fixed in
        /// the constructor.
        /// </summary>
        private ocean.models.Model getCanEditDriverName()
        {
            ocean.models.Model result =
                new ocean.models.FilterModel(
                    stateSM.getModel(),
                    new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.CanEditDriverNameFilter(this));
            return result;
        }

        /// <summary>
        /// Reads the current state, so it only works once stateSM has been assigned in the
        /// constructor.
        /// </summary>
        private bool isEntityFunctionReturnType()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog e = this;
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = e.getCurrentState();
            return state.getEntity().getIsReturnEntity();
        }

        /// <summary>
        /// Used only by the return-type label, to show the entity's current name.
        /// </summary>
        private ocean.models.Model getEntityNameModel()
        {
            ocean.models.Model result =
                new ocean.models.FilterModel(
                    stateSM.getModel(),
                    new metadataEditor.EntityEditorDialog.EntityNameFilter(this));
            return result;
        }

        /// <summary>
        /// The cast holds for every value set in this class, since stateSM is only ever given
        /// EntityEditorDialogState values here.
        /// </summary>
        private genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState getCurrentState()
        {
            ui.appLogic.metadataEditor.types.EntityEditorDialogState result =
                (ui.appLogic.metadataEditor.types.EntityEditorDialogState)stateSM.get();
            return result;
        }

        /// <summary>
        /// Wires the attribute list to three views of the state: the sorted names as the values,
        /// the selected attribute as an option, and a setter that stores the user's choice.
        /// </summary>
        private genrap.ui.framework.CompHandle createAttrsList()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;
            ocean.models.Model valuesM =
                new ocean.models.FilterModel(
                    stateSM.getModel(),
                    new metadataEditor.EntityEditorDialog.AttrNamesFilter(this));

            ocean.common.ArgProc valueSetter = new metadataEditor.EntityEditorDialog.SelectedAttrSetter(this);

            ocean.models.Model valueM =
                new ocean.models.FilterModel(
                    stateSM.getModel(),
                    new metadataEditor.EntityEditorDialog.SelectedAttrFilter(this));

            genrap.ui.framework.CompHandle result =
                c.createList(valueSetter, valueM, valuesM, c.createAttrListDisplayFilter());
            return result;
        }

        private genrap.ui.compLib.@base.ListFilter createAttrListDisplayFilter()
        {
            genrap.ui.compLib.@base.ListFilter result =
                new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.AttrListDisplayFilter(this);
            return result;
        }

        /// <summary>
        /// Creates a list 10 rows high and 32 characters wide whose ListAction binds the given
        /// setter, selection model, values model and item filter.
        /// </summary>
        private genrap.ui.framework.CompHandle createList(
            ocean.common.ArgProc setter,
            ocean.models.Model getter,
            ocean.models.Model values,
            genrap.ui.compLib.@base.ListFilter filter)
        {
            genrap.ui.compLib.@base.ListAction listAction =
               new genrap.ui.compLib.@base.ListAction(
                 setter,
                 ui.appLogic.helpers.CompsHelper.MODEL_TRUE,
                 getter,
                 values,
                 filter
             );

            genrap.ui.framework.CompHandle result = cf.createNewList(
                genrap.ui.framework.types.RowGraphicUnit.create(10),                // height in rows
                genrap.ui.framework.types.CharGraphicUnit.create(32),               // width in chars
                listAction,
                null);
            return result;
        }

        /// <summary>
        /// Edit is enabled only while an attribute is selected, through HasSelectedAttrFilter;
        /// EditAttrProc depends on that.
        /// </summary>
        private genrap.ui.framework.CompHandle createEditAttrButton()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog d = this;
            ocean.models.Model hasSelectedAttrM =
                new ocean.models.FilterModel(
                    stateSM.getModel(),
                    new metadataEditor.EntityEditorDialog.HasSelectedAttrFilter(this));

            ocean.common.Proc bProcAddAttr =
                new metadataEditor.EntityEditorDialog.EditAttrProc(this);
            genrap.ui.framework.CompHandle result =
                d.createButton(bProcAddAttr, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getEdit()), hasSelectedAttrM);
            return result;

        }

        /// <summary>
        /// Builds the attribute dialog's edit input from the definition and mapping found by
        /// attrName. Both lookups are by name, so they work even when the two lists keep the
        /// attribute at different positions.
        /// </summary>
        private genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput getAttrEditorInput(
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state, string attrName)
        {
            genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping attrMapping =
                EntityEditorDialogHelper.findAttr(state.getMapping().getAttrs(), attrName);
            // A null result means the mapping has no stored ordinal position.
            java.lang.Integer attrOrdPos = attrMapping.tryGetOrdinalPos();

            // Example: a stored position of 3 gives the text 3; with none, the text comes from
            // AttrEditorDialogHelper for the current editor kind.
            string initOrdPosValue =
                AttrEditorDialogHelper.getInitialOrdPosValue(isFunReturnTypeEditor);
            // A stored ordinal position overrides the default initial value from the helper;
            // without one the default depends on whether this is a function return type editor.
            if (attrOrdPos != null)
            {
                string attOrdPosString = attrOrdPos.ToString();
                // Guards that the string form of the ordinal position is not null before it is
                // used as the initial value.
                Err.errN(attOrdPosString);
                initOrdPosValue = attOrdPosString;
            }

            // Every text input starts valid and is filled from the mapping; the current primary
            // key columns are passed in because the attribute dialog hands back a complete key
            // set, which replaces the old one.
            genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput result =
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput.createEdit(
                    genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState.create(
                        ui.appLogic.dialog.types.StringInput.createValid(attrName),
                        ui.appLogic.dialog.types.StringInput.createValid(attrMapping.getSqlColumn()),
                        ui.appLogic.dialog.types.StringInput.createValid(attrMapping.getSqlType()),
                        ui.appLogic.dialog.types.StringInput.createValid(initOrdPosValue),
                        attrMapping,
                        EntityEditorDialogHelper.findAttr(state.getEntity().getAttr(), attrName),
                        state.getMapping().getPkCols()
                    )
                );
            return result;
        }

        /// <summary>
        /// Add takes CompsHelper.MODEL_TRUE as its enabled model and opens the attribute dialog in
        /// new mode.
        /// </summary>
        private genrap.ui.framework.CompHandle createNewAttrButton()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;
            ocean.common.Proc bProcAddAttr =
                new metadataEditor.EntityEditorDialog.AddAttrProc(this);
            genrap.ui.framework.CompHandle result =
                c.createButton(bProcAddAttr, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getAdd()), helpers.CompsHelper.MODEL_TRUE);
            return result;
        }

        /// <summary>
        /// Every button in the dialog is built here: no image and no shortcut, with the given label
        /// and enabled models, and CompsHelper.EMPTY_PROC as the second argument of createButton.
        /// </summary>
        private genrap.ui.framework.CompHandle createButton(ocean.common.Proc handler, ocean.models.Model label, ocean.models.Model enabled)
        {
            genrap.ui.compLib.@base.Action action =
                new genrap.ui.compLib.@base.Action(
                    handler,
                    genrap.ui.framework.types.ImageOption.createNone(),
                    genrap.ui.compLib.types.Shortcut.createNone(),
                    label,
                    enabled,
                    null);

            genrap.ui.framework.CompHandle result =
                cf.createButton(action, helpers.CompsHelper.EMPTY_PROC);
            return result;
        }

        /// <summary>
        /// Remove is enabled by RemoveAttrEnabledFilter, which requires a selection just as the
        /// edit button's filter does.
        /// </summary>
        private genrap.ui.framework.CompHandle createRemoveAttrButton()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;
            genrap.ui.framework.CompHandle result =
                c.createButton(new metadataEditor.EntityEditorDialog.RemoveAttrProc(this),
                    dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getMetadataRemove()), c.getRemoveAttrEnabledModel());
            return result;
        }

        private genrap.ui.framework.CompHandle createRetrieveMetadataButton()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;
            genrap.ui.framework.CompHandle result =
                 c.createButton(new metadataEditor.EntityEditorDialog.AutoRetrieveProc(this),
                 dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getMetadataAutoRetrieve()),
                 c.getAutoRetrieveEnabledModel());
            return result;
        }

        /// <summary>
        /// Enabled only when the derived SQL table name is non-empty and the server is online; see
        /// AutoRetrieveEnabledFilter.
        /// </summary>
        private ocean.models.Model getAutoRetrieveEnabledModel()
        {
            ocean.models.Model result =
              new ocean.models.FilterModel(
                stateSM.getModel(),
                 new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.AutoRetrieveEnabledFilter(this));
            return result;
        }

        /// <summary>
        /// Maps the server state to the enabled flag: only online enables retrieval; retrieving,
        /// offline and no data source all disable it, and any other state throws.
        /// </summary>
        private java.lang.Boolean checkODDLState()
        {
            // Read afresh on every call instead of being cached, so each filter run sees the
            // server state at that moment.
            genrap.logic.intf.appliers.ODDLState oddlState = serverState.getOddlState();

            java.lang.Boolean result;

            if (oddlState.isOnline())
            {
                result = java.lang.Boolean.TRUE;
            }
            else if (
                 oddlState.isRetrieving()
              || oddlState.isOffline()
              || oddlState.isNoDataSource()
              )
            {
                result = java.lang.Boolean.FALSE;
            }
            else
            {
                throw Err.errM(oddlState);
            }

            return result;
        }

        private ocean.models.Model getRemoveAttrEnabledModel()
        {
            ocean.models.Model result =
              new ocean.models.FilterModel(
                stateSM.getModel(),
                 new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.RemoveAttrEnabledFilter(this));
            return result;
        }

        // remove attribute & update related mappings
        void removeAttr()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog d = this;
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = d.getCurrentState();
            // Remove is reachable only with a selection, which the remove button's enabled filter
            // enforces, and the selected name is guarded with Err.errN before use.
            string attrToRemove = state.tryGetSelectedAttr();
            Err.errN(attrToRemove);

            genrap.ui.appLogic.metadataEditor.types.RecAttrType attrsDef = state.getEntity().getAttr();
            // The index is looked up in the attribute definitions, and separately in the mapping
            // below, because the two lists are kept as separate collections and their positions
            // need not match.
            int attrToRemoveIndex = EntityEditorDialogHelper.find(attrsDef, attrToRemove);
            // The name to select next is computed before the attribute is removed, while it is
            // still in the list it is searched in.
            string attrToRemoveNextAttrName = EntityEditorDialogHelper.tryUpdateSelectedAttr(attrsDef, attrToRemove);

            // remove def
            genrap.ui.appLogic.metadataEditor.types.Entity entForUpdate = state.getEntity();
            // Example: removing b from definitions a, b, c finds index 1 and leaves a, c.
            entForUpdate = entForUpdate.setAttr(entForUpdate.getAttr().remove(attrToRemoveIndex));

            // remove mapping
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping entityMappingForUpdate = state.getMapping();
            int attrMappToRemoveIndex = EntityEditorDialogHelper.find(entityMappingForUpdate.getAttrs(), attrToRemove);
            entityMappingForUpdate = entityMappingForUpdate.setAttrs(entityMappingForUpdate.getAttrs().remove(attrMappToRemoveIndex));
            // The attribute is also dropped from the primary key columns, so a removed column
            // cannot remain part of the key.
            entityMappingForUpdate = entityMappingForUpdate.setPkCols(
                EntityEditorDialogHelper.removeFromPKCols(attrToRemove, entityMappingForUpdate.getPkCols()));

            // update state
            state = state.setMapping(entityMappingForUpdate);
            state = state.setEntity(entForUpdate);
            state = state.setSelectedAttr(attrToRemoveNextAttrName);
            // The removed name is recorded so that references to it elsewhere can be handled when
            // the result is applied.
            state = state.setRemovedAttrs(state.getRemovedAttrs().add(genrap.odl.intf.types.expr.AttrRef.create(attrToRemove)));
            // A single set call publishes the definition, mapping, selection and removed-attribute
            // changes together, so the list, selection and buttons refresh in one step.
            stateSM.set(state);
        }

        /// <summary>
        /// Builds the drop-down bound to the mapping's driver: EntityDriverFilter wraps the driver
        /// in an option and EntityDriverSetter writes the chosen one back.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createEntityDriverInput()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;

            ocean.models.Model valueM =
               new ocean.models.FilterModel(
                   stateSM.getModel(),
                   new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.EntityDriverFilter(this));

            ocean.common.ArgProc valueSetter = new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.EntityDriverSetter(this);

            // The driver choice stays editable even when the name is locked.
            ocean.models.Model canEditM = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
            // The display filter labels a driver by its kind alone, so the named entry reads the
            // same whatever name the driver carries.
            genrap.ui.compLib.@base.ListFilter entityDriverValueConvFilter = c.getEntityDriverConvertValueFilter();
            // The drop-down gets width 0, unlike the 20-unit text fields, and its choices come
            // from getEntityDriverModel.
            genrap.ui.appLogic.dialog.InputField result =
              genrap.ui.appLogic.dialog.InputField.createDropDown(
                valueM,
                valueSetter,
                dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityDriver()),
                genrap.ui.framework.types.CharGraphicUnit.create(0),
                canEditM,
                entityDriverValueConvFilter,
                c.getEntityDriverModel());
            return result;
        }

        /// <summary>
        /// Offers exactly two choices, the default driver and a named one; the named entry starts
        /// with an empty name that the driver name field then fills in.
        /// </summary>
        private ocean.models.Model getEntityDriverModel()
        {
            genrap.odl.intf.types.erschema.SQLTableDriver[] result = {
              genrap.odl.intf.types.erschema.SQLTableDriver.createDefault(),
              genrap.odl.intf.types.erschema.SQLTableDriver.createNamed("")
            };
            ocean.models.Model res = new ocean.models.ConstModel(result);

            return res;
        }

        private genrap.ui.compLib.@base.ListFilter getEntityDriverConvertValueFilter()
        {
            genrap.ui.compLib.@base.ListFilter result = new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.EntityDriverDisplayFilter(this);

            return result;
        }

        /// <summary>
        /// Public and virtual, so code that builds the dialog through the constructor can read the
        /// edited state without going through doShow.
        /// </summary>
        virtual public genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState getState()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog c = this;
            return c.getCurrentState();
        }

        private ocean.common.ArgProc getMappingNameSetter()
        {
            ocean.common.ArgProc argsProcedure =
              new genrap.ui.appLogic.metadataEditor.EntityEditorDialog.MappingNameSetter(this);

            return argsProcedure;
        }

        // retrieve column metadata from server into the SQL mapping
        private void autoRetrieveMetadata()
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog f = this;
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = f.getCurrentState();

            // The table name is derived the same way AutoRetrieveEnabledFilter derives it, and
            // that filter disables the button while the name is empty, so a click always reaches
            // here with a non-empty name.
            string sqlTableName = EntityEditorDialogHelper.getSQLTableName(MetadataEditorHelper.convertToERSchema(state.getMapping()));
            // The table name is concatenated into the query as is; the query is sent only to learn
            // the result columns, and whatever getSQLTableName returns for the mapping is what
            // reaches the server.
            string query = "SELECT * FROM " + sqlTableName;

            // The mapping's current driver is passed so the query runs against it; the call passes
            // empty function parameters and an empty expected-column array.
            genrap.ui.appLogic.mgrs.types.SPResOrError tmpRes =
              genrap.ui.appLogic.mgrs.dialogs.userquery.UserQueryUtil.tryGetMetadata(
                dataSource,
                serverState,
                state.getMapping().getDriver(),
                exprTextFunc,
                dictionary,
                query, odl.intf.types.erschema.FunctionParams.EMPTY, fArgsDialog, true,
                odl.intf.types.erschema.SPResultColArray.EMPTY, false);

            // A null result means no result and no error message came back, so a generic
            // unknown-error message is shown and the state is left unchanged.
            if (tmpRes == null)
            {
                errorDialog.show(
                  dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getMetadataErrorRetrievingTitle()),
                  dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getMetadataAutoRetrievingUnknown()));
            }
            else if (tmpRes.isRes())
            {
                genrap.odl.intf.types.erschema.SPResultColArray result = tmpRes.asRes();

                // Columns whose type is an error type are dropped before the state is updated, so
                // only integer, boolean, decimal, string and datetime columns become attributes;
                // an empty result after filtering is passed on as an empty array.
                result = f.filterOutUnsupportedCols(result);

                // The helper updates the state from the filtered columns, and the new state is set
                // only on this success path, so the error paths leave the state as it was.
                state = EntityEditorDialogHelper.updateRetrievedColumns(state, result);
                stateSM.set(state);
            }
            else if (tmpRes.isError())
            {
                // The server's error text is used as both the message and the details of the
                // message box.
                string error = tmpRes.asError();
                genrap.ui.appLogic.dialogs.DetailedMsgBox.show(
                  pc,
                  cf,
                  dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getMetadataErrorRetrievingTitle()),
                  new ConstModel(error),
                  new ConstModel(error),
                  dictionary);
            }
            else
            {
                // Any result that is neither a result nor an error is treated as an impossible
                // case and fails loudly.
                throw Err.errM(tmpRes);
            }
        }

        /// <summary>
        /// Keeps the remaining columns in their original order. Example: integer id, an error-typed
        /// x and string name give id, name.
        /// </summary>
        private genrap.odl.intf.types.erschema.SPResultColArray filterOutUnsupportedCols(
            genrap.odl.intf.types.erschema.SPResultColArray array)
        {
            genrap.ui.appLogic.metadataEditor.EntityEditorDialog d = this;

            genrap.odl.intf.types.erschema.SPResultColArray result = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;

            for (int i = 0; i < array.size(); i++)
            {
                genrap.odl.intf.types.erschema.SPResultCol col = array.get(i);
                // isError throws for a type outside the known kinds, so one unexpected column
                // aborts the whole retrieval before the state is changed.
                if (!d.isError(col.getType()))
                {
                    result = result.add(col);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true for column types the editor cannot map; any type that is neither supported
        /// nor an error type throws instead of being silently skipped, so a new data type must be
        /// added here before it can be retrieved.
        /// </summary>
        private bool isError(genrap.odl.intf.types.erschema.FieldAttrType type)
        {
            odl.intf.types.datatypes.DataType dType = type.getType();
            bool result;

            if (
                dType.isInteger()
             || dType.isBoolean()
             || dType.isDecimal()
             || dType.isString()
             || dType.isDatetime()
              )
            {
                result = false;
            }
            else if (dType.isError())
            {
                result = true;
            }
            else
            {
                throw Err.errM(dType);
            }

            return result;
        }

        /// <summary>
        /// Writes the entity name field back into the state. Invalid input is still stored so the
        /// field keeps showing it, while the entity and the mapping keep their last valid name.
        /// </summary>
        public class ErNameSetter : ocean.common.ArgProc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public ErNameSetter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            /// <summary>
            /// A valid name is written to both the entity and the mapping so the two never disagree
            /// on the entity name.
            /// </summary>
            public virtual void run(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = dialog.getCurrentState();
                genrap.ui.appLogic.dialog.types.StringInput input = (genrap.ui.appLogic.dialog.types.StringInput)o;
                // Only valid input reaches the entity and the mapping; semantically or
                // syntactically invalid input falls through to be stored alone, and any other kind
                // throws.
                if (input.isValid())
                {
                    string name = input.asValid();
                    state = state.setEntity(state.getEntity().setEntityName(name));
                    state = state.setMapping(state.getMapping().setEntityName(name));
                }
                else if (!input.isSemInvalid() && !input.isSynInvalid())
                {
                    throw Err.errM(input);
                }
                // Stored in every case that does not throw, so the field model always reflects the
                // latest input.
                state = state.setErName(input);
                dialog.stateSM.set(state);
            }
        }

        /// <summary>
        /// Writes the driver name field back. A valid name always replaces the mapping's driver
        /// with a named driver of that name, whatever the current driver is.
        /// </summary>
        public class NamedDriverNameSetter : ocean.common.ArgProc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public NamedDriverNameSetter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = dialog.getCurrentState();
                genrap.ui.appLogic.dialog.types.StringInput input = (genrap.ui.appLogic.dialog.types.StringInput)o;
                // A valid name replaces the driver with a named driver, so typing here also
                // switches the mapping away from the default driver.
                if (input.isValid())
                {
                    string driverName = input.asValid();
                    genrap.odl.intf.types.erschema.SQLTableDriver driver =
                        genrap.odl.intf.types.erschema.SQLTableDriver.createNamed(driverName);
                    state = state.setMapping(state.getMapping().setDriver(driver));
                }
                else if (!input.isSemInvalid() && !input.isSynInvalid())
                {
                    throw Err.errM(input);
                }
                // Invalid input is kept for display while the mapping keeps its previous driver.
                state = state.setNamedDriverName(input);
                dialog.stateSM.set(state);
            }
        }

        /// <summary>
        /// Projects the stored er name input for the entity name field.
        /// </summary>
        public class ErNameFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public ErNameFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o).getErName();
            }
        }

        /// <summary>
        /// Projects the stored mapping name input for the table name field.
        /// </summary>
        public class MappingNameFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public MappingNameFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o).getMappingName();
            }
        }

        /// <summary>
        /// Projects the stored driver name input for the driver name field.
        /// </summary>
        public class NamedDriverNameFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public NamedDriverNameFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                return state.getNamedDriverName();
            }
        }

        /// <summary>
        /// Rejects any name that is already a key in the entity definitions; every other name
        /// passes.
        /// </summary>
        public class ErNameValidator : genrap.ui.appLogic.dialog.Validator
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public ErNameValidator(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
            {
                string name = (string)o;
                genrap.ui.appLogic.dialog.ValidationResult result;
                // A name that already exists among the entity definitions is rejected as
                // semantically invalid.
                if (dialog.entitiesData.getEntitiesDefs().hasKey(name))
                {
                    // The message is read from the dictionary model each time validation runs and
                    // is paired with the rejected name.
                    string message = (string)dialog.dictionary.get(
                        genrap.lang.helpers.MessageDictLabelKeys.getMetadataEntityExists()).get();
                    result = genrap.ui.appLogic.dialog.ValidationResult.createSemInvalid(
                        genrap.ui.appLogic.dialog.types.InvalidString.create(message, name));
                }
                else
                {
                    // The value passes through unchanged; no other rule is checked.
                    result = genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
                }
                return result;
            }
        }

        /// <summary>
        /// Accepts every table name as given.
        /// </summary>
        public class TableNameValidator : genrap.ui.appLogic.dialog.Validator
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public TableNameValidator(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
            {
                return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
            }
        }

        /// <summary>
        /// Accepts every driver name as given.
        /// </summary>
        public class DriverNameValidator : genrap.ui.appLogic.dialog.Validator
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public DriverNameValidator(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
            {
                return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
            }
        }

        public class CanEditDriverNameFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public CanEditDriverNameFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                // Follows the driver stored in the mapping, so choosing the named entry in the
                // drop-down enables the driver name field at once.
                genrap.odl.intf.types.erschema.SQLTableDriver driver = state.getMapping().getDriver();
                object result;
                // The driver name field is editable only for a named driver; the default driver
                // has no name to edit.
                if (driver.isDefault())
                {
                    result = java.lang.Boolean.FALSE;
                }
                else if (driver.isNamed())
                {
                    result = java.lang.Boolean.TRUE;
                }
                else
                {
                    throw Err.errM(driver);
                }
                return result;
            }
        }

        /// <summary>
        /// Feeds the return-type label with the entity's current name.
        /// </summary>
        public class EntityNameFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public EntityNameFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o).getEntity().getEntityName();
            }
        }

        /// <summary>
        /// Lists the field names of the entity's attribute definitions for the attribute list.
        /// </summary>
        public class AttrNamesFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public AttrNamesFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                genrap.ui.appLogic.metadataEditor.types.RecAttrType attrs = state.getEntity().getAttr();
                int count = attrs.size();
                // An entity with no attributes gives an empty array, so the list shows no items.
                object[] names = new object[count];
                for (int i = 0; i < count; i++)
                {
                    names[i] = attrs.get(i).getFieldName();
                }
                // Names are sorted for display, so the list order is independent of the order
                // attributes were added in.
                ocean.common.Sorter.sort(names, MetadataEditorHelper.getStringComparator());
                return names;
            }
        }

        /// <summary>
        /// Stores the list selection: a value becomes the selected name and none clears it, which
        /// in turn disables edit and remove through their filters.
        /// </summary>
        public class SelectedAttrSetter : ocean.common.ArgProc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public SelectedAttrSetter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)dialog.stateSM.get();
                genrap.ui.compLib.@base.ObjectOption option = (genrap.ui.compLib.@base.ObjectOption)o;
                if (option.isValue())
                {
                    string attrName = (string)option.asValue();
                    state = state.setSelectedAttr(attrName);
                }
                else if (option.isNone())
                {
                    state = state.setSelectedAttr(null);
                }
                else
                {
                    throw Err.errM(option);
                }
                dialog.stateSM.set(state);
            }
        }

        /// <summary>
        /// The reverse of SelectedAttrSetter: a null selection becomes an empty option and a name
        /// becomes a value option.
        /// </summary>
        public class SelectedAttrFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public SelectedAttrFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                string selectedAttr = ((genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o).tryGetSelectedAttr();
                object result;
                if (selectedAttr == null)
                {
                    result = genrap.ui.compLib.@base.ObjectOption.createNone();
                }
                else
                {
                    result = genrap.ui.compLib.@base.ObjectOption.createValue(selectedAttr);
                }
                return result;
            }
        }

        /// <summary>
        /// Shows each attribute name as the item text, with nulls for the other three ListItem
        /// arguments.
        /// </summary>
        public class AttrListDisplayFilter : genrap.ui.compLib.@base.ListFilter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public AttrListDisplayFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                genrap.ui.compLib.types.ListItem result =
                    genrap.ui.compLib.types.ListItem.create((string)o, null, null, null);
                return result;
            }
        }

        /// <summary>
        /// Wraps the check in a new java.lang.Boolean for the edit button's enabled model.
        /// </summary>
        public class HasSelectedAttrFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public HasSelectedAttrFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                return new java.lang.Boolean(state.tryGetSelectedAttr() != null);
            }
        }

        /// <summary>
        /// Opens the attribute dialog on the selected attribute and, on OK, replaces its definition
        /// and mapping, the key columns, the selection and the relation conditions in one state
        /// update.
        /// </summary>
        public class EditAttrProc : ocean.common.Proc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public EditAttrProc(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run()
            {
                // The state is taken before the child dialog opens, and the update below is built
                // from that taken state.
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)dialog.stateSM.get();
                string oldAttrName = state.tryGetSelectedAttr();
                // Editing requires a selected attribute; the edit button is only enabled when one
                // exists.
                Err.errN(oldAttrName);
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput input = dialog.getAttrEditorInput(state, oldAttrName);
                // getAttrData is called with true here and with false in AddAttrProc.
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult dialogResult =
                    AttrEditorDialog.show(dialog.pc, dialog.cf, dialog.dictionary, input,
                        EntityEditorDialogHelper.getAttrData(state, true), dialog.isFunReturnTypeEditor);
                if (dialogResult.isOK())
                {
                    genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState attrState = dialogResult.asOK();

                    genrap.ui.appLogic.metadataEditor.types.RecAttrType attrs = state.getEntity().getAttr();
                    // Example: editing b in a, b, c removes index 1 and then appends the edited
                    // entry, giving a, c and the new b.
                    int attrIndex = EntityEditorDialogHelper.find(attrs, oldAttrName);
                    // The old entry is removed and the edited one appended, so an edited attribute
                    // moves to the end of both lists; the displayed list is sorted by name, which
                    // hides this.
                    attrs = attrs.remove(attrIndex);

                    genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping attrsMapping = state.getMapping().getAttrs();
                    int attrMappingIndex = EntityEditorDialogHelper.find(attrsMapping, oldAttrName);
                    // The mapping entry is found by the old name in its own list, because its
                    // position can differ from the definition's.
                    attrsMapping = attrsMapping.remove(attrMappingIndex);

                    attrs = attrs.add(attrState.getDef());
                    attrsMapping = attrsMapping.add(attrState.getMapping());

                    state = state.setEntity(state.getEntity().setAttr(attrs));
                    state = state.setMapping(state.getMapping().setAttrs(attrsMapping));
                    // The primary key columns come back from the attribute dialog as a whole set
                    // and replace the current set.
                    state = state.setMapping(state.getMapping().setPkCols(attrState.getPkCols()));
                    // Selecting by the new name keeps the edited attribute selected after a
                    // rename.
                    state = state.setSelectedAttr(attrState.getDef().getFieldName());
                    // Relation conditions are rewritten from the old to the new attribute name so
                    // a rename does not leave conditions pointing at a name that no longer exists.
                    state = EntityEditorDialogHelper.updateRelsConds(state, oldAttrName, attrState.getDef().getFieldName());
                    dialog.stateSM.set(state);
                }
                else if (!dialogResult.isCancel())
                {
                    // Cancel leaves the state untouched; any other outcome throws.
                    throw Err.errM(dialogResult);
                }
            }
        }

        /// <summary>
        /// Opens the attribute dialog in new mode and, on OK, appends the definition and the
        /// mapping, replaces the key columns and selects the new attribute.
        /// </summary>
        public class AddAttrProc : ocean.common.Proc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public AddAttrProc(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run()
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)dialog.stateSM.get();
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput input =
                    genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput.createNew();
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult dialogResult =
                    AttrEditorDialog.show(dialog.pc, dialog.cf, dialog.dictionary, input,
                        EntityEditorDialogHelper.getAttrData(state, false), dialog.isFunReturnTypeEditor);
                if (dialogResult.isOK())
                {
                    genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState attrState = dialogResult.asOK();
                    genrap.ui.appLogic.metadataEditor.types.RecAttrType attrs = state.getEntity().getAttr();
                    genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping attrsMapping = state.getMapping().getAttrs();
                    // The new definition and mapping are both appended at the end of their lists.
                    attrs = attrs.add(attrState.getDef());
                    attrsMapping = attrsMapping.add(attrState.getMapping());
                    state = state.setEntity(state.getEntity().setAttr(attrs));
                    state = state.setMapping(state.getMapping().setAttrs(attrsMapping));
                    // As in editing, the returned primary key set replaces the existing one rather
                    // than being merged.
                    state = state.setMapping(state.getMapping().setPkCols(attrState.getPkCols()));
                    // The new attribute becomes the selection so edit and remove are enabled for
                    // it right away.
                    state = state.setSelectedAttr(attrState.getDef().getFieldName());
                    dialog.stateSM.set(state);
                }
                else if (!dialogResult.isCancel())
                {
                    throw Err.errM(dialogResult);
                }
            }
        }

        /// <summary>
        /// Removal goes through removeAttr, which also updates the key columns, the selection and
        /// the removed-attribute list.
        /// </summary>
        public class RemoveAttrProc : ocean.common.Proc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public RemoveAttrProc(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run()
            {
                // The attribute is removed only after the user confirms the warning.
                if (WarnDeleteDialog.doDelete(dialog.pc, dialog.cf, dialog.dictionary, null))
                {
                    dialog.removeAttr();
                }
            }
        }

        /// <summary>
        /// Runs retrieval when clicked; failures are reported through dialogs inside
        /// autoRetrieveMetadata, except where that method or isError throws.
        /// </summary>
        public class AutoRetrieveProc : ocean.common.Proc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public AutoRetrieveProc(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run()
            {
                dialog.autoRetrieveMetadata();
            }
        }

        /// <summary>
        /// Recomputed from the state model, so editing the table name switches the retrieve button
        /// on or off.
        /// </summary>
        public class AutoRetrieveEnabledFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public AutoRetrieveEnabledFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                // Retrieval is disabled while the SQL table name is empty, since the query would
                // have no table to select from.
                string sqlTableName = EntityEditorDialogHelper.getSQLTableName(MetadataEditorHelper.convertToERSchema(state.getMapping()));
                object result;
                if (sqlTableName.Length == 0)
                {
                    result = java.lang.Boolean.FALSE;
                }
                else
                {
                    // With a table name present, the button follows the server state and is
                    // enabled only while it is online.
                    result = dialog.checkODDLState();
                }
                return result;
            }
        }

        /// <summary>
        /// Enables remove exactly when an attribute is selected.
        /// </summary>
        public class RemoveAttrEnabledFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public RemoveAttrEnabledFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state =
                    (genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o;
                object result;
                if (state.tryGetSelectedAttr() != null)
                {
                    result = java.lang.Boolean.TRUE;
                }
                else
                {
                    result = java.lang.Boolean.FALSE;
                }
                return result;
            }
        }

        /// <summary>
        /// Always wraps the mapping's driver as a value option, never none, matching
        /// EntityDriverSetter's rule that none cannot occur.
        /// </summary>
        public class EntityDriverFilter : ocean.models.Filter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public EntityDriverFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual object filter(object o)
            {
                object result = genrap.ui.compLib.@base.ObjectOption.createValue(
                    ((genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState)o).getMapping().getDriver());
                return result;
            }
        }

        /// <summary>
        /// Writes the chosen driver into the mapping. Choosing the named entry stores the list's
        /// named driver with an empty name until a valid name is typed into the driver name field.
        /// </summary>
        public class EntityDriverSetter : ocean.common.ArgProc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public EntityDriverSetter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run(object o)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = dialog.getCurrentState();
                genrap.ui.compLib.@base.ObjectOption option = (genrap.ui.compLib.@base.ObjectOption)o;
                if (option.isValue())
                {
                    genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping mapping = state.getMapping();
                    mapping = mapping.setDriver((genrap.odl.intf.types.erschema.SQLTableDriver)option.asValue());
                    state = state.setMapping(mapping);
                    dialog.stateSM.set(state);
                }
                else if (option.isNone())
                {
                    // The driver list always has a value chosen; an empty selection is treated as
                    // an impossible case.
                    throw Err.err();
                }
                else
                {
                    throw Err.errM(option);
                }
            }
        }

        /// <summary>
        /// Turns a driver into its list label: one dictionary label for the default driver and
        /// another for any named driver; other kinds throw.
        /// </summary>
        public class EntityDriverDisplayFilter : genrap.ui.compLib.@base.ListFilter
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public EntityDriverDisplayFilter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                genrap.odl.intf.types.erschema.SQLTableDriver driver = (genrap.odl.intf.types.erschema.SQLTableDriver)o;
                genrap.ui.compLib.types.ListItem result;
                if (driver.isDefault())
                {
                    string label = (string)dialog.dictionary.get(
                        genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataEntityDriverNormal()).get();
                    result = genrap.ui.compLib.types.ListItem.create(label, null, null, null);
                }
                else if (driver.isNamed())
                {
                    string label = (string)dialog.dictionary.get(
                        genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataEntityDriverNamed()).get();
                    result = genrap.ui.compLib.types.ListItem.create(label, null, null, null);
                }
                else
                {
                    throw Err.errM(driver);
                }
                return result;
            }
        }

        /// <summary>
        /// Writes the table name field back. A valid name becomes the SQL table name, and invalid
        /// input sets an empty SQL table name; the retrieve button's filter disables the button
        /// whenever the derived table name is empty.
        /// </summary>
        public class MappingNameSetter : ocean.common.ArgProc
        {
            private readonly genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog;

            public MappingNameSetter(genrap.ui.appLogic.metadataEditor.EntityEditorDialog dialog)
            {
                this.dialog = dialog;
            }

            public virtual void run(object param)
            {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState state = dialog.getCurrentState();
                genrap.ui.appLogic.dialog.types.StringInput input = (genrap.ui.appLogic.dialog.types.StringInput)param;
                // The input is stored before and after the mapping update; the second call sets
                // the same input again.
                state = state.setMappingName(input);
                if (input.isValid())
                {
                    state = state.setMapping(state.getMapping().setSqlTable(
                        genrap.odl.intf.types.erschema.SQLTableDef.createSqlTableName(input.asValid())));
                }
                else if (input.isSemInvalid() || input.isSynInvalid())
                {
                    state = state.setMapping(state.getMapping().setSqlTable(
                        genrap.odl.intf.types.erschema.SQLTableDef.createSqlTableName("")));
                }
                else
                {
                    throw Err.errM(input);
                }
                state = state.setMappingName(input);
                dialog.stateSM.set(state);
            }
        }
    }
}
