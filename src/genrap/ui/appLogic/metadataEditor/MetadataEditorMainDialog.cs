// genrap.ui.appLogic.metadataEditor.MetadataEditorMainDialog: the metadata editor's main dialog (entities, relations and functions of the ODDL schema).
using System;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.metadataEditor.types;

namespace genrap.ui.appLogic.metadataEditor
{
    public class MetadataEditorMainDialog
    {
        /// <summary>
        /// Section kind codes shared by addSection, the filters and the New/Edit/Remove procs.
        /// tryGetSelected and setSelected throw on any other value, while NamesFilter and the procs
        /// treat every value other than ENTITIES and RELS as functions.
        /// </summary>
        private const int ENTITIES = 0;
        private const int RELS = 1;
        private const int FUNS = 2;

        /// <summary>
        /// Host and component factory, forwarded to every sub-dialog this editor opens.
        /// </summary>
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.compLib.@base.CompsFactory cf;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly ocean.models.Model oddlM;
        private readonly genrap.odl.intf.ODDLDataSource dataSource;
        /// <summary>
        /// Its value is read as a ServerState by getServerState and passed to the entity and
        /// function editors.
        /// </summary>
        private readonly ocean.models.Model storeM;
        private readonly genrap.ui.appLogic.dialogs.ErrorDialog errorDialog;
        private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
        private readonly genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog;
        /// <summary>
        /// oddlM, ufsConfM and userMode are only forwarded to MainDialogUnionEntHelper when union
        /// entities are added or edited.
        /// </summary>
        private readonly ocean.models.Model ufsConfM;
        private readonly bool userMode;
        /// <summary>
        /// The single holder of the editor state. Every edit builds a new MetadataMainDialogState
        /// and stores it here with set, and the lists and button-enabled models are FilterModels
        /// over this model. Replacing the whole state is therefore the only way a change reaches
        /// the UI.
        /// </summary>
        private readonly ocean.models.SimpleModel stateSM;

        /// <summary>
        /// Shows the editor on the given schema and functions. Null when the user cancels;
        /// otherwise the edited schema and functions, not yet validated.
        /// </summary>
        public static MetadataEditorMainDialogResult tryShow(
            genrap.ui.framework.ParentComp pc,
            genrap.ui.compLib.@base.CompsFactory cf,
            genrap.ui.lang.Dictionary dictionary,
            genrap.odl.intf.types.erschema.ODDLSchema oddl,
            genrap.ufn.intf.types.UFSchema ufs,
            ocean.models.Model oddlM,
            genrap.odl.intf.ODDLDataSource dataSource,
            ocean.models.Model storeM,
            genrap.logic.intf.FontMS fontMS,
            genrap.ui.appLogic.dialogs.ErrorDialog errorDialog,
            genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
            genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog,
            ocean.models.Model ufsConfM,
            bool userMode)
        {
            // The instance lives only for this call; doShow blocks on the OK/Cancel dialog and
            // returns the result.
            MetadataEditorMainDialog dialog = new MetadataEditorMainDialog(pc, cf, dictionary, oddl, ufs, oddlM, dataSource, storeM,
                errorDialog, exprTextFunc, fArgsDialog, ufsConfM, userMode);
            return dialog.doShow();
        }

