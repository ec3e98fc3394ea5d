/*
 * Runs a modal OK/Cancel dialog for editing a list of named properties, where each property owns a
 * set of schema elements and keeps a list of excluded entity elements. All editing state is one
 * immutable PropertiesInputs value kept in inputsSM; the trees, buttons, checkbox and drop-down
 * read it through FilterModel projections built by the nested Filter classes. Each action reads
 * the current value, builds a changed copy, rebuilds both element trees with updateTrees, repairs
 * the tree selections and stores the result back. The left tree lists the elements the selected
 * property does not own and the right tree lists those it does; buttons move the selected nodes
 * between them. Owned entities can have their excluded elements edited in a helper dialog, and OK
 * returns the edited properties.
 */
namespace genrap.ui.appLogic.ufscomp.ufsproperties {
    using System;
    using genrap.lang.helpers;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.ufn.intf.types;
    using genrap.ui.appLogic.comps;
    using genrap.ui.appLogic.dialog;
    using genrap.ui.appLogic.dialog.types;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.appLogic.ufscomp.helperDialogs;
    using genrap.ui.appLogic.ufscomp.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ufscomp.helpers;
    using genrap.ufscomp.types;
    using genrap.melvoro.types;
    using ocean.common;
    using ocean.models;
    using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;
    using MultiSelTreeView = genrap.ui.compLib.types.MultiSelTreeView;
    using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
    using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;
    using TreeViewNode = genrap.ui.compLib.types.TreeViewNode;
    public class UFSPropertiesDialog {
        /// <summary>
        /// Holds the current PropertiesInputs, meaning the properties, the selected property name,
        /// both trees, both selections, the shared expanded-node set and the ufn-only flag; every
        /// handler replaces it as a whole rather than changing it in place.
        /// </summary>
        private readonly SimpleModel inputsSM;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly CompsFactory cf;
        private readonly DialogContent content;
        private readonly ParentComp pc;
        private readonly Model ufsConfM;
        private readonly Mapping mapping;
        private readonly ERSchema erschema;
        private readonly UFSchema ufs;
        private readonly PrivilegeGroup privilegesGroupOrNull;
        /// <summary>
        /// Chosen in addPropertyPanel while the constructor builds the main panel, so it only holds
        /// its final value once createMainPanel has returned.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
        /// <summary>
        /// Entry point: builds the dialog, shows it modally and returns OK with the edited
        /// properties or Cancel; any other dialog result raises an error.
        /// </summary>
        public static PropertiesDialogResult show(ParentComp pc, CompsFactory cf, PropertyArray properties, ERSchema erschema, Mapping mapping, PrivilegeGroup privilegesGroupOrNull, UFSchema ufs, EntitiesIndex entitiesIndex, genrap.ui.lang.Dictionary dictionary, Model ufsConfM) {
            return new UFSPropertiesDialog(cf, properties, erschema, mapping, privilegesGroupOrNull, ufs, entitiesIndex, dictionary, pc, ufsConfM).show();
        }
        private PropertiesDialogResult show() {
            // Blocks until the user closes the dialog; meanwhile the handlers below keep updating
            // inputsSM, so the properties read on OK are the last state stored there.
            DialogResult result = OkCancelDialog.show(pc, cf, dictionary.get(TitleDictLabelKeys.getUfPropertiesDialog()), content, dictionary);
            if (result.isOK()) {
                PropertyArray properties = ((PropertiesInputs) inputsSM.get()).getProperties();
                return PropertiesDialogResult.createOk(properties);
            }
            if (result.isCANCEL()) {
                return PropertiesDialogResult.createCancel();
            }
            throw Err.errM(result);
        }
        /// <summary>
        /// The order of steps matters: properties are sorted before the first selection is taken,
        /// inputsSM must exist before createMainPanel because every projection and the focus choice
        /// read it, and the focus transfer is handed to the content only after createMainPanel has
        /// set it.
        /// </summary>
        private UFSPropertiesDialog(CompsFactory cf, PropertyArray properties, ERSchema erschema, Mapping mapping, PrivilegeGroup privilegesGroupOrNull, UFSchema ufs, EntitiesIndex entitiesIndex, genrap.ui.lang.Dictionary dictionary, ParentComp pc, Model ufsConfM) {
            this.cf = cf;
            this.dictionary = dictionary;
            this.ufsConfM = ufsConfM;
            properties = UFSPropertiesTreeFunc.sort(properties);
            this.ufs = ufs;
            this.erschema = erschema;
            this.mapping = mapping;
            this.privilegesGroupOrNull = privilegesGroupOrNull;
            // Starts with the first property of the sorted list selected (or none when the list is
            // empty), empty trees, selections and expansions, and the ufn-only flag off;
            // updateTrees then fills both trees for that selection.
            this.inputsSM = new SimpleModel(this.updateTrees(PropertiesInputs.create(properties, this.tryGetFirstProperty(properties), TreeViewNodes.EMPTY, TreeViewNodes.EMPTY, TreeNodesPtr.EMPTY, TreeNodesPtr.EMPTY, ExpandedNodes.EMPTY, false)));
            this.pc = pc;
            this.content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getUfPropertiesDialog()), this.createMainPanel());
            content.setInitialFocusTransfer(initialFocusTransfer);
        }
        /// <summary>
        /// Returns the name of the first property, or null when the array is empty; null means no
        /// property is selected throughout the dialog.
        /// </summary>
        private string tryGetFirstProperty(PropertyArray properties) {
            if (properties.size() > 0) {
                return properties.get(0).getName();
            }
            return null;
        }
        private CompHandle createMainPanel() {
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            this.addPropertyPanel(panel);
            this.addElementsPanel(panel);
            return panel.getHandle();
        }
        private CompHandle createExcludesButton() {
            Model getter = new FilterModel(inputsSM.getModel(), new ExcludesEnabledFilter(this));
            return this.createButton(new EditExcludesProc(this), dictionary.get(ButtonDictLabelKeys.getUfPropertyEditExcludes()), getter);
        }
        private CompHandle createUfnOnlyOption() {
            Model ufnOnlyM = new FilterModel(inputsSM.getModel(), new UfnOnlyFilter(this));
            ArgProc action = new UfnOnlyAction(this);
            CheckBoxGroup.CheckBox checkBox = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(ufnOnlyM, action, dictionary.get(OtherlabelDictLabelKeys.getUfsOnlyOption()), CompsHelper.MODEL_TRUE), null);
            Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 0, 0, 0), new UniLayout(0, 0));
            CompsHelper.addToPanel(panel, CheckBoxGroup.create(cf, null, checkBox));
            return panel.getHandle();
        }
        /// <summary>
        /// Both trees get their own FilterModel over inputsSM; the same models are handed to the
        /// move buttons so that they resolve the selected pointers against the nodes the user is
        /// looking at.
        /// </summary>
        private void addElementsPanel(Panel panel) {
            Model nonOwnerM = createNonOwnerModel();
            Model ownerM = createOwnerModel();
            panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getUfNonOwnerElements())), NewGridLayout.createConstrain(0, 3, 4, 5, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
            panel.add(this.createNonOwnerTree(nonOwnerM), NewGridLayout.createConstrain(0, 3, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
            panel.add(createUfnOnlyOption(), NewGridLayout.createConstrain(0, 2, 6, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
            panel.add(createButtonsPanel(nonOwnerM, ownerM), NewGridLayout.createConstrain(3, 4, 5, 6, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
            panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getUfOwnerElements())), NewGridLayout.createConstrain(4, 5, 4, 5, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            panel.add(this.createOwnerTree(ownerM), NewGridLayout.createConstrain(4, 6, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            panel.add(createExcludesButton(), NewGridLayout.createConstrain(4, 5, 6, 7, NewGridLayout.BEGIN, NewGridLayout.STRETCH));
        }
        /// <summary>
        /// Stacks the move-right and move-left buttons that sit between the two trees.
        /// </summary>
        private CompHandle createButtonsPanel(Model nonOwnerM, Model ownerM) {
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            panel.add(createAddSelToOwners(nonOwnerM), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0d, 0.0d));
            panel.add(createRemoveSelFromOwners(ownerM), NewGridLayout.createConstrain(0, 1, 1, 2, 0.0d, 0.0d));
            return panel.getHandle();
        }
        /// <summary>
        /// Enabled only while a property is selected and at least one non-owner node is selected,
        /// as AddSelEnabledFilter decides.
        /// </summary>
        private CompHandle createAddSelToOwners(Model nonOwnerM) {
            Model getter = new FilterModel(inputsSM.getModel(), new AddSelEnabledFilter(this));
            return this.createButton(new AddSelToOwnersProc(this, nonOwnerM), dictionary.get(ButtonDictLabelKeys.getMoveSelRight()), getter);
        }
        /// <summary>
        /// Recomputes the non-owner and owner trees from the selected property, the ufn-only flag
        /// and the excludes. Selections and expanded nodes are left as they are, so callers must
        /// reset or remap the selection pointers afterwards, because pointers into the old trees
        /// may point elsewhere in the new ones.
        /// </summary>
        private PropertiesInputs updateTrees(PropertiesInputs pi) {
            pi = pi.setNonOwners(getNonOwners(pi));
            pi = pi.setOwners(getOwners(pi));
            return pi;
        }
        /// <summary>
        /// Appends the moved elements to the selected property's owners, then restores a selection:
        /// the moved elements become selected in the owner tree, and the non-owner node that stood
        /// just before the first moved node stays selected so the user keeps their place. Requires
        /// a selected property, which the enable filter of the move button ensures.
        /// </summary>
        private void addToOwners(PropertiesInputs pi, UFSchemaElemWithPropertyArray data, TreeNodesPtr ptrs) {
            int pIdx = UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), pi.tryGetProperty());
            Property property = (Property) pi.getProperties().get(pIdx);
            UFSchemaElemWithPropertyArray lastOwners = property.getOwners().concat(data);
            // The neighbour node and the moved data are captured before updateTrees, since ptrs
            // point into the old non-owner tree and would be meaningless afterwards; after the
            // rebuild they are found again by data, not by pointer.
            UFSchemaElemWithProperty prevLastNonOwner = UFSPropertiesDialogHelper.tryFindNodeBeforeFirstData(pi.getNonOwners(), ptrs);
            UFSchemaElemWithPropertyArray nonOwnerData = UFSPropertiesDialogHelper.getNodesData(pi.getNonOwners(), ptrs);
            property = property.setOwners(lastOwners);
            pi = pi.setProperties(pi.getProperties().put(pIdx, property));
            pi = updateTrees(pi);
            TreeNodePtr selNonOwnerPtr = prevLastNonOwner != null ? UFSPropertiesDialogHelper.tryFindNodeByData(pi.getNonOwners(), prevLastNonOwner) : null;
            TreeNodesPtr selOwnerPtrs = UFSPropertiesDialogHelper.getPtrsForDatas(pi.getOwners(), nonOwnerData);
            // When no node preceded the moved ones, or it cannot be found in the rebuilt tree, the
            // non-owner selection is cleared instead.
            if (selNonOwnerPtr != null) {
                pi = UFSPropertiesDialogHelper.setOwnersAndNonOwnersSelection(pi, selOwnerPtrs, TreeNodesPtr.EMPTY.add(selNonOwnerPtr));
            } else {
                pi = UFSPropertiesDialogHelper.setOwnersSelectionAndClearNonOwners(pi, selOwnerPtrs);
            }
            inputsSM.set(pi);
        }
        private CompHandle createRemoveSelFromOwners(Model ownerM) {
            // Enabled only while a property is selected and at least one owner node is selected.
            Model getter = new FilterModel(inputsSM.getModel(), new RemoveSelEnabledFilter(this));
            return this.createButton(new RemoveSelFromOwnersProc(this, ownerM), dictionary.get(ButtonDictLabelKeys.getMoveSelLeft()), getter);
        }
        private Model createNonOwnerModel() {
            return new FilterModel(inputsSM.getModel(), new NonOwnerTreeFilter(this));
        }
        private Model createOwnerModel() {
            return new FilterModel(inputsSM.getModel(), new OwnerTreeFilter(this));
        }
        /// <summary>
        /// Returns an empty tree when no property is selected; otherwise asks UFSPropertiesTreeFunc
        /// for the non-owner nodes of that property and converts them to the component-library node
        /// type.
        /// </summary>
        private TreeViewNodes getNonOwners(PropertiesInputs pi) {
            genrap.ufscomp.types.TreeViewNodes nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
            String selectedProperty = pi.tryGetProperty();
            if (selectedProperty != null) {
                Property property = (Property) pi.getProperties().get(UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), selectedProperty));
                // The component configuration is read from ufsConfM at each rebuild, so the value
                // current at that moment is used.
                nodes = UFSPropertiesTreeFunc.getNonOwnerNodes(property, pi.getUfnOnly(), this.ufs, this.erschema, this.privilegesGroupOrNull, UFSDictHelper.getUFSPropertiesDict(this.dictionary), (UFSCompConfig) ufsConfM.get(), this.mapping);
            }
            return TypeConverter.toCompLib(nodes);
        }
        /// <summary>
        /// Mirrors getNonOwners, but the owner tree also takes the property's excluded elements
        /// into account.
        /// </summary>
        private TreeViewNodes getOwners(PropertiesInputs pi) {
            genrap.ufscomp.types.TreeViewNodes nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
            String selectedProperty = pi.tryGetProperty();
            if (selectedProperty == null) {
                return TreeViewNodes.EMPTY;
            }
            Property property = (Property) pi.getProperties().get(UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), selectedProperty));
            nodes = UFSPropertiesTreeFunc.getOwnerNodes(property, pi.getUfnOnly(), UFSPropertiesDialogHelper.getAllExcludedElems(pi), this.ufs, this.erschema, this.privilegesGroupOrNull, UFSDictHelper.getUFSPropertiesDict(this.dictionary), (UFSCompConfig) ufsConfM.get(), this.mapping);
            return TypeConverter.toCompLib(nodes);
        }
        private CompHandle createNonOwnerTree(Model getter) {
            return this.createTree(getter, new NonOwnerSelectionSetter(this), new ExpandedNodesSetter(this), false);
        }
        private CompHandle createOwnerTree(Model getter) {
            return this.createTree(getter, new OwnerSelectionSetter(this), new ExpandedNodesSetter(this), true);
        }
        /// <summary>
        /// Both trees are a fixed 285 by 300 and use the same getter for the view and for the
        /// tree's mouse handling; the owner flag only decides whether a double-click opens the
        /// excludes dialog.
        /// </summary>
        private CompHandle createTree(Model getter, ArgProc setter, ArgProc expNdsSetter, bool owner) {
            Model nodes = getter;
            return this.cf.createMultiTree(Dim.create(285, 300), getter, UFSPropertiesTree.createTreeMM(getter, setter, expNdsSetter, getTreeMMIntf(owner, nodes)), null);
        }
        /// <summary>
        /// Opens the excludes dialog for the single node at ptr. Entities qualify directly; a
        /// function qualifies only when the schema has an entity named like the function that is
        /// marked as a return entity, and is otherwise silently ignored. A node with no data does
        /// nothing, and any other element kind raises an error.
        /// </summary>
        private void handleExcludesAction(TreeNodePtr ptr, TreeViewNodes treeNodes) {
            UFSchemaElemWithPropertyArray data = UFSPropertiesTree.figureSelectedData(TreeNodesPtr.EMPTY.add(ptr), treeNodes);
            UFSchemaElemWithProperty first = UFSPropertiesTreeFunc.tryGetFirst(data);
            if (first == null) {
                return;
            }
            if (first.isEntity()) {
                EntityRef entity = first.asEntity();
                showExcludesDialog(ptr, entity);
            } else if (first.isFun()) {
                String fn = first.asFun().getFn();
                Entity entity = this.erschema.getEntities().tryGet(fn);
                if (entity != null && entity.getIsReturnEntity()) {
                    showExcludesDialog(ptr, EntityRef.create(fn));
                }
            } else {
                throw Err.errM(first);
            }
        }
        /// <summary>
        /// Limits the property's current excludes to those of this entity, using a dictionary of
        /// the schema's user-defined relations, and offers them for editing next to all elements of
        /// the entity. On OK the result replaces the entity's excludes; Cancel changes nothing; any
        /// other result raises an error.
        /// </summary>
        private void showExcludesDialog(TreeNodePtr ptr, EntityRef entity) {
            UFEntityElems allElems = UFSPropertiesTreeFunc.getAllEntityElems(entity, this.erschema, this.ufs);
            UFEntityElems allExcludes = getAllExcludedElems();
            String entityName = entity.getEntityName();
            UserdefRelDict userdefRels = UFSPropertiesTreeFunc.createUserdefRelDict(this.ufs.getUserDefRels());
            UFEntityElems excluded = UFSPropertiesTreeFunc.getExcludedEntityElems(entityName, allExcludes, userdefRels);
            PropertiesExcludedDialogResult result = UFSPropertiesExcludedDialog.show(this.pc, this.cf, entity, allElems, excluded, this.ufs, this.erschema.getRels(), this.dictionary);
            if (result.isOk()) {
                UFEntityElems excludedElems = result.asOk();
                addToExcluded(excludedElems, entityName, ptr);
                return;
            }
            if (result.isCancel()) {
                return;
            }
            throw Err.errM(result);
        }
        /// <summary>
        /// Stores new excludes for one entity on the selected property and rebuilds the trees. Does
        /// nothing when no property is selected.
        /// </summary>
        private void addToExcluded(UFEntityElems excluded, String entityName, TreeNodePtr ptr) {
            PropertiesInputs pi = (PropertiesInputs) inputsSM.get();
            String prop = pi.tryGetProperty();
            if (prop == null) {
                return;
            }
            PropertyArray properties = pi.getProperties();
            int pIdx = UFSPropertiesDialogHelper.findPropertyIdx(properties, prop);
            Property property = (Property) properties.get(pIdx);
            UFEntityElems allExcludes = property.getExcluded();
            // Replaces rather than merges: the entity's previous excludes are dropped first and
            // the new list is appended.
            UFEntityElems allExcludes2 = updateExcluded(allExcludes, entityName, excluded);
            property = property.setExcluded(allExcludes2);
            pi = pi.setProperties(properties.put(pIdx, property));
            // The owner node must be looked up by ptr before updateTrees, because ptr points into
            // the old owner tree; errN fails if the pointer no longer finds a node.
            TreeViewNode owner = TreeViewHelper.tryFindTreeNode(pi.getOwners(), ptr);
            Err.errN(owner);
            UFSchemaElemWithProperty selOwner = (UFSchemaElemWithProperty) owner.tryGetData();
            pi = updateTrees(pi);
            // After the rebuild the same element is reselected by data; when it is gone, both
            // selections are cleared.
            TreeNodePtr selPtr = selOwner != null ? UFSPropertiesDialogHelper.tryFindNodeByData(pi.getOwners(), selOwner) : null;
            if (selPtr != null) {
                pi = UFSPropertiesDialogHelper.setOwnersSelectionAndClearNonOwners(pi, TreeNodesPtr.EMPTY.add(selPtr));
            } else {
                pi = UFSPropertiesDialogHelper.clearSelection(pi);
            }
            inputsSM.set(pi);
        }
        /// <summary>
        /// Example: with excludes for entities A and B and new excludes for A, the result is what
        /// removeExcludesForEntity leaves after removing A's entries, followed by the new A
        /// entries.
        /// </summary>
        private UFEntityElems updateExcluded(UFEntityElems allExcluded, String entityName, UFEntityElems excluded) {
            UFEntityElems allExcluded2 = UFSPropertiesTreeFunc.removeExcludesForEntity(allExcluded, entityName, this.ufs);
            return allExcluded2.concat(excluded);
        }
        private UFPropertiesTreeMMIntf getTreeMMIntf(bool owner, Model nodes) {
            return new ExcludesTreeMMIntf(this, owner, nodes);
        }
        /// <summary>
        /// Reads the excluded elements of the selected property straight from inputsSM, or an empty
        /// list when no property is selected.
        /// </summary>
        private UFEntityElems getAllExcludedElems() {
            PropertiesInputs pi = (PropertiesInputs) inputsSM.get();
            String prop = pi.tryGetProperty();
            if (prop == null) {
                return UFEntityElems.EMPTY;
            }
            int pIdx = UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), prop);
            Property property = (Property) pi.getProperties().get(pIdx);
            return property.getExcluded();
        }
        /// <summary>
        /// Places the property label, drop-down and the new, edit and remove buttons above the
        /// element trees.
        /// </summary>
        private void addPropertyPanel(Panel panel) {
            panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getUfProperty())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_CONN_INSETS));
            CompHandle comboHand = createPropertyDropDown();
            panel.add(comboHand, NewGridLayout.createConstrain(1, 4, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
            CompHandle newButHand = createNewButton();
            // Initial focus goes to the drop-down when there are properties to choose from, and to
            // the new button when the list is empty.
            if (((PropertiesInputs) inputsSM.get()).getProperties().size() != 0) {
                this.initialFocusTransfer = comboHand.getFocusTransfer();
            } else {
                this.initialFocusTransfer = newButHand.getFocusTransfer();
            }
            panel.add(newButHand, NewGridLayout.createConstrain(4, 5, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
            panel.add(createEditButton(), NewGridLayout.createConstrain(4, 5, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
            panel.add(createRemoveButton(), NewGridLayout.createConstrain(4, 5, 2, 3, LayoutConstsFunc.VERT_NORMAL_HORIZ_GROUP_INSETS));
        }
        private CompHandle createNewButton() {
            return this.createButton(new NewPropertyProc(this), dictionary.get(ButtonDictLabelKeys.getUfNewProperty()), CompsHelper.MODEL_TRUE);
        }
        private CompHandle createEditButton() {
            return this.createButton(new EditPropertyProc(this), dictionary.get(ButtonDictLabelKeys.getUfEditPropertyName()), getPropertySelectedModel());
        }
        private CompHandle createRemoveButton() {
            return this.createButton(new RemovePropertyProc(this), dictionary.get(TooltipDictLabelKeys.getPropertiesDeleteActionName()), getPropertySelectedModel());
        }
        /// <summary>
        /// Asks a yes/no question with No as the default. No or closing the box means false and Yes
        /// means true; OK, Cancel or Apply cannot come from a yes/no box and raise an internal
        /// error, as does any other result.
        /// </summary>
        private bool doConfirmRemove(String itemName) {
            MsgBoxResult result = MsgBox.show(this.pc, this.cf, MsgBoxIcon.createQUESTION(), this.dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), this.dictionary.get(MessageDictLabelKeys.getAskDeleteUfnItem(), new ConstModel(itemName)), ButtonsConsts.YES_NO, MsgBoxButton.createNO(), this.dictionary);
            if (result.isNO() || result.isDialogCancel()) {
                return false;
            }
            if (result.isYES()) {
                return true;
            }
            if (result.isOK() || result.isCANCEL() || result.isAPPLY()) {
                throw Err.err("internal error");
            }
            throw Err.errM(result);
        }
        /// <summary>
        /// True exactly while a property is selected; drives the edit and remove buttons.
        /// </summary>
        private Model getPropertySelectedModel() {
            return new FilterModel(this.inputsSM.getModel(), new PropertySelectedFilter(this));
        }
        /// <summary>
        /// Removes the selected property, selects the first remaining one (none when the list
        /// becomes empty), rebuilds the trees and clears both selections. Requires a selected
        /// property, which RemovePropertyProc checks before calling.
        /// </summary>
        private void removeProperty() {
            PropertiesInputs pi = (PropertiesInputs) this.inputsSM.get();
            PropertyArray properties = pi.getProperties();
            properties = properties.remove(UFSPropertiesDialogHelper.findPropertyIdx(properties, pi.tryGetProperty()));
            pi = pi.setProperties(properties);
            pi = pi.setProperty(null);
            pi = pi.setProperty(this.tryGetFirstProperty(properties));
            pi = updateTrees(pi);
            pi = UFSPropertiesDialogHelper.clearSelection(pi);
            this.inputsSM.set(pi);
        }
        /// <summary>
        /// Builds a text-only button with no image and no shortcut; label and enabled are models,
        /// so the caption and enabled state follow the dictionary and inputsSM.
        /// </summary>
        private CompHandle createButton(Proc handler, Model label, Model enabled) {
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(handler, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
            return this.cf.createButton(action, CompsHelper.EMPTY_PROC);
        }
        /// <summary>
        /// The drop-down lists the property names in array order and shows the selection as an
        /// ObjectOption; choosing an entry goes through PropertySelectAction, and the width is 20
        /// character units.
        /// </summary>
        private CompHandle createPropertyDropDown() {
            Model namesGetter = new FilterModel(this.inputsSM.getModel(), new PropertyNamesFilter(this));
            ArgProc action = new PropertySelectAction(this);
            Model getter = new FilterModel(this.inputsSM.getModel(), new SelectedPropertyFilter(this));
            return this.cf.createNewComboBox(new ListAction(action, CompsHelper.MODEL_TRUE, getter, namesGetter, ToStringFilterHelper.getFromAny()), CompsHelper.EMPTY_PROC, CharGraphicUnit.create(20));
        }
        /// <summary>
        /// Returns the dictionary's initial name, numbered if needed until it is unused. Example:
        /// with initial name X and properties X and X1, the loop tries X, then X1, then X2, and
        /// returns X2.
        /// </summary>
        private String getInitName() {
            String initName = (String) this.dictionary.get(OtherlabelDictLabelKeys.getUfPropertyInitName()).get();
            String name = initName;
            PropertiesInputs pi = (PropertiesInputs) this.inputsSM.get();
            int n = 0;
            while (UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), name) != -1) {
                java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
                int i = n + 1;
                n = i;
                name = stringBuffer.append(initName).append(i).ToString();
            }
            return name;
        }
        /// <summary>
        /// Asks for a name (proposed by getInitName and checked by NewPropertyValidator), adds a
        /// property with no owners and no excludes, re-sorts, selects the new property, rebuilds
        /// the trees and clears the selections. Cancel does nothing; any other result raises an
        /// error.
        /// </summary>
        private void addProperty() {
            NameDialogResult nameDialogRes = SingleNameDialog.show(this.pc, this.cf, getInitName(), new NewPropertyValidator(this), this.dictionary.get(TitleDictLabelKeys.getUfNewProperty()), this.dictionary.get(HeaderDictLabelKeys.getUfNewProperty()), this.dictionary);
            if (nameDialogRes.isOk()) {
                String name = nameDialogRes.asOk();
                PropertiesInputs propertiesInputs = (PropertiesInputs) this.inputsSM.get();
                PropertyArray properties = propertiesInputs.getProperties();
                properties = properties.add(Property.create(name, UFSchemaElemWithPropertyArray.EMPTY, UFEntityElems.EMPTY));
                properties = UFSPropertiesTreeFunc.sort(properties);
                propertiesInputs = propertiesInputs.setProperties(properties);
                propertiesInputs = propertiesInputs.setProperty(name);
                propertiesInputs = updateTrees(propertiesInputs);
                propertiesInputs = UFSPropertiesDialogHelper.clearSelection(propertiesInputs);
                this.inputsSM.set(propertiesInputs);
            } else if (!nameDialogRes.isCancel()) {
                throw Err.errM(nameDialogRes);
            }
        }
        /// <summary>
        /// Renames the selected property in place. Requires a selected property; the validator lets
        /// the current name through but rejects the name of another property.
        /// </summary>
        private void editPropertyName() {
            PropertiesInputs pi = (PropertiesInputs) this.inputsSM.get();
            Validator validator = new EditPropertyValidator(this);
            String property = pi.tryGetProperty();
            Err.errN(property);
            NameDialogResult nameDialogRes = SingleNameDialog.show(this.pc, this.cf, property, validator, this.dictionary.get(TitleDictLabelKeys.getUfEditPropertyName()), this.dictionary.get(HeaderDictLabelKeys.getUfNewProperty()), this.dictionary);
            if (nameDialogRes.isOk()) {
                String name = nameDialogRes.asOk();
                PropertyArray properties = pi.getProperties();
                int pIdx = UFSPropertiesDialogHelper.findPropertyIdx(properties, pi.tryGetProperty());
                Property property2 = (Property) pi.getProperties().get(pIdx);
                property2 = property2.setName(name);
                properties = properties.put(pIdx, property2);
                pi = pi.setProperties(properties);
                pi = pi.setProperty(name);
                // oldInputs holds the state before the rebuild so preserveSelections can carry the
                // selections over into the rebuilt trees instead of clearing them.
                PropertiesInputs oldInputs = pi;
                pi = updateTrees(pi);
                pi = UFSPropertiesDialogHelper.preserveSelections(pi, oldInputs);
                this.inputsSM.set(pi);
            } else if (!nameDialogRes.isCancel()) {
                throw Err.errM(nameDialogRes);
            }
        }
        /// <summary>
        /// Used when an element leaves the owners: an owned entity loses all its excludes, a
        /// function leaves the excludes untouched, and any other element kind raises an error.
        /// </summary>
        private UFEntityElems updateExcludesForRemovedElem(UFEntityElems allExcluded, UFSchemaElemWithProperty schemaElemWithProperty) {
            if (schemaElemWithProperty.isEntity()) {
                allExcluded = UFSPropertiesTreeFunc.removeExcludesForEntity(allExcluded, schemaElemWithProperty.asEntity().getEntityName(), this.ufs);
            } else if (!schemaElemWithProperty.isFun()) {
                throw Err.errM(schemaElemWithProperty);
            }
            return allExcluded;
        }
        /// <summary>
        /// Enables the excludes button only when exactly one owner node is selected and it holds an
        /// entity, or a function whose name is a return entity in the schema; the same test as
        /// handleExcludesAction, so the button never opens a dialog that would be skipped.
        /// </summary>
        private class ExcludesEnabledFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public ExcludesEnabledFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs propertiesInputs = (PropertiesInputs) o;
                return (propertiesInputs.getOwnerSelection().size() == 1 && isEntity(propertiesInputs.getOwnerSelection().get(0), propertiesInputs.getOwners())) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            }
            private bool isEntity(TreeNodePtr ptr, TreeViewNodes nodes) {
                UFSchemaElemWithPropertyArray data = UFSPropertiesTree.figureSelectedData(TreeNodesPtr.EMPTY.add(ptr), nodes);
                if (data.size() == 0) {
                    return false;
                }
                UFSchemaElemWithProperty first = data.get(0);
                if (first.isEntity()) {
                    return true;
                } else if (first.isFun()) {
                    string fn = first.asFun().getFn();
                    Entity entity = dialog.erschema.getEntities().tryGet(fn);
                    return entity != null && entity.getIsReturnEntity();
                } else {
                    throw Err.errM(first);
                }
            }
        }
        /// <summary>
        /// Reads the first owner selection without checking; it relies on the button being enabled
        /// only when exactly one owner node is selected.
        /// </summary>
        private class EditExcludesProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            public EditExcludesProc(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run() {
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                TreeNodePtr ptr = pi.getOwnerSelection().get(0);
                dialog.handleExcludesAction(ptr, pi.getOwners());
            }
        }
        /// <summary>
        /// Projects the ufn-only flag as a boolean for the checkbox.
        /// </summary>
        private class UfnOnlyFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public UfnOnlyFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                return new java.lang.Boolean(((PropertiesInputs) o).getUfnOnly());
            }
        }
        /// <summary>
        /// Sets the ufn-only flag from the checkbox and rebuilds both trees, since both tree
        /// builders take the flag; the selections are cleared because the old pointers no longer
        /// match the new trees.
        /// </summary>
        private class UfnOnlyAction : ArgProc {
            private readonly UFSPropertiesDialog dialog;
            public UfnOnlyAction(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run(object o) {
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                pi = pi.setUfnOnly(((java.lang.Boolean) o).booleanValue());
                pi = dialog.updateTrees(pi);
                pi = UFSPropertiesDialogHelper.clearSelection(pi);
                dialog.inputsSM.set(pi);
            }
        }
        /// <summary>
        /// True while a property is selected and the non-owner selection is not empty.
        /// </summary>
        private class AddSelEnabledFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public AddSelEnabledFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                return (pi.tryGetProperty() != null && pi.getNonOwnerSelection().size() != 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            }
        }
        /// <summary>
        /// Turns the non-owner selection into schema elements, reading the nodes through the same
        /// model the tree displays, and hands them to addToOwners.
        /// </summary>
        private class AddSelToOwnersProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            private readonly Model nonOwnerM;
            public AddSelToOwnersProc(UFSPropertiesDialog dialog, Model nonOwnerM) {
                this.dialog = dialog;
                this.nonOwnerM = nonOwnerM;
            }
            public void run() {
                PropertiesInputs propertiesInputs = (PropertiesInputs) dialog.inputsSM.get();
                UFSchemaElemWithPropertyArray movedData = UFSPropertiesTree.figureSelectedData(propertiesInputs.getNonOwnerSelection(), UFSPropertiesDialogHelper.getNodes(nonOwnerM));
                dialog.addToOwners(propertiesInputs, movedData, propertiesInputs.getNonOwnerSelection());
            }
        }
        /// <summary>
        /// True while a property is selected and the owner selection is not empty.
        /// </summary>
        private class RemoveSelEnabledFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public RemoveSelEnabledFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                return (pi.tryGetProperty() != null && pi.getOwnerSelection().size() != 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            }
        }
        /// <summary>
        /// Reverse of the add button: removes each selected element from the owners and drops its
        /// excludes, then selects the moved elements in the non-owner tree and keeps the owner node
        /// just before the first removed one selected.
        /// </summary>
        private class RemoveSelFromOwnersProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            private readonly Model ownerM;
            public RemoveSelFromOwnersProc(UFSPropertiesDialog dialog, Model ownerM) {
                this.dialog = dialog;
                this.ownerM = ownerM;
            }
            public void run() {
                PropertiesInputs propertiesInputs = (PropertiesInputs) dialog.inputsSM.get();
                UFSchemaElemWithPropertyArray movedData = UFSPropertiesTree.figureSelectedData(propertiesInputs.getOwnerSelection(), UFSPropertiesDialogHelper.getNodes(ownerM));
                int pIdx = UFSPropertiesDialogHelper.findPropertyIdx(propertiesInputs.getProperties(), propertiesInputs.tryGetProperty());
                Property property = (Property) propertiesInputs.getProperties().get(pIdx);
                UFSchemaElemWithPropertyArray lastOwners = property.getOwners();
                UFEntityElems excluded = property.getExcluded();
                // Each moved element is located in the current owner list and removed one at a
                // time, so the indexes are recomputed after every removal rather than taken from
                // the selection.
                for (int i = 0; i < movedData.size(); i++) {
                    UFSchemaElemWithProperty data = movedData.get(i);
                    int lastIdx = lastOwners.find(data);
                    lastOwners = lastOwners.remove(lastIdx);
                    excluded = dialog.updateExcludesForRemovedElem(excluded, data);
                }
                // As in addToOwners, the moved data and the neighbour node are read from the old
                // owner tree before updateTrees changes it.
                UFSchemaElemWithPropertyArray lastNonOwnersData = UFSPropertiesDialogHelper.getNodesData(propertiesInputs.getOwners(), propertiesInputs.getOwnerSelection());
                UFSchemaElemWithProperty prevNonOwner = UFSPropertiesDialogHelper.tryFindNodeBeforeFirstData(propertiesInputs.getOwners(), propertiesInputs.getOwnerSelection());
                property = property.setExcluded(excluded);
                property = property.setOwners(lastOwners);
                propertiesInputs = propertiesInputs.setProperties(propertiesInputs.getProperties().put(pIdx, property));
                propertiesInputs = dialog.updateTrees(propertiesInputs);
                TreeNodePtr selOwnerPtr = prevNonOwner != null ? UFSPropertiesDialogHelper.tryFindNodeByData(propertiesInputs.getOwners(), prevNonOwner) : null;
                TreeNodesPtr selNonOwnerPtrs = UFSPropertiesDialogHelper.getPtrsForDatas(propertiesInputs.getNonOwners(), lastNonOwnersData);
                // When there was no preceding owner node, or it is gone after the rebuild, the
                // owner selection is cleared and only the non-owner selection is set.
                if (selOwnerPtr != null) {
                    propertiesInputs = UFSPropertiesDialogHelper.setOwnersAndNonOwnersSelection(propertiesInputs, TreeNodesPtr.EMPTY.add(selOwnerPtr), selNonOwnerPtrs);
                } else {
                    propertiesInputs = UFSPropertiesDialogHelper.setNonOwnersSelectionAndClearOwners(propertiesInputs, selNonOwnerPtrs);
                }
                dialog.inputsSM.set(propertiesInputs);
            }
        }
        /// <summary>
        /// Builds the view value of the non-owner tree from its selection, nodes and the
        /// expanded-node set.
        /// </summary>
        private class NonOwnerTreeFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public NonOwnerTreeFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                return MultiSelTreeView.create(pi.getNonOwnerSelection(), pi.getNonOwners(), false, TypeConverter.toCompLib(pi.getExpandedNodes()));
            }
        }
        /// <summary>
        /// Same for the owner tree; both trees read the single expanded-node set stored in
        /// PropertiesInputs.
        /// </summary>
        private class OwnerTreeFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public OwnerTreeFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                return MultiSelTreeView.create(pi.getOwnerSelection(), pi.getOwners(), false, TypeConverter.toCompLib(pi.getExpandedNodes()));
            }
        }
        /// <summary>
        /// Stores the non-owner selection reported by the tree; the trees are not rebuilt because
        /// only the selection changed.
        /// </summary>
        private class NonOwnerSelectionSetter : ArgProc {
            private readonly UFSPropertiesDialog dialog;
            public NonOwnerSelectionSetter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run(object o) {
                TreeNodesPtr selPtr = (TreeNodesPtr) o;
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                pi = pi.setNonOwnerSelection(selPtr);
                dialog.inputsSM.set(pi);
            }
        }
        /// <summary>
        /// Stores the owner selection reported by the tree, without a rebuild.
        /// </summary>
        private class OwnerSelectionSetter : ArgProc {
            private readonly UFSPropertiesDialog dialog;
            public OwnerSelectionSetter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run(object o) {
                TreeNodesPtr selPtr = (TreeNodesPtr) o;
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                pi = pi.setOwnerSelection(selPtr);
                dialog.inputsSM.set(pi);
            }
        }
        /// <summary>
        /// Shared by both trees, so expanding or collapsing in either tree overwrites the one
        /// expanded-node set both of them display.
        /// </summary>
        private class ExpandedNodesSetter : ArgProc {
            private readonly UFSPropertiesDialog dialog;
            public ExpandedNodesSetter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run(object o) {
                TreeNodePtrSet expNds = (TreeNodePtrSet) o;
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                ExpandedNodes converted = TypeConverter.fromCompLib(expNds);
                pi = pi.setExpandedNodes(converted);
                dialog.inputsSM.set(pi);
            }
        }
        /// <summary>
        /// Mouse handling for the element trees: a double-click opens the excludes dialog for the
        /// clicked node, but only in the owner tree.
        /// </summary>
        private class ExcludesTreeMMIntf : UFPropertiesTreeMMIntf {
            private readonly UFSPropertiesDialog dialog;
            private readonly bool owner;
            private readonly Model nodes;
            public ExcludesTreeMMIntf(UFSPropertiesDialog dialog, bool owner, Model nodes) {
                this.dialog = dialog;
                this.owner = owner;
                this.nodes = nodes;
            }
            public void doubleClick(TreeNodePtr ptr) {
                if (!owner) {
                    return;
                }
                // The nodes are read from the tree's own model at click time so ptr is resolved
                // against the tree that was clicked.
                TreeViewNodes tNodes = UFSPropertiesDialogHelper.getNodes(nodes);
                dialog.handleExcludesAction(ptr, tNodes);
            }
        }
        private class NewPropertyProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            public NewPropertyProc(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run() {
                dialog.addProperty();
            }
        }
        private class EditPropertyProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            public EditPropertyProc(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run() {
                dialog.editPropertyName();
            }
        }
        /// <summary>
        /// Asks for confirmation with the property's name before removing it; a missing selection
        /// raises an error, although the button is enabled only when a property is selected.
        /// </summary>
        private class RemovePropertyProc : Proc {
            private readonly UFSPropertiesDialog dialog;
            public RemovePropertyProc(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run() {
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                String prop = pi.tryGetProperty();
                Err.errN(prop);
                if (dialog.doConfirmRemove(prop)) {
                    dialog.removeProperty();
                }
            }
        }
        /// <summary>
        /// Example: with no property selected this yields false, so the edit and remove buttons are
        /// disabled.
        /// </summary>
        private class PropertySelectedFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public PropertySelectedFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                return (pi.tryGetProperty() != null ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
        }
        /// <summary>
        /// Copies the property names in array order, which is the sorted order after adding, so the
        /// drop-down lists them the same way.
        /// </summary>
        private class PropertyNamesFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public PropertyNamesFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertyArray properties = ((PropertiesInputs) o).getProperties();
                String[] names = new String[properties.size()];
                for (int i = 0; i < names.Length; i++) {
                    names[i] = properties.get(i).getName();
                }
                return names;
            }
        }
        /// <summary>
        /// Maps the drop-down choice to the selected property name, with none meaning no selection,
        /// then rebuilds the trees for that property and clears the selections, since pointers into
        /// the previous property's trees do not apply.
        /// </summary>
        private class PropertySelectAction : ArgProc {
            private readonly UFSPropertiesDialog dialog;
            public PropertySelectAction(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public void run(object o) {
                ObjectOption oOpt = (ObjectOption) o;
                PropertiesInputs pi = (PropertiesInputs) dialog.inputsSM.get();
                if (oOpt.isValue()) {
                    pi = pi.setProperty((String) oOpt.asValue());
                } else if (oOpt.isNone()) {
                    pi = pi.setProperty(null);
                } else {
                    throw Err.errM(oOpt);
                }
                pi = dialog.updateTrees(pi);
                pi = UFSPropertiesDialogHelper.clearSelection(pi);
                dialog.inputsSM.set(pi);
            }
        }
        /// <summary>
        /// Projects the selected name as an ObjectOption so the drop-down can show an empty choice
        /// when nothing is selected.
        /// </summary>
        private class SelectedPropertyFilter : Filter {
            private readonly UFSPropertiesDialog dialog;
            public SelectedPropertyFilter(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public object filter(object o) {
                PropertiesInputs pi = (PropertiesInputs) o;
                String property = pi.tryGetProperty();
                return property != null ? ObjectOption.createValue(property) : ObjectOption.createNone();
            }
        }
        /// <summary>
        /// Rejects a name that any existing property already uses, with the dictionary's
        /// already-exists message; any other name is valid.
        /// </summary>
        private class NewPropertyValidator : Validator {
            private readonly UFSPropertiesDialog dialog;
            public NewPropertyValidator(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public ValidationResult validate(object o) {
                PropertiesInputs inputs = (PropertiesInputs) dialog.inputsSM.get();
                String property = (String) o;
                return UFSPropertiesDialogHelper.findPropertyIdx(inputs.getProperties(), property) != -1 ? ValidationResult.createSynInvalid(Invalid.create((String) dialog.dictionary.get(HeaderDictLabelKeys.getUfPropertyExists()).get(), property)) : ValidationResult.createValid(property);
            }
        }
        /// <summary>
        /// Like NewPropertyValidator, but a name equal to the currently selected one is accepted,
        /// so confirming the rename dialog unchanged passes; String.Equals compares ordinally and
        /// case-sensitively.
        /// </summary>
        private class EditPropertyValidator : Validator {
            private readonly UFSPropertiesDialog dialog;
            public EditPropertyValidator(UFSPropertiesDialog dialog) {
                this.dialog = dialog;
            }
            public ValidationResult validate(object o) {
                PropertiesInputs inputs = (PropertiesInputs) dialog.inputsSM.get();
                String property = (String) o;
                String selProperty = inputs.tryGetProperty();
                Err.errN(selProperty);
                if (!String.Equals(property, selProperty)) {
                    if (UFSPropertiesDialogHelper.findPropertyIdx(inputs.getProperties(), property) != -1) {
                        return ValidationResult.createSynInvalid(Invalid.create((String) dialog.dictionary.get(HeaderDictLabelKeys.getUfPropertyExists()).get(), property));
                    }
                }
                return ValidationResult.createValid(property);
            }
        }
    }
}
