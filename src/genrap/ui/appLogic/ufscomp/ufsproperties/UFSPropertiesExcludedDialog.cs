/*
 * Runs a modal OK/Cancel dialog that lets the user move a single entity's elements between two
 * trees, an owner tree on the left and a non-owner tree on the right. One immutable state object
 * kept in stateSM holds both element lists, both tree selections and the expanded nodes. Filter
 * models over stateSM derive each tree's view and each move button's enabled flag. Selection
 * setters and the two move procs write a new state object back into stateSM. When the dialog
 * closes with OK, the caller gets the final non-owner list; on Cancel it gets a cancel result.
 */
namespace genrap.ui.appLogic.ufscomp.ufsproperties {
    using System;

    public class UFSPropertiesExcludedDialog {
        /// <summary>
        /// Holds the ExcludedDialogState: owner elements, non-owner elements, the selection in each
        /// tree and the expanded nodes. Every tree view and button-enabled model is a FilterModel
        /// over this model, and every user action replaces its whole value.
        /// </summary>
        private readonly ocean.models.SimpleModel stateSM;
        
        /// <summary>
        /// Receives the expanded-node set reported by the non-owner tree through
        /// NonOwnerExpandedNodesSetter; it starts as TreeNodePtrSet.EMPTY.
        /// </summary>
        private readonly ocean.models.SimpleModel expNdsNonOwnerM;
        
        /// <summary>
        /// Receives the expanded-node set reported by the owner tree through
        /// OwnerExpandedNodesSetter; it starts as TreeNodePtrSet.EMPTY.
        /// </summary>
        private readonly ocean.models.SimpleModel expNdsOwnerM;
        
        private readonly genrap.ui.compLib.@base.CompsFactory cf;
        
        private readonly genrap.ui.lang.Dictionary dictionary;
        
        private readonly genrap.ufn.intf.types.UFSchema ufs;
        
        private readonly genrap.odl.intf.types.expr.EntityRef entity;
        
        /// <summary>
        /// Title-independent body of the dialog (header text plus the main panel), built once in
        /// the constructor and handed to OkCancelDialog.show.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.DialogContent content;
        
        /// <summary>
        /// Relationship definitions passed on to the tree-node builder so link and relationship
        /// elements can be turned into tree nodes.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.RelationshipDefs rels;
        
        /// <summary>
        /// Entry point: builds a dialog instance for one entity, where allElems is the full element
        /// list and excludedElems the subset that starts in the owner tree, then blocks in show(pc)
        /// and returns its result.
        /// </summary>
        public static genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult show(
                genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, 
                genrap.odl.intf.types.expr.EntityRef entity, 
                genrap.ufn.intf.types.UFEntityElems allElems, 
                genrap.ufn.intf.types.UFEntityElems excludedElems, 
                genrap.ufn.intf.types.UFSchema ufs, 
                genrap.odl.intf.types.erschema.RelationshipDefs rels, 
                genrap.ui.lang.Dictionary dictionary) {
            UFSPropertiesExcludedDialog dialog = new UFSPropertiesExcludedDialog(
                    cf, entity, allElems, excludedElems, ufs, rels, dictionary);
            genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult result = dialog.show(
                    pc);
            return result;
        }
        
        /// <summary>
        /// Shows the dialog and maps its outcome. OK packs the non-owner list as it stands in
        /// stateSM at close time, Cancel gives a cancel result, and any other DialogResult is
        /// treated as an error and thrown.
        /// </summary>
        private genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult show(
                genrap.ui.framework.ParentComp pc) {
            genrap.ui.appLogic.dialog.types.DialogResult dr = genrap.ui.appLogic.dialog.OkCancelDialog.show(
                    pc, this.cf, 
                    this.dictionary.@get(genrap.lang.helpers.TitleDictLabelKeys.getUfPropertiesExcludedDialog()), 
                    this.content, 
                    this.dictionary);
            genrap.ufn.intf.types.UFEntityElems owners;
            genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult result;
            if (dr.isOK()) 
            {
                // The list is read after the dialog has closed, so it includes every move the user
                // made. The value returned is the state's non-owner list, even though the local
                // variable is named owners.
                owners = ((genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)(object)stateSM.@get()).getNonOwners();
                result = genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult.createOk(
                        owners);
            }
            else 
            {
                if (dr.isCANCEL()) 
                {
                    result = genrap.ui.appLogic.ufscomp.types.PropertiesExcludedDialogResult.createCancel();
                }
                else 
                {
                    // Only OK and CANCEL are expected from an OK/Cancel dialog, so any other
                    // result aborts with an error carrying the result.
                    throw ocean.common.Err.errM((object)dr);
                }
            }
            return result;
        }
        