        /// <summary>
        /// Only stores collaborators and builds the initial state. The ODDL schema itself is not
        /// kept: on OK, doShow rebuilds a schema from the edited state.
        /// </summary>
        private MetadataEditorMainDialog(
            genrap.ui.framework.ParentComp pc,
            genrap.ui.compLib.@base.CompsFactory cf,
            genrap.ui.lang.Dictionary dictionary,
            genrap.odl.intf.types.erschema.ODDLSchema oddl,
            genrap.ufn.intf.types.UFSchema ufs,
            ocean.models.Model oddlM,
            genrap.odl.intf.ODDLDataSource dataSource,
            ocean.models.Model storeM,
            genrap.ui.appLogic.dialogs.ErrorDialog errorDialog,
            genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
            genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog,
            ocean.models.Model ufsConfM,
            bool userMode)
        {
            this.pc = pc;
            this.cf = cf;
            this.dictionary = dictionary;
            this.oddlM = oddlM;
            this.dataSource = dataSource;
            this.storeM = storeM;
            this.errorDialog = errorDialog;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            this.ufsConfM = ufsConfM;
            this.userMode = userMode;
            // The editor works on its own copy of the schema; the first entity, relation and
            // function are selected.
            ERSchema er = MetadataEditorHelper.convertFromERSchema(oddl.getEr());
            SQLMapping mapping = MetadataEditorHelper.convertFromERSchema(oddl.getMapping());
            // The initial state starts with the SQL-table kind as the kind for new entities, and
            // with the first entity, relation and function selected; these may be null for an
            // empty schema.
            MetadataMainDialogState initialState = MetadataMainDialogState.create(er, mapping, ufs,
                SQLTableKind.createSqlTableName(),
                MetadataEditorMainDialogHelper.tryGetFirstEntity(er),
                MetadataEditorMainDialogHelper.tryGetFirstRel(er),
                MetadataEditorMainDialogHelper.tryGetFirstFun(er));
            // Wrapping the state in a SimpleModel is what lets the FilterModels built in
            // addSection follow later set calls.
            this.stateSM = new ocean.models.SimpleModel(initialState);
        }

        /// <summary>
        /// Returns the edited result on OK and null on Cancel; any other dialog result throws.
        /// </summary>
        private MetadataEditorMainDialogResult doShow()
        {
            ocean.models.Model titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataEditor());
            genrap.ui.appLogic.dialog.types.DialogResult dialogResult =
                genrap.ui.appLogic.dialog.OkCancelDialog.showResizable(pc, cf, titleM, createContent(titleM), dictionary);
            // Both the ER part and the SQL mapping are read from the same final state, so the
            // returned schema pairs them as the user left them.
            if (dialogResult.isOK())
            {
                MetadataMainDialogState state = getState();
                return MetadataEditorMainDialogResult.create(ODDLSchema.create(state.getEr(), state.getMapping()), state.getUfs());
            }
            else if (dialogResult.isCANCEL())
            {
                return null;
            }
            // OkCancelDialog is expected to return only OK or CANCEL; anything else is treated as
            // an error.
            throw Err.errM(dialogResult);
        }

        /// <summary>
        /// The cast holds because every write to stateSM stores a MetadataMainDialogState.
        /// </summary>
        private MetadataMainDialogState getState()
        {
            return (MetadataMainDialogState)stateSM.get();
        }


        /// <summary>
        /// Read at the moment a sub-dialog opens, so the entity and function editors get the
        /// current server state rather than one captured when this editor was built.
        /// </summary>
        private genrap.logic.intf.appliers.ServerState getServerState()
        {
            return (genrap.logic.intf.appliers.ServerState)storeM.get();
        }

        /// <summary>
        /// The three sections are stacked in one grid, and each takes two rows: a divider, then the
        /// list with its buttons. They start at rows 0, 2 and 4, so with relations at row 2, the
        /// divider occupies row 2 and the list and buttons occupy row 3.
        /// </summary>
        private genrap.ui.appLogic.dialog.DialogContent createContent(ocean.models.Model headerM)
        {
            genrap.ui.framework.Panel mainPanel =
               genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(headerM, mainPanel.getHandle());
            // Each section gets its own display filter for rendering list items and its own label
            // for the Edit button.
            addSection(mainPanel, 0, ENTITIES, genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataEntities(),
                MetadataEditorMainDialogHelper.createEntitiesListDisplayFilter(),
                genrap.lang.helpers.ButtonDictLabelKeys.getMetadataEditEntity());
            addSection(mainPanel, 2, RELS, genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataRels(),
                MetadataEditorMainDialogHelper.createRelListDisplayFilter(),
                genrap.lang.helpers.ButtonDictLabelKeys.getMetadataEditRel());
            addSection(mainPanel, 4, FUNS, genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataFuns(),
                MetadataEditorMainDialogHelper.createFunListDisplayFilter(),
                genrap.lang.helpers.ButtonDictLabelKeys.getMetadataEditFun());
            return content;
        }