        private UFSPropertiesExcludedDialog(
                genrap.ui.compLib.@base.CompsFactory cf, 
                genrap.odl.intf.types.expr.EntityRef entity, 
                genrap.ufn.intf.types.UFEntityElems allElems, 
                genrap.ufn.intf.types.UFEntityElems excludedElems, 
                genrap.ufn.intf.types.UFSchema ufs, 
                genrap.odl.intf.types.erschema.RelationshipDefs rels, 
                genrap.ui.lang.Dictionary dictionary) {
            // Starting state: the elements of allElems not matched in excludedElems, excludedElems
            // itself, two empty selections and no expanded nodes.
            stateSM = new ocean.models.SimpleModel(
                    (object)genrap.ui.appLogic.ufscomp.types.ExcludedDialogState.create(
                    this.getNotExcludedElems(allElems, excludedElems), 
                    excludedElems, 
                    genrap.ui.compLib.types.TreeNodesPtr.EMPTY, 
                    genrap.ui.compLib.types.TreeNodesPtr.EMPTY, 
                    genrap.ufscomp.types.ExpandedNodes.EMPTY));
            expNdsOwnerM = new ocean.models.SimpleModel(
                    (object)genrap.ui.compLib.types.TreeNodePtrSet.EMPTY);
            expNdsNonOwnerM = new ocean.models.SimpleModel(
                    (object)genrap.ui.compLib.types.TreeNodePtrSet.EMPTY);
            this.cf = cf;
            this.dictionary = dictionary;
            this.ufs = ufs;
            this.rels = rels;
            this.entity = entity;
            // Must stay after the field assignments above: createMainPanel reads cf, dictionary
            // and stateSM, and the filters it creates later call getTreeViewNodes, which needs
            // ufs, rels and entity.
            this.content = new genrap.ui.appLogic.dialog.DialogContent(
                    dictionary.@get(genrap.lang.helpers.HeaderDictLabelKeys.getUfPropertiesExcludedDialog(), 
                             this.getEntityNameModel(entity, ufs)), 
                    this.createMainPanel());
        }
        
        /// <summary>
        /// Resolves the entity's display name once, through a fresh UFN interface and the schema's
        /// names, and wraps it in a ConstModel. The header therefore shows a fixed string that does
        /// not follow later changes.
        /// </summary>
        private ocean.models.Model getEntityNameModel(
                genrap.odl.intf.types.expr.EntityRef @ref, 
                genrap.ufn.intf.types.UFSchema ufsch) {
            genrap.ufn.intf.UFNIntf intf = genrap.ufn.UFNFactory.create();
            System.String name = intf.getEntityUFName(ufsch.getNames(), @ref);
            ocean.models.Model result = new ocean.models.ConstModel(
                    (object)name);
            return result;
        }
        