        /// <summary>
        /// One divider, list and New/Edit/Remove button column for entities, relations or functions.
        /// </summary>
        private void addSection(genrap.ui.framework.Panel mainPanel, int row, int kind, genrap.lang.DictLabelKey dividerKey,
            genrap.ui.compLib.@base.ListFilter displayFilter, genrap.lang.DictLabelKey editKey)
        {
            // The divider spans columns 0 to 2, across both the list column and the button column.
            mainPanel.add(cf.createDivider(dictionary.get(dividerKey)),
               genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, row, row + 1,
               genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS, 1.0, 0.0));
            // The list reads its items from NamesFilter and its current item from SelectedFilter.
            // A user selection comes back through SelectedSetter, which writes it into stateSM, so
            // the selection lives in the state and not in the list widget.
            genrap.ui.compLib.@base.ListAction listAction = new genrap.ui.compLib.@base.ListAction(
                new SelectedSetter(this, kind),
                genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE,
                new ocean.models.FilterModel(stateSM.getModel(), new SelectedFilter(kind)),
                new ocean.models.FilterModel(stateSM.getModel(), new NamesFilter(kind)),
                displayFilter);
            // The list is sized 8 rows by 32 characters and sits in column 0 of the section's
            // second row.
            mainPanel.add(cf.createNewList(genrap.ui.framework.types.RowGraphicUnit.create(8),
                    genrap.ui.framework.types.CharGraphicUnit.create(32), listAction, null),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, row + 1, row + 2,
                genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS));
            // One model gates both Edit and Remove, so they are enabled only while this section
            // has a selection. The handlers rely on this when they check that the selected name is
            // not null.
            ocean.models.Model hasSelectedM = new ocean.models.FilterModel(stateSM.getModel(), new HasSelectedFilter(kind));
            genrap.ui.framework.Panel buttonPanel =
                genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // The New button is always enabled, because adding needs no selection.
            buttonPanel.add(createButton(new NewProc(this, kind), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getAdd()),
                    genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1,
                genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The buttons are stacked vertically in rows 0, 1 and 2 of their own grid.
            buttonPanel.add(createButton(new EditProc(this, kind), dictionary.get(editKey), hasSelectedM),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2,
                genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            buttonPanel.add(createButton(new RemoveProc(this, kind), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getMetadataRemove()), hasSelectedM),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3,
                genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The button column sits in column 1, beside the list, on the same row.
            mainPanel.add(buttonPanel.getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, row + 1, row + 2));
        }

        /// <summary>
        /// The buttons get no image and no shortcut; the label and enabled state come from the
        /// models passed in, so they update with the state.
        /// </summary>
        private genrap.ui.framework.CompHandle createButton(ocean.common.Proc handler, ocean.models.Model label, ocean.models.Model enabled)
        {
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(handler,
                genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), label, enabled, null);
            return cf.createButton(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// Maps a section kind to its selection in the state. Entities are selected by name, while
        /// relations and functions are selected by their key in the definition maps. Null means
        /// nothing is selected.
        /// </summary>
        private static string tryGetSelected(MetadataMainDialogState state, int kind)
        {
            switch (kind)
            {
                case ENTITIES: return state.tryGetSelectedEntityName();
                case RELS: return state.tryGetSelectedRelRef();
                case FUNS: return state.tryGetSelectedFunRef();
            }
            // Reached only for a kind code outside the three constants.
            throw Err.err();
        }

        /// <summary>
        /// Returns a new state with one section's selection changed; the caller must store it in
        /// stateSM.
        /// </summary>
        private static MetadataMainDialogState setSelected(MetadataMainDialogState state, int kind, string nameOrNull)
        {
            switch (kind)
            {
                case ENTITIES: return state.setSelectedEntityName(nameOrNull);
                case RELS: return state.setSelectedRelRef(nameOrNull);
                case FUNS: return state.setSelectedFunRef(nameOrNull);
            }
            throw Err.err();
        }

        // ----- entities -----

        private void newEntity()
        {
            // This snapshot is the base for the result. Any change stored while the entity dialog
            // is open is overwritten by the set below.
            MetadataMainDialogState state = getState();
            SQLTableKind newKind = state.getSelectedNewEntityKind();
            // The kind chosen for new entities decides the route. Union entities use their own
            // helper, which returns null when nothing should change, hence setIfNotNull.
            if (newKind.isUnionEnt())
            {
                setIfNotNull(MainDialogUnionEntHelper.tryAddUnionEnt(state, pc, cf, dictionary, oddlM, ufsConfM, userMode));
                return;
            }
            // The entity editor is opened with a blank input. getEntitiesData receives false here
            // and true when editing an existing entity.
            EntityEditorDialogResult res = EntityEditorDialog.show(pc, cf, dictionary, EntityEditorDialogInput.createNew(),
                MetadataEditorMainDialogHelper.getEntitiesData(state, false), getServerState(), dataSource, exprTextFunc, fArgsDialog, errorDialog);
            // Only an OK result changes the state; any other result leaves the editor as it was.
            if (res.isOK())
            {
                stateSM.set(MetadataEditorMainDialogHelper.addTableEntity(state, res.asOK()));
            }
        }

        /// <summary>
        /// Edit follows the same split as New. The union-entity route is chosen by the selected
        /// entity itself, not by the kind chosen for new entities.
        /// </summary>
        private void editEntity()
        {
            MetadataMainDialogState state = getState();
            string entityName = state.tryGetSelectedEntityName();
            // The Edit button is enabled only while an entity is selected, so a null name here is
            // checked by Err.errN.
            Err.errN(entityName);
            if (MetadataEditorMainDialogHelper.isSQLUnionEntity(entityName, state))
            {
                setIfNotNull(MainDialogUnionEntHelper.tryEditUnionEnt(state, pc, cf, dictionary, oddlM, ufsConfM, userMode));
                return;
            }
            EntityEditorDialogResult res = EntityEditorDialog.show(pc, cf, dictionary,
                MetadataEditorMainDialogHelper.createEntityEditorInput(state, entityName),
                MetadataEditorMainDialogHelper.getEntitiesData(state, true), getServerState(), dataSource, exprTextFunc, fArgsDialog, errorDialog);
            if (res.isOK())
            {
                // The result is applied under the entity's old name, which lets the helper find
                // the entry that was edited.
                stateSM.set(MetadataEditorMainDialogHelper.addNewEntity(state, entityName, res.asOK()));
            }
        }

        /// <summary>
        /// Removes the selected entity and everything tied to it, then stores the result in a
        /// single set so the UI sees one change.
        /// </summary>
        private void removeEntity()
        {
            MetadataMainDialogState state = getState();
            string entityName = state.tryGetSelectedEntityName();
            Err.errN(entityName);
            // Nothing is touched unless the user confirms.
            if (!WarnDeleteDialog.doDelete(pc, cf, dictionary, dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getMetadataWarnDeleteEntity())))
            {
                return;
            }
            // Entities with a filter and SQL union entities each need their own cleanup before the
            // common removal steps. An entity matching neither test skips straight to those steps.
            if (MetadataEditorMainDialogHelper.isEntityWithFilter(entityName, state))
            {
                state = MainDialogFilterEntHelper.removeFilterEnt(state, entityName);
            }
            else if (MetadataEditorMainDialogHelper.isSQLUnionEntity(entityName, state))
            {
                state = MainDialogUnionEntHelper.removeUnionEnt(state, entityName);
            }
            // The relations touching the entity go with it, and the selection moves to a
            // neighbour before the entity leaves the list.
            state = MetadataEditorMainDialogHelper.removeRelsForRemovedEntity(state, entityName);
            // The next selection is computed while the entity is still in the list, so the helper
            // can pick a neighbour of its position.
            string nextOrNull = MetadataEditorMainDialogHelper.tryUpdateSelectedEntity(state.getEr().getEntities(), entityName);
            ERSchema er = state.getEr();
            // The entity is removed from both the ER entities and the SQL mapping, which keeps the
            // two in step. Removing it from only one would leave a mapping without an entity, or
            // the reverse.
            state = state.setEr(er.setEntities(er.getEntities().remove(entityName)));
            SQLMapping mapping = state.getMapping();
            state = state.setMapping(mapping.setEntities(mapping.getEntities().remove(entityName)));
            // The selection moves to the neighbour, or to null when no entity is left.
            stateSM.set(state.setSelectedEntityName(nextOrNull));
        }

        /// <summary>
        /// Null from a sub-helper means cancelled or unchanged; only a non-null state replaces the
        /// current one.
        /// </summary>
        private void setIfNotNull(MetadataMainDialogState stateOrNull)
        {
            if (stateOrNull != null)
            {
                stateSM.set(stateOrNull);
            }
        }

        // ----- relations -----

        private void showRelationEditor(EditorType editType, string oldRelRefOrNull)
        {
            // Serves both adding and editing. A null old ref means a new relation.
            MetadataMainDialogState state = getState();
            genrap.odl.intf.types.erschema.RelationshipDefs rels = state.getEr().getRels();
            if (oldRelRefOrNull != null)
            {
                // The relation being edited must not clash with its own name.
                rels = rels.remove(oldRelRefOrNull);
            }
            // The relation dialog gets every entity, plus every relation except the one being
            // edited.
            RelationEditorDialogResult res = RelationEditorDialog.show(pc, cf, dictionary,
                RelationEditorDialogInput.create(state.getEr().getEntities(), rels, editType));
            if (!res.isOK())
            {
                return;
            }
            // A new relation is added, while an edited one replaces the entry under its old ref,
            // whose name may have changed.
            if (oldRelRefOrNull == null)
            {
                stateSM.set(MetadataEditorMainDialogHelper.addRelation(state, res.asOK()));
            }
            else
            {
                stateSM.set(MetadataEditorMainDialogHelper.applyEditedRelResult(state, oldRelRefOrNull, res.asOK()));
            }
        }

        /// <summary>
        /// Gathers the selected relation's definition and its SQL mapping into the EditorType that
        /// fills the relation dialog.
        /// </summary>
        private void editRelation()
        {
            MetadataMainDialogState state = getState();
            string relRef = state.tryGetSelectedRelRef();
            Err.errN(relRef);
            // findRel and findRelMapping look up the same ref in the ER part and in the mapping,
            // so the dialog shows both halves together.
            EditorType editType = EditorType.mkEdit(relRef,
                MetadataEditorMainDialogHelper.findRel(relRef, state.getEr().getRels()),
                MetadataEditorMainDialogHelper.findRelMapping(relRef, state.getMapping().getRels()));
            showRelationEditor(editType, relRef);
        }

        /// <summary>
        /// Unlike entities and functions, the removal and the next selection are left entirely to
        /// removeSelectedRel, working on the state as it is after the confirmation.
        /// </summary>
        private void removeRelation()
        {
            if (WarnDeleteDialog.doDelete(pc, cf, dictionary, null))
            {
                stateSM.set(MetadataEditorMainDialogHelper.removeSelectedRel(getState()));
            }
        }

        // ----- functions -----

        private void showFunctionEditor(string oldFunRefOrNull)
        {
            // Used by both New and Edit. A null ref opens blank function and entity inputs.
            // Otherwise both inputs are built from the existing function, including the entity
            // input for its return entity.
            MetadataMainDialogState state = getState();
            FunctionEditorDialogInput funInput;
            EntityEditorDialogInput entityInput;
            if (oldFunRefOrNull == null)
            {
                funInput = FunctionEditorDialogInput.createNew();
                entityInput = EntityEditorDialogInput.createNew();
            }
            else
            {
                funInput = MetadataEditorMainDialogHelper.getFunctionEditorInput(state, oldFunRefOrNull);
                entityInput = MetadataEditorMainDialogHelper.createEntityEditorInputForFunction(state, oldFunRefOrNull);
            }
            // The editing flag is passed to getFunsData and also decides below whether the result
            // is added or replaces the old function.
            bool editing = oldFunRefOrNull != null;
            // The function dialog receives the entities, the functions, the server state and the
            // shared expression and argument helpers.
            FunctionEditorDialogResult res = FunctionEditorDialog.show(pc, cf, dictionary, funInput, entityInput,
                MetadataEditorMainDialogHelper.getEntitiesData(state, false), MetadataEditorMainDialogHelper.getFunsData(state, editing),
                getServerState(), dataSource, exprTextFunc, fArgsDialog, errorDialog);
            if (!res.isOK())
            {
                return;
            }
            // An edited function is applied under its old ref so the helper can replace it, even
            // if its name changed.
            if (editing)
            {
                stateSM.set(MetadataEditorMainDialogHelper.applyEditedFunResult(state, oldFunRefOrNull, res.asOK()));
            }
            else
            {
                stateSM.set(MetadataEditorMainDialogHelper.addFunction(state, res.asOK()));
            }
        }

        /// <summary>
        /// Mirrors removeEntity: confirm, choose the neighbour, remove the function from both the
        /// ER part and the mapping, then store it all in one set.
        /// </summary>
        private void removeFunction()
        {
            MetadataMainDialogState state = getState();
            string funRef = state.tryGetSelectedFunRef();
            Err.errN(funRef);
            if (!WarnDeleteDialog.doDelete(pc, cf, dictionary, null))
            {
                return;
            }
            // The neighbour is chosen while the removed function is still present.
            string nextOrNull = MetadataEditorMainDialogHelper.tryUpdateSelectedFun(state.getEr().getFunctions(), funRef);
            ERSchema er = state.getEr();
            state = state.setEr(er.setFunctions(er.getFunctions().remove(funRef)));
            SQLMapping mapping = state.getMapping();
            state = state.setMapping(mapping.setFunctions(mapping.getFunctions().remove(funRef)));
            // The selection moves to the neighbour, or to null when no function is left.
            stateSM.set(state.setSelectedFunRef(nextOrNull));
        }

        // ----- models and procs -----

        /// <summary>
        /// Sorted names for one list; the return entities of table functions are edited through
        /// their function and are not listed as entities.
        /// </summary>
        public class NamesFilter : ocean.models.Filter
        {
            /// <summary>
            /// Which list this filter produces: entities, relations, or functions for any other
            /// value.
            /// </summary>
            private readonly int kind;

            public NamesFilter(int kind)
            {
                this.kind = kind;
            }

            /// <summary>
            /// Recomputed from the whole state on each change. Each branch sorts a fresh array and
            /// then copies the names in that order, so list order follows the sort and not
            /// insertion order.
            /// </summary>
            public virtual object filter(object o)
            {
                MetadataMainDialogState state = (MetadataMainDialogState)o;
                java.util.ArrayList names = new java.util.ArrayList();
                // Return entities are skipped after sorting, so the entity list may be shorter
                // than the entity map.
                if (kind == ENTITIES)
                {
                    Entity[] ents = state.getEr().getEntities().getAll();
                    // The sort works on the array returned by getAll.
                    MetadataEditorHelper.sortEntitiesArr(ents);
                    foreach (Entity ent in ents)
                    {
                        if (!ent.getIsReturnEntity())
                        {
                            names.add(ent.getEntityName());
                        }
                    }
                }
                else if (kind == RELS)
                {
                    genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] rels = state.getEr().getRels().getAll();
                    MetadataEditorHelper.sortRelsArr(rels);
                    foreach (genrap.odl.intf.types.erschema.RelationshipDefs.Entry rel in rels)
                    {
                        names.add(rel.key);
                    }
                }
                else
                {
                    // Functions are listed by their map key, the same ref that
                    // tryGetSelectedFunRef and removeFunction use.
                    genrap.odl.intf.types.erschema.FunctionDefs.Entry[] funs = state.getEr().getFunctions().getAll();
                    MetadataEditorHelper.sortFunsArr(funs);
                    foreach (genrap.odl.intf.types.erschema.FunctionDefs.Entry fun in funs)
                    {
                        names.add(fun.key);
                    }
                }
                // The list receives an object array of strings.
                return names.toArray();
            }
        }

        /// <summary>
        /// Turns the state's selection for one section into the ObjectOption the list expects: None
        /// when nothing is selected, otherwise Value of the name or ref.
        /// </summary>
        public class SelectedFilter : ocean.models.Filter
        {
            private readonly int kind;

            public SelectedFilter(int kind)
            {
                this.kind = kind;
            }

            public virtual object filter(object o)
            {
                // tryGetSelected throws for an unknown kind, so this filter accepts only the three
                // section codes.
                string selected = tryGetSelected((MetadataMainDialogState)o, kind);
                if (selected == null)
                {
                    return genrap.ui.compLib.@base.ObjectOption.createNone();
                }
                return genrap.ui.compLib.@base.ObjectOption.createValue(selected);
            }
        }

        /// <summary>
        /// Drives the enabled state of Edit and Remove.
        /// </summary>
        public class HasSelectedFilter : ocean.models.Filter
        {
            private readonly int kind;

            public HasSelectedFilter(int kind)
            {
                this.kind = kind;
            }

            public virtual object filter(object o)
            {
                // Wrapped as a java.lang.Boolean, the type this enabled model carries.
                return new java.lang.Boolean(tryGetSelected((MetadataMainDialogState)o, kind) != null);
            }
        }

        /// <summary>
        /// The reverse of SelectedFilter: takes the ObjectOption the list reports and writes it
        /// back into stateSM as a name, or as null for None.
        /// </summary>
        public class SelectedSetter : ocean.common.ArgProc
        {
            private readonly MetadataEditorMainDialog dialog;
            private readonly int kind;

            public SelectedSetter(MetadataEditorMainDialog dialog, int kind)
            {
                this.dialog = dialog;
                this.kind = kind;
            }

            public virtual void run(object o)
            {
                genrap.ui.compLib.@base.ObjectOption option = (genrap.ui.compLib.@base.ObjectOption)o;
                string nameOrNull;
                // A Value carries the selected string, and None clears the selection.
                if (option.isValue())
                {
                    nameOrNull = (string)option.asValue();
                }
                else if (option.isNone())
                {
                    nameOrNull = null;
                }
                else
                {
                    // Any other option variant is not expected from the list and throws.
                    throw Err.errM(option);
                }
                // Reads the current state at the moment of selection, so other parts of the state
                // are kept.
                dialog.stateSM.set(setSelected(dialog.getState(), kind, nameOrNull));
            }
        }

        /// <summary>
        /// The handler for a section's New button, dispatched by kind.
        /// </summary>
        public class NewProc : ocean.common.Proc
        {
            private readonly MetadataEditorMainDialog dialog;
            private readonly int kind;

            public NewProc(MetadataEditorMainDialog dialog, int kind)
            {
                this.dialog = dialog;
                this.kind = kind;
            }

            public virtual void run()
            {
                // Relations start from a fresh EditorType, and functions from a null ref; both
                // mean "new" to their editors.
                if (kind == ENTITIES) dialog.newEntity();
                else if (kind == RELS) dialog.showRelationEditor(EditorType.createNew(), null);
                else dialog.showFunctionEditor(null);
            }
        }

        /// <summary>
        /// The handler for a section's Edit button, dispatched by kind.
        /// </summary>
        public class EditProc : ocean.common.Proc
        {
            private readonly MetadataEditorMainDialog dialog;
            private readonly int kind;

            public EditProc(MetadataEditorMainDialog dialog, int kind)
            {
                this.dialog = dialog;
                this.kind = kind;
            }

            public virtual void run()
            {
                // For functions, the selected ref is passed straight on. A null ref would make
                // showFunctionEditor create a new function, so this relies on Edit being enabled
                // only while a function is selected.
                if (kind == ENTITIES) dialog.editEntity();
                else if (kind == RELS) dialog.editRelation();
                else dialog.showFunctionEditor(dialog.getState().tryGetSelectedFunRef());
            }
        }

        /// <summary>
        /// The handler for a section's Remove button, dispatched by kind. Each target asks for
        /// confirmation before removing anything.
        /// </summary>
        public class RemoveProc : ocean.common.Proc
        {
            private readonly MetadataEditorMainDialog dialog;
            private readonly int kind;

            public RemoveProc(MetadataEditorMainDialog dialog, int kind)
            {
                this.dialog = dialog;
                this.kind = kind;
            }

            public virtual void run()
            {
                // Entities and functions check the selection themselves; relations leave it to
                // removeSelectedRel.
                if (kind == ENTITIES) dialog.removeEntity();
                else if (kind == RELS) dialog.removeRelation();
                else dialog.removeFunction();
            }
        }
    }
}