        /// <summary>
        /// Returns allElems minus every element that isSameElem matches in excludedElems, keeping
        /// the order of allElems. Example: all [a, b, c], excluded [b] gives [a, c]. An empty
        /// excludedElems returns a copy of allElems, and an empty allElems returns EMPTY. Cost is
        /// size(all) × size(excluded) comparisons.
        /// </summary>
        private genrap.ufn.intf.types.UFEntityElems getNotExcludedElems(
                genrap.ufn.intf.types.UFEntityElems allElems, 
                genrap.ufn.intf.types.UFEntityElems excludedElems) {
            genrap.ufn.intf.types.UFEntityElems result = genrap.ufn.intf.types.UFEntityElems.EMPTY;
            for (System.Int32 i = 0; (i < allElems.size()); i++) 
            {
                genrap.ufn.intf.types.UFEntityElem elem = allElems.@get(i);
                if (!this.hasElem(excludedElems, elem)) 
                {
                    // UFEntityElems is rebuilt through add, which returns the extended list, so
                    // the result must be reassigned on each step.
                    result = result.@add(elem);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Linear search that uses isSameElem rather than reference or Equals equality, so an
        /// element rebuilt elsewhere with the same reference and direction still counts as present.
        /// </summary>
        private System.Boolean hasElem(
                genrap.ufn.intf.types.UFEntityElems excludedElems, 
                genrap.ufn.intf.types.UFEntityElem searchedElem) {
            for (System.Int32 i = 0; (i < excludedElems.size()); i++) 
            {
                genrap.ufn.intf.types.UFEntityElem elem = excludedElems.@get(i);
                if (this.isSameElem(elem, searchedElem)) 
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Compares two elements by kind, dispatching on the kind of elem. Attributes and UF
        /// expressions both compare through an EntityAttrRef, so an attribute and a UF expression
        /// with the same ref match each other. Links match on relationship ref and exclude
        /// direction, user-defined relationships on ident and exclude direction. A kind mismatch
        /// returns false, and an unknown kind of either element throws.
        /// </summary>
        private System.Boolean isSameElem(
                genrap.ufn.intf.types.UFEntityElem elem, 
                genrap.ufn.intf.types.UFEntityElem searchedElem) {
            if (elem.isAttr()) 
            {
                genrap.odl.intf.types.erschema.EntityAttrRef attrRef = this.tryAsAttrRef(
                        searchedElem);
                if ((attrRef == null)) 
                {
                    return false;
                }
                // The tryAsAttrRef call has already turned searchedElem into an attribute
                // reference, whether it was an attribute or a UF expression.
                return elem.asAttr().eq(attrRef);
            }
            else 
            {
                if (elem.isUfExpr()) 
                {
                    genrap.odl.intf.types.erschema.EntityAttrRef attrRef = this.tryAsAttrRef(
                            searchedElem);
                    if ((attrRef == null)) 
                    {
                        return false;
                    }
                    return elem.asUfExpr().eq(attrRef);
                }
                else 
                {
                    if (elem.isLink()) 
                    {
                        genrap.ufn.intf.types.UFRelLinkWithDirection linkWithDir = this.tryAsLink(
                                searchedElem);
                        if ((linkWithDir == null)) 
                        {
                            return false;
                        }
                        genrap.ufn.intf.types.UFRelLinkWithDirection elemLink = elem.asLink();
                        // The relationship ref is checked first. The exclude direction then
                        // decides, so the same link excluded in two directions counts as two
                        // distinct elements.
                        if (!linkWithDir.getRelRef().eq(elemLink.getRelRef())) 
                        {
                            return false;
                        }
                        return linkWithDir.getExcludeDirection().eq(elemLink.getExcludeDirection());
                    }
                    else 
                    {
                        if (elem.isUserdefRel()) 
                        {
                            genrap.ufn.intf.types.UserDefRelWithExcludeDirection relWithDir = this.tryAsUserLink(
                                    searchedElem);
                            if ((relWithDir == null)) 
                            {
                                return false;
                            }
                            genrap.ufn.intf.types.UserDefRelWithExcludeDirection elemLink = elem.asUserdefRel();
                            // User-defined relationship idents are compared with Equals, not eq,
                            // unlike the other kinds.
                            if (!relWithDir.getIdent().Equals((object)elemLink.getIdent())) 
                            {
                                return false;
                            }
                            return relWithDir.getExcludeDirection().eq(elemLink.getExcludeDirection());
                        }
                        else 
                        {
                            throw ocean.common.Err.errM((object)elem);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the user-defined relationship view of searchedElem, or null for the other three
        /// known kinds. An element of no known kind throws instead of returning null.
        /// </summary>
        private genrap.ufn.intf.types.UserDefRelWithExcludeDirection tryAsUserLink(
                genrap.ufn.intf.types.UFEntityElem searchedElem) {
            if ((searchedElem.isAttr() 
                        || (searchedElem.isUfExpr() 
                        || searchedElem.isLink()))) 
            {
                return null;
            }
            if (searchedElem.isUserdefRel()) 
            {
                return searchedElem.asUserdefRel();
            }
            else 
            {
                throw ocean.common.Err.errM((object)searchedElem);
            }
        }
        
        /// <summary>
        /// Returns the link view of searchedElem, or null for attributes, UF expressions and
        /// user-defined relationships. An element of no known kind throws.
        /// </summary>
        private genrap.ufn.intf.types.UFRelLinkWithDirection tryAsLink(
                genrap.ufn.intf.types.UFEntityElem searchedElem) {
            if ((searchedElem.isAttr() 
                        || (searchedElem.isUfExpr() 
                        || searchedElem.isUserdefRel()))) 
            {
                return null;
            }
            if (searchedElem.isLink()) 
            {
                return searchedElem.asLink();
            }
            else 
            {
                throw ocean.common.Err.errM((object)searchedElem);
            }
        }
        
        /// <summary>
        /// Returns an EntityAttrRef for attributes and for UF expressions, null for links and
        /// user-defined relationships, and throws for any other kind.
        /// </summary>
        private genrap.odl.intf.types.erschema.EntityAttrRef tryAsAttrRef(
                genrap.ufn.intf.types.UFEntityElem searchedElem) {
            if (searchedElem.isAttr()) 
            {
                return searchedElem.asAttr();
            }
            else 
            {
                if (searchedElem.isUfExpr()) 
                {
                    return searchedElem.asUfExpr();
                }
                else 
                {
                    if ((searchedElem.isLink() 
                                || searchedElem.isUserdefRel())) 
                    {
                        return null;
                    }
                    else 
                    {
                        throw ocean.common.Err.errM((object)searchedElem);
                    }
                }
            }
        }
        
        /// <summary>
        /// Outer panel: a grid with the elements panel as its only, centred child.
        /// </summary>
        private genrap.ui.framework.CompHandle createMainPanel() {
            genrap.ui.framework.Panel result = genrap.ui.framework.FrameworkCreator.createPanel(
                    (genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.GridLayout());
            result.add(this.createElementsPanel(), genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createCenter()));
            return result.getHandle();
        }
        
        /// <summary>
        /// Builds each tree model once and shares it between its tree and its move button. The
        /// button's proc reads the nodes through that model, so it resolves selections against the
        /// same nodes the tree shows. Layout: owner label and tree on the left, buttons in the
        /// centre, non-owner label and tree on the right.
        /// </summary>
        private genrap.ui.framework.CompHandle createElementsPanel() {
            ocean.models.Model nonOwnerM = this.createNonOwnerModel();
            ocean.models.Model ownerM = this.createOwnerModel();
            genrap.ui.framework.Panel result = genrap.ui.framework.FrameworkCreator.createPanel(
                    (genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.GridLayout());
            result.add(cf.createTextLabel(dictionary.@get(
                                genrap.lang.helpers.LabelDictLabelKeys.getUfOwnerElements())), 
                    genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createTopLeft()));
            result.add(this.createOwnerTree(ownerM), genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createLeft()));
            result.add(this.createButtonsPanel(nonOwnerM, ownerM), genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createCenter()));
            result.add(cf.createTextLabel(dictionary.@get(
                                genrap.lang.helpers.LabelDictLabelKeys.getUfNonOwnerElements())), 
                    genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createTopRight()));
            result.add(this.createNonOwnerTree(nonOwnerM), genrap.ui.appLogic.layouts.GridLayout.createLocation(
                        genrap.ui.appLogic.layouts.GridLocation.createRight()));
            return result.getHandle();
        }
        
        /// <summary>
        /// Holds the two move buttons in order: owner to non-owner (labelled move right), then
        /// non-owner to owner (labelled move left).
        /// </summary>
        private genrap.ui.framework.CompHandle createButtonsPanel(
                ocean.models.Model nonOwnerM, ocean.models.Model ownerM) {
            genrap.ui.framework.Panel result = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(
                    genrap.ui.framework.types.Insets.create(0, 0, 5, 5), 
                    (genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(
                        1, 
                        0));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(result, 
                    this.createAddSelToExcluded(ownerM));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(result, 
                    this.createRemoveSelFromExcluded(nonOwnerM));
            return result.getHandle();
        }
        
        /// <summary>
        /// Creates the button that moves the owner tree's selection into the non-owner list. It is
        /// enabled only while the owner selection in stateSM is non-empty.
        /// </summary>
        private genrap.ui.framework.CompHandle createAddSelToExcluded(
                ocean.models.Model ownerM) {
            ocean.models.Model isOwnerSelected = new ocean.models.FilterModel(this.stateSM.getModel(), (
                        ocean.models.Filter)new UFSPropertiesExcludedDialog.OwnerSelectedFilter(this));
            ocean.common.Proc addProc = new UFSPropertiesExcludedDialog.MoveOwnerSelectionProc(this, ownerM);
            return this.createButton(addProc, dictionary.@get(
                        genrap.lang.helpers.ButtonDictLabelKeys.getMoveSelRight()), isOwnerSelected);
        }
        
        /// <summary>
        /// Same filtering as getNotExcludedElems. It keeps the elements of allElems that isSameElem
        /// finds nowhere in elemsToRemove, in their original order. Every matching element is
        /// dropped, so duplicates of a selected element go too.
        /// </summary>
        private genrap.ufn.intf.types.UFEntityElems remove(
                genrap.ufn.intf.types.UFEntityElems allElems, 
                genrap.ufn.intf.types.UFEntityElems elemsToRemove) {
            genrap.ufn.intf.types.UFEntityElems result = genrap.ufn.intf.types.UFEntityElems.EMPTY;
            for (System.Int32 i = 0; (i < allElems.size()); i++) 
            {
                if (!this.hasElem(elemsToRemove, allElems.@get(i))) 
                {
                    result = result.@add(allElems.@get(i));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Wraps the proc in an Action with no image and no shortcut, a label model and an enabled
        /// model; the button gets CompsHelper.EMPTY_PROC as its extra handler.
        /// </summary>
        private genrap.ui.framework.CompHandle createButton(
                ocean.common.Proc handler, ocean.models.Model label, 
                ocean.models.Model enabled) {
            genrap.ui.compLib.@base.Action addAct = new genrap.ui.compLib.@base.Action(
                    handler, genrap.ui.framework.types.ImageOption.createNone(), 
                    genrap.ui.compLib.types.Shortcut.createNone(), label, 
                    enabled, (ocean.models.Model)null);
            return this.cf.createButton(addAct, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
        }
        
        /// <summary>
        /// Reads the MultiSelTreeView currently produced by a tree model and returns its nodes. The
        /// move procs need these nodes to turn selection pointers back into elements.
        /// </summary>
        private genrap.ui.compLib.types.TreeViewNodes getNodes(
                ocean.models.Model treeM) {
            return ((genrap.ui.compLib.types.MultiSelTreeView)(object)treeM.@get()).getNodes();
        }
        
        /// <summary>
        /// Creates the button that moves the non-owner tree's selection into the owner list. It is
        /// enabled only while the non-owner selection is non-empty.
        /// </summary>
        private genrap.ui.framework.CompHandle createRemoveSelFromExcluded(
                ocean.models.Model nonOwnerM) {
            ocean.models.Model isNonOwnerSelected = new ocean.models.FilterModel(this.stateSM.getModel(), (
                        ocean.models.Filter)new UFSPropertiesExcludedDialog.NonOwnerSelectedFilter(this));
            ocean.common.Proc removeProc = new UFSPropertiesExcludedDialog.MoveNonOwnerSelectionProc(this, 
                    nonOwnerM);
            return this.createButton(removeProc, dictionary.@get(
                        genrap.lang.helpers.ButtonDictLabelKeys.getMoveSelLeft()), 
                    isNonOwnerSelected);
        }
        
        /// <summary>
        /// Runs after each move, and does not empty the selections. Each tree's selection is set to
        /// its first rebuilt node, or to EMPTY when that tree has no nodes left. A tree that still
        /// has nodes therefore keeps a selection, and its move button stays enabled.
        /// </summary>
        private genrap.ui.appLogic.ufscomp.types.ExcludedDialogState clearSelection(
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state) {
            genrap.ui.compLib.types.TreeViewNodes nonExcludedNodes = this.getTreeViewNodes(
                    state.getNonOwners());
            if ((nonExcludedNodes.size() > 0)) 
            {
                state = state.setNonOwnerSelection(this.getPtrOfFirst(nonExcludedNodes));
            }
            else 
            {
                state = state.setNonOwnerSelection(genrap.ui.compLib.types.TreeNodesPtr.EMPTY);
            }
            genrap.ui.compLib.types.TreeViewNodes excludedNodes = this.getTreeViewNodes(
                    state.getOwners());
            if ((excludedNodes.size() > 0)) 
            {
                state = state.setOwnerSelection(this.getPtrOfFirst(excludedNodes));
            }
            else 
            {
                state = state.setOwnerSelection(genrap.ui.compLib.types.TreeNodesPtr.EMPTY);
            }
            return state;
        }
        
        /// <summary>
        /// Builds a one-entry selection pointing at the id of nodes[0]. The caller must pass a
        /// non-empty list, which clearSelection checks with size() &gt; 0.
        /// </summary>
        private genrap.ui.compLib.types.TreeNodesPtr getPtrOfFirst(
                genrap.ui.compLib.types.TreeViewNodes nodes) {
            genrap.ui.compLib.types.TreeNodesPtr result = genrap.ui.compLib.types.TreeNodesPtr.EMPTY.@add(
                    genrap.ui.compLib.types.TreeNodePtr.EMPTY.@add(nodes.@get(0).getId()));
            return result;
        }
        
        /// <summary>
        /// Derived model: each stateSM value becomes the MultiSelTreeView of the non-owner tree.
        /// </summary>
        private ocean.models.Model createNonOwnerModel() {
            ocean.models.Model result = new ocean.models.FilterModel(this.stateSM.getModel(), (
                        ocean.models.Filter)new UFSPropertiesExcludedDialog.NonOwnerTreeFilter(this));
            return result;
        }
        
        /// <summary>
        /// Converts elements to component-library tree nodes. It builds the ufscomp tree with the
        /// enhanced UF names of the schema, the relationships and the entity, then converts the
        /// result type. This runs again on every filter evaluation and every clearSelection.
        /// </summary>
        private genrap.ui.compLib.types.TreeViewNodes getTreeViewNodes(
                genrap.ufn.intf.types.UFEntityElems nodes) {
            genrap.ufscomp.types.TreeViewNodes spmTreeNodes = genrap.ufscomp.helpers.UFSPropertiesTreeFunc.getTreeViewNodes(
                    nodes, 
                    genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufs), 
                    this.rels, 
                    this.entity);
            genrap.ui.compLib.types.TreeViewNodes result = genrap.ui.appLogic.helpers.TypeConverter.toCompLib(
                    spmTreeNodes);
            return result;
        }
        
        /// <summary>
        /// Wires the non-owner tree: its selection changes go into stateSM, and its expanded-node
        /// changes go into expNdsNonOwnerM.
        /// </summary>
        private genrap.ui.framework.CompHandle createNonOwnerTree(ocean.models.Model getter) {
            ocean.common.ArgProc setter = new UFSPropertiesExcludedDialog.NonOwnerSelectionSetter(this);
            ocean.common.ArgProc expNdsSetter = new UFSPropertiesExcludedDialog.NonOwnerExpandedNodesSetter(this);
            return this.createTree(getter, setter, expNdsSetter);
        }
        
        /// <summary>
        /// Wires the owner tree like the non-owner tree, with its expanded-node changes going into
        /// expNdsOwnerM.
        /// </summary>
        private genrap.ui.framework.CompHandle createOwnerTree(ocean.models.Model getter) {
            ocean.common.ArgProc setter = new UFSPropertiesExcludedDialog.OwnerSelectionSetter(this);
            ocean.common.ArgProc expNdsSetter = new UFSPropertiesExcludedDialog.OwnerExpandedNodesSetter(this);
            return this.createTree(getter, setter, expNdsSetter);
        }
        
        /// <summary>
        /// Both trees are 220×300 and share one construction path. Their double-click handler is
        /// NoOpTreeModifier, so double-clicking a node changes nothing in this dialog.
        /// </summary>
        private genrap.ui.framework.CompHandle createTree(
                ocean.models.Model getter, ocean.common.ArgProc setter, ocean.common.ArgProc expNdsSetter) {
            genrap.ui.appLogic.ufscomp.ufsproperties.UFPropertiesTreeMMIntf modifier = new UFSPropertiesExcludedDialog.NoOpTreeModifier(this);
            return this.cf.createMultiTree(genrap.ui.framework.types.Dim.create(
                        220, 
                        300), getter, UFSPropertiesTree.createTreeMM(getter, setter, 
                        expNdsSetter, modifier), (ocean.models.Model)null);
        }
        
        /// <summary>
        /// Derived model: each stateSM value becomes the MultiSelTreeView of the owner tree.
        /// </summary>
        private ocean.models.Model createOwnerModel() {
            ocean.models.Model result = new ocean.models.FilterModel(this.stateSM.getModel(), (
                        ocean.models.Filter)new UFSPropertiesExcludedDialog.OwnerTreeFilter(this));
            return result;
        }
        
        public class OwnerSelectedFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Gives the owner move button's enabled value as java.lang.Boolean TRUE when at least
            /// one owner node is selected, FALSE otherwise.
            /// </summary>
            public virtual object filter(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)o;
                return ((state.getOwnerSelection().size() != 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            
            public OwnerSelectedFilter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class MoveOwnerSelectionProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            public readonly ocean.models.Model ownerM;
            
            /// <summary>
            /// Moves the selected owner elements to the non-owner list in one state update.
            /// Example: owners [a, b, c], non-owners [d], b selected gives owners [a, c] and
            /// non-owners [d, b]. The moved elements are appended at the end, then clearSelection
            /// resets both selections.
            /// </summary>
            public virtual void run() {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)(object)dialog.stateSM.@get();
                // The selection pointers are resolved against the nodes the owner tree is showing
                // now, read through ownerM. The pointers and the nodes must therefore come from
                // the same state.
                genrap.ufn.intf.types.UFEntityElems ownerNodes = UFSPropertiesTree.figureSelectedDataForExcludesTree(
                        state.getOwnerSelection(), dialog.getNodes(ownerM));
                genrap.ufn.intf.types.UFEntityElems excludedElems = state.getOwners();
                genrap.ufn.intf.types.UFEntityElems notExcludedElems = state.getNonOwners();
                excludedElems = dialog.remove(excludedElems, ownerNodes);
                notExcludedElems = notExcludedElems.concat(ownerNodes);
                state = state.setOwners(excludedElems);
                state = state.setNonOwners(notExcludedElems);
                state = dialog.clearSelection(state);
                // Only one write, after all changes, so the dependent models never see lists and
                // selection out of step.
                dialog.stateSM.@set((object)state);
            }
            
            public MoveOwnerSelectionProc(UFSPropertiesExcludedDialog dialog, ocean.models.Model ownerM) {
                this.dialog = dialog;
                this.ownerM = ownerM;
            }
        }
        
        public class NonOwnerSelectedFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Gives the non-owner move button's enabled value: TRUE when the non-owner selection
            /// is non-empty.
            /// </summary>
            public virtual object filter(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)o;
                return ((state.getNonOwnerSelection().size() != 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            
            public NonOwnerSelectedFilter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class MoveNonOwnerSelectionProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            public readonly ocean.models.Model nonOwnerM;
            
            /// <summary>
            /// Mirror of MoveOwnerSelectionProc. Example: non-owners [d, e], owners [a], d selected
            /// gives owners [a, d] and non-owners [e], with selections reset by clearSelection.
            /// </summary>
            public virtual void run() {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)(object)dialog.stateSM.@get();
                genrap.ufn.intf.types.UFEntityElems nonOwnerNodes = UFSPropertiesTree.figureSelectedDataForExcludesTree(
                        state.getNonOwnerSelection(), dialog.getNodes(nonOwnerM));
                genrap.ufn.intf.types.UFEntityElems excludedElems = state.getOwners();
                genrap.ufn.intf.types.UFEntityElems notExcludedElems = state.getNonOwners();
                excludedElems = excludedElems.concat(nonOwnerNodes);
                notExcludedElems = dialog.remove(notExcludedElems, nonOwnerNodes);
                state = state.setOwners(excludedElems);
                state = state.setNonOwners(notExcludedElems);
                state = dialog.clearSelection(state);
                dialog.stateSM.@set((object)state);
            }
            
            public MoveNonOwnerSelectionProc(UFSPropertiesExcludedDialog dialog, ocean.models.Model nonOwnerM) {
                this.dialog = dialog;
                this.nonOwnerM = nonOwnerM;
            }
        }
        
        public class NonOwnerTreeFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Builds the non-owner tree view from the state's non-owner selection and its
            /// non-owner elements. Expansion is taken from the state's expanded nodes, which the
            /// owner tree view also uses.
            /// </summary>
            public virtual object filter(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)o;
                genrap.ufn.intf.types.UFEntityElems notExcludedElems = state.getNonOwners();
                return genrap.ui.compLib.types.MultiSelTreeView.create(state.getNonOwnerSelection(), 
                        dialog.getTreeViewNodes(notExcludedElems), false, genrap.ui.appLogic.helpers.TypeConverter.toCompLib(
                            state.getExpandedNodes()));
            }
            
            public NonOwnerTreeFilter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class NonOwnerSelectionSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Stores the selection reported by the non-owner tree in a new state object. The
            /// filter models on stateSM then see it, and the non-owner button's enabled flag
            /// follows.
            /// </summary>
            public virtual void run(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)(object)dialog.stateSM.@get();
                state = state.setNonOwnerSelection((genrap.ui.compLib.types.TreeNodesPtr)o);
                dialog.stateSM.@set((object)state);
            }
            
            public NonOwnerSelectionSetter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class NonOwnerExpandedNodesSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Stores the expanded set reported by the non-owner tree in expNdsNonOwnerM. The value
            /// read first is replaced by the argument, so the previous set plays no part.
            /// </summary>
            public virtual void run(object o) {
                genrap.ui.compLib.types.TreeNodePtrSet set = (genrap.ui.compLib.types.TreeNodePtrSet)(object)dialog.expNdsNonOwnerM.@get();
                set = (genrap.ui.compLib.types.TreeNodePtrSet)o;
                dialog.expNdsNonOwnerM.@set((object)set);
            }
            
            public NonOwnerExpandedNodesSetter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class OwnerSelectionSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Stores the selection reported by the owner tree in a new state object written back
            /// to stateSM.
            /// </summary>
            public virtual void run(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)(object)dialog.stateSM.@get();
                state = state.setOwnerSelection((genrap.ui.compLib.types.TreeNodesPtr)o);
                dialog.stateSM.@set((object)state);
            }
            
            public OwnerSelectionSetter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class OwnerExpandedNodesSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Stores the expanded set reported by the owner tree in expNdsOwnerM, replacing the
            /// previous value.
            /// </summary>
            public virtual void run(object o) {
                genrap.ui.compLib.types.TreeNodePtrSet set = (genrap.ui.compLib.types.TreeNodePtrSet)(object)dialog.expNdsOwnerM.@get();
                set = (genrap.ui.compLib.types.TreeNodePtrSet)o;
                dialog.expNdsOwnerM.@set((object)set);
            }
            
            public OwnerExpandedNodesSetter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class NoOpTreeModifier : genrap.ui.appLogic.ufscomp.ufsproperties.UFPropertiesTreeMMIntf {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Intentionally empty, so double-clicking a node in either tree has no effect.
            /// </summary>
            public virtual void doubleClick(genrap.ui.compLib.types.TreeNodePtr ptr) {
            }
            
            public NoOpTreeModifier(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
        
        public class OwnerTreeFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFSPropertiesExcludedDialog dialog;
            
            /// <summary>
            /// Builds the owner tree view from the owner selection, the owner elements and the
            /// state's shared expanded nodes.
            /// </summary>
            public virtual object filter(object o) {
                genrap.ui.appLogic.ufscomp.types.ExcludedDialogState state = (genrap.ui.appLogic.ufscomp.types.ExcludedDialogState)o;
                genrap.ufn.intf.types.UFEntityElems ownerElems = state.getOwners();
                return genrap.ui.compLib.types.MultiSelTreeView.create(state.getOwnerSelection(), 
                        dialog.getTreeViewNodes(ownerElems), false, genrap.ui.appLogic.helpers.TypeConverter.toCompLib(
                            state.getExpandedNodes()));
            }
            
            public OwnerTreeFilter(UFSPropertiesExcludedDialog dialog) {
                this.dialog = dialog;
            }
        }
    }
}
