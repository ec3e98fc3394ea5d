/*
 * Builds the tree panel over a state model, with a toolbar above a multi-select tree. It also
 * builds the tree's context menu and handles the tree's callbacks. Several derived models are
 * layered over ufsCompM through filters: TreeViewFilter feeds the tree view, SelectedDatasFilter
 * yields the selected tree data, and PomFilter turns the menu model into a Menu. Tree callbacks in
 * PomMultiTreeMM map keys, renames, drags, expansion and selection changes onto ufsCompMM,
 * ufCompHandler and the actions factory. Menu items and key handling depend on userMode,
 * readOnlyParamsMode and the config-derived melvoRoIntf, which is rebuilt from configM on each
 * use.
 */
using genrap.config.ui.types;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema.clipboard;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ufscomp.helpers;
using genrap.ufscomp.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.appLogic.ufscomp;
using genrap.ui.appLogic.ufscomp.ufstree;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using ocean.common;
using ocean.models;
using Object = System.Object;
using MultiSelTreeView = genrap.ui.compLib.types.MultiSelTreeView;
using MultiSelection = genrap.ufscomp.types.MultiSelection;
using SpecialKey = genrap.ui.compLib.types.SpecialKey;
using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;

namespace genrap.ui.appLogic
{
    namespace main
    {
        /// <summary>
        /// Holds the models and callbacks handed in at construction. Menu building, renaming and
        /// dragging read the current state lazily through these models, so each decision uses the
        /// values present when the tree calls back.
        /// </summary>
        public class UFSComp
        {
            private readonly Panel mainPanel;
            private readonly CompsFactory compsFactory;
            private readonly Model treeMenuM;
            private readonly Model treeM;
            private readonly ArgProc dndSetter;
            private readonly ActionsFactory actionsFactory;
            private readonly UFCompHandler ufCompHandler;
            private readonly Proc focusTransfer;
            private readonly bool userMode;
            private readonly bool readOnlyParamsMode;
            /// <summary>
            /// Last node set that TreeViewFilter converted. It is compared with the state's nodes
            /// to decide whether the conversion can be skipped.
            /// </summary>
            private genrap.ufscomp.types.TreeViewNodes logicNodesOrNull;
            /// <summary>
            /// Converted copy of logicNodesOrNull that TreeViewFilter reuses while the state's
            /// nodes compare equal; both fields are written together.
            /// </summary>
            private genrap.ui.compLib.types.TreeViewNodes nodesOrNull;
            private readonly genrap.ui.appLogic.intf.ExpressionIntf func;
            private readonly ParentComp parentComp;
            private readonly genrap.ui.lang.Dictionary dictionary;
            private readonly Model logicM;
            private readonly Model configM;
            private readonly Model enabledM;
            private readonly Model ufsCompM;
            /// <summary>
            /// Receives expand, collapse and selection changes coming from the tree.
            /// </summary>
            private readonly UFSCompCmd.MMIntf ufsCompMM;
            /// <summary>
            /// Selected tree data derived from ufsCompM through SelectedDatasFilter. Single-element
            /// lookups, folder lookups and clipboard building all read from it.
            /// </summary>
            private readonly Model ufsSelM;

            public UFSComp(Model ufsCompM, UFSCompCmd.MMIntf ufsCompMM,
                UFCompHandler compMM, Model configM, Model logicM, Model enabled,
                genrap.ui.appLogic.intf.ExpressionIntf func, CompsFactory cFactory,
                Proc focusTransfer,
                bool userMode, bool readOnlyParamsMode,
                ArgProc dndSetter,
                ParentComp parentComp,
                genrap.ui.lang.Dictionary dictionary, Model toolbarViewM,
                Model toolbarFlagsM, ActionsFactory actionsFactory,
                ToolbarCompsFactory toolbarComps)
            {
                compsFactory = cFactory;
                this.actionsFactory = actionsFactory;
                this.focusTransfer = focusTransfer;
                this.func = func;
                this.parentComp = parentComp;
                this.dictionary = dictionary;
                this.userMode = userMode;
                this.readOnlyParamsMode = readOnlyParamsMode;
                this.dndSetter = dndSetter;
                this.enabledM = enabledM = enabled;
                this.logicM = logicM;
                this.ufsCompM = ufsCompM;
                this.ufsCompMM = ufsCompMM;
                // Built before any tree callback can run, because renaming, folder lookup and
                // dragging read the selection through this model.
                this.ufsSelM = createUFSSelM(ufsCompM);
                this.configM = configM;
                this.ufCompHandler = compMM;

                // dependant models
                CompHandle treeComp;
                // Both tree models are built from the same ufsCompM, so the tree's view and its
                // menu follow the same state.
                treeM = createTreeM(ufsCompM);
                treeMenuM = createTreeMenuM(ufsCompM);

                AppToolbar toolbarComp = new AppToolbar(compsFactory, dictionary,
                    focusTransfer, toolbarViewM, toolbarFlagsM, actionsFactory, toolbarComps);

                // The tree receives the filtered view model, a new PomMultiTreeMM for its
                // callbacks and a menu model filtered by PomFilter. A context-menu request
                // therefore ends in createTreeContextMenu.
                treeComp = cFactory.createMultiTree(Config.TREE_SIZE,
                    getTreeModel(),
                    getTreeMM(), getTreeMenuM());

                // Grid layout with the toolbar at the top location and the tree at the center
                // location.
                this.mainPanel = FrameworkCreator.createPanel(new layouts.GridLayout());
                addToPanel(toolbarComp.getHandle(),
                    layouts.GridLocation.createTop(), mainPanel);
                addToPanel(treeComp, layouts.GridLocation.createCenter(), mainPanel);
            }

            private static void addToPanel(CompHandle handle,
                layouts.GridLocation location, Panel panel)
            {
                panel.add(handle, layouts.GridLayout.createLocation(location));
            }

            public virtual CompHandle getHandle()
            {
                return mainPanel.getHandle();
            }

            private Model getTreeMenuM()
            {
                // Wraps the raw menu model so that each TreeContextActions value it holds is
                // turned into a Menu by createTreeContextMenu.
                return new FilterModel(treeMenuM, new PomFilter(this));
            }


            /// <summary>
            /// Filter adapter that casts the incoming object to TreeContextActions and delegates to
            /// the outer instance's menu builder.
            /// </summary>
            private class PomFilter : Filter
            {
                private UFSComp dra;

                internal PomFilter(UFSComp paramUFSComp)
                {
                    this.dra = paramUFSComp;
                }

                public virtual Object filter(Object o)
                {
                    TreeContextActions paramActionsOrP;
                    paramActionsOrP = (TreeContextActions) o;
                    return dra.createTreeContextMenu(paramActionsOrP);
                }
            } //class PomFilter


            /// <summary>
            /// An empty actions value gives a Menu with no items, and an actions value gives the
            /// built menu. Any other variant is passed to Err.errM and the result is thrown.
            /// </summary>
            private Menu createTreeContextMenu(TreeContextActions actions)
            {
                Menu.ItemArray itemArray = Menu.ItemArray.ZERO;
                if (actions.isEmpty())
                {
                }
                else if (actions.isActions())
                {
                    itemArray = doCreateMenu(actions.asActions(), itemArray);
                }
                else
                {
                    throw Err.errM(actions);
                }

                return new Menu(itemArray);
            }


            /// <summary>
            /// Item order in the finished menu: the paste group, then name, format, favourites and
            /// primary-key edits, then the add items, then the folder items, add-parameter, remove
            /// and properties, with separators between groups. Each item is added only when its
            /// display check passes and the factory's action reports getIsAvailable().
            /// </summary>
            private Menu.ItemArray doCreateMenu(TreeContextActionMatrix matrix,
                Menu.ItemArray items)
            {
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf = getMelvoRoIntf();
                bool separator1 = false;
                bool separator2 = false;
                // createMenuFirstPart starts from items and returns items plus its additions, and
                // concat then appends that result to items. createTreeContextMenu passes the empty
                // ZERO array, so the outcome is just the first part's items.
                items = concat(items, createMenuFirstPart(matrix, items, melvoRoIntf));
                Action item;
                // separator1 records whether any of the four add items was actually added. It
                // becomes separator3 in the tail and decides whether a separator precedes remove
                // or properties.
                if (isDisplayAddColumn(matrix, melvoRoIntf))
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAddUFExpr()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                if (isDisplayAddRel(matrix, melvoRoIntf))
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAddUserDefRel()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                if (isDisplayAddFilter(matrix, melvoRoIntf))
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAddFilterEnt()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                if (isDisplayAddUnionEnt(matrix, melvoRoIntf))
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAddUnion()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                // The separator2 local here is never set, so separator4 starts false; the tail
                // sets it itself once a remove item is added.
                items = createSecondPartMenuTail(matrix, items, melvoRoIntf,
                    separator1, separator2);
                return items;
            }

            /// <summary>
            /// Builds the paste group, then the items for editing names, format, favourites and
            /// primary keys. The UF-name items need canEditUFNames(). The format, favourites and
            /// primary-key items need isSchemaReadOnly() to be false.
            /// </summary>
            private Menu.ItemArray createMenuFirstPart(TreeContextActionMatrix matrix,
                Menu.ItemArray items, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                Action item;
                items = createInsertMenu(matrix, items);
                bool separator2 = false;
                // separator2 tracks whether any edit item was added, so a separator only goes
                // between this group and the add items when both sides have content. The format
                // item on its own does not set it.
                if (matrix.getUfName() && melvoRoIntf.canEditUFNames())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createEditUFName()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator2 = true;
                    }
                }

                if (matrix.getAutoAddUFName() && melvoRoIntf.canEditUFNames())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAutoAddUFNames()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator2 = true;
                    }
                }

                if (matrix.getDefaultFormat() && !melvoRoIntf.isSchemaReadOnly())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createEditUFFormat()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                    }
                }

                if (matrix.getFavourites() && !melvoRoIntf.isSchemaReadOnly())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createEditEntityUFFields()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator2 = true;
                    }
                }
                if (matrix.getPrimaryKey() && !melvoRoIntf.isSchemaReadOnly())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createSetPrimaryKeys()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator2 = true;
                    }
                }

                // The tail only appends a separator. It never adds items.
                items = createFirstPartMenuTail(matrix, items, melvoRoIntf,
                    separator2);
                return items;
            }

            /// <summary>
            /// Appends a separator when an edit item was added and an add-column or add-relation
            /// item would be shown. The checks repeat isDisplayAddColumn and isDisplayAddRel but do
            /// not ask whether the actions are available.
            /// </summary>
            private Menu.ItemArray createFirstPartMenuTail(
                TreeContextActionMatrix matrix,
                Menu.ItemArray items, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf,
                bool separator2)
            {
                bool addColumn = matrix.getAddColumn() &&
                                 melvoRoIntf.isSchemaReadOnly() == false && !userMode;

                bool addRel = matrix.getAddRel() && melvoRoIntf.isSchemaReadOnly() == false && !userMode;

                // Example: a name was edited (separator2 true), getAddColumn() is true,
                // isSchemaReadOnly() is false and userMode is false, so one separator is appended.
                // With userMode true nothing is appended.
                if (separator2)
                {
                    if (addColumn || addRel)
                    {
                        items = items.add(Menu.Item.createSeparator());
                    }
                }
                return items;
            }


            /// <summary>
            /// Adds the paste and special-paste items when the matrix asks for them and the actions
            /// are available. If at least one was added, a separator follows.
            /// </summary>
            private Menu.ItemArray createInsertMenu(TreeContextActionMatrix matrix,
                Menu.ItemArray items)
            {
                Action item;
                bool separator1 = false;
                if (matrix.getInsert())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createPaste()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                if (matrix.getInsertSpecial())
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createSpecialPaste()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator1 = true;
                    }
                }

                if (separator1)
                {
                    items = items.add(Menu.Item.createSeparator());
                }
                return items;
            }

            /// <summary>
            /// Appends every element of array2 to array1 in index order and keeps the array
            /// returned by each add call. An empty array2 returns array1 as it was.
            /// </summary>
            private Menu.ItemArray concat(Menu.ItemArray array1,
                Menu.ItemArray array2)
            {
                for (int i = 0; i < array2.size(); i++)
                {
                    array1 = array1.add(array2.get(i));
                }

                return array1;
            }

            private MultiTreeMM getTreeMM()
            {
                return new PomMultiTreeMM(this);
            }


            /// <summary>
            /// separator3 says whether an add item precedes this point, and separator4 whether a
            /// remove item was added. Folder items reset separator3 because createFolderMenu
            /// already ends with its own separator, and this keeps two separators from appearing in
            /// a row.
            /// </summary>
            private Menu.ItemArray createSecondPartMenuTail(
                TreeContextActionMatrix matrix,
                Menu.ItemArray items, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf,
                bool separator3, bool separator4)
            {
                bool displayProperties = isDisplayProperties(matrix, melvoRoIntf);
                bool displayRemove = isDisplayRemove(matrix, melvoRoIntf);
                Action item;
                // The folder check needs a writable schema and userMode off. After this step
                // separator3 can only become true again through the add-parameter item.
                if (isDisplayFolderMenu(matrix, melvoRoIntf))
                {
                    items = createFolderMenu(matrix, items);
                    separator3 = false;
                }

                // The add-parameter item depends only on the matrix and readOnlyParamsMode, so it
                // can appear in userMode.
                if (isDisplayAddParam(matrix))
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createAddOddlParam()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator3 = true;
                    }
                }

                // A separator before remove or properties is added only when one of them will be
                // displayed. The display checks are used here, so a separator can appear even when
                // the remove or properties action later turns out to be unavailable.
                if (separator3)
                {
                    if (displayRemove || displayProperties)
                    {
                        items = items.add(Menu.Item.createSeparator());
                    }
                }

                // The Delete shortcut is attached to a copy of the action for display. keyPressed
                // runs the same Remove action directly when Delete is pressed.
                if (displayRemove)
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createRemove()));
                    item = setShortcut(item,
                        Shortcut.createShortcut(
                            ActiveShortcut.create(false, false, false,
                                SpecialKey.createDelete())));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                        separator4 = true;
                    }
                }

                // Separates remove from properties only when a remove item was actually added and
                // properties is to be displayed.
                if (separator4)
                {
                    if (displayProperties)
                    {
                        items = items.add(Menu.Item.createSeparator());
                    }
                }

                // Properties carries F3 as its shown shortcut, which matches the F3 branch in
                // keyPressed.
                if (displayProperties)
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createProperties()));
                    item = setShortcut(item,
                        Shortcut.createShortcut(
                            ActiveShortcut.create(false, false,
                                false, SpecialKey.createF3())));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                    }
                }

                return items;
            }

            /// <summary>
            /// Builds a new Action that copies handler, image, label, enabled flag, selection and
            /// availability from act, but with the given shortcut. act itself is left as it was.
            /// </summary>
            private Action setShortcut(Action act, Shortcut shortcut)
            {
                Action a = new Action(act.handler, act.image, shortcut,
                    act.label, act.enabled, act.selectedOrNull,
                    act.getIsAvailable());
                return a;
            }

            /// <summary>
            /// The trailing separator depends only on the matrix flags. It is added even if neither
            /// folder action was available.
            /// </summary>
            private Menu.ItemArray createFolderMenu(
                TreeContextActionMatrix matrix,
                Menu.ItemArray items)
            {
                bool newFolder = matrix.getNewFolder();
                bool moveToFolder = matrix.getMoveToFolder();
                Action item;
                if (newFolder)
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createNewFolder()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                    }
                }

                if (moveToFolder)
                {
                    item = actionsFactory.getContextMenuAction(
                        ActionType.createUFS(UFSAction.createMoveToFolder()));
                    if (item.getIsAvailable())
                    {
                        items = items.add(new Menu.Item(item));
                    }
                }

                if (newFolder || moveToFolder)
                {
                    items = items.add(Menu.Item.createSeparator());
                }
                return items;
            }

            /// <summary>
            /// True only when the matrix offers union entities, the schema is not read-only and
            /// userMode is off. The filter, relation and column checks below follow the same
            /// pattern.
            /// </summary>
            private bool isDisplayAddUnionEnt(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return matrix.getAddUnionEnt() &&
                       melvoRoIntf.isSchemaReadOnly() == false && !userMode;
            }

            /// <summary>
            /// Either folder flag is enough. Both still need a writable schema and userMode off.
            /// </summary>
            private bool isDisplayFolderMenu(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return (matrix.getNewFolder() || matrix.getMoveToFolder()) &&
                    !melvoRoIntf.isSchemaReadOnly() && !userMode;
            }

            private bool isDisplayAddFilter(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return (matrix.getAddFilterEnt() &&
                        melvoRoIntf.isSchemaReadOnly() == false && !userMode);
            }

            private bool isDisplayAddRel(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return matrix.getAddRel() && melvoRoIntf.isSchemaReadOnly() == false && !userMode;
            }

            private bool isDisplayAddColumn(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return matrix.getAddColumn() && melvoRoIntf.isSchemaReadOnly() == false && !userMode;
            }

            /// <summary>
            /// Properties is shown in two cases: userMode is off, the matrix allows it and the
            /// schema is writable, or the matrix reports getRemoveParam(). In the second case
            /// userMode and readOnlyParamsMode are not consulted. Example: userMode true with
            /// getRemoveParam() true still shows Properties.
            /// </summary>
            private bool isDisplayProperties(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return (
                          (userMode == false && matrix.getProperties() == true && melvoRoIntf.isSchemaReadOnly() == false) ||
                          matrix.getRemoveParam());
            }

            /// <summary>
            /// Remove is shown when userMode is off, the matrix allows remove and the schema is
            /// writable, or when getRemoveParam() is true and readOnlyParamsMode is off. Example:
            /// userMode true, getRemoveParam() true and readOnlyParamsMode false gives true.
            /// </summary>
            private bool isDisplayRemove(TreeContextActionMatrix matrix,
                genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
            {
                return ((userMode == false && matrix.getRemove() == true && melvoRoIntf.isSchemaReadOnly() == false ||
                         (matrix.getRemoveParam() && readOnlyParamsMode == false)));
            }

            private bool isDisplayAddParam(TreeContextActionMatrix matrix)
            {
                return (matrix.getAddParam() == true && readOnlyParamsMode == false);
            }

            /// <summary>
            /// A folder name counts as taken only among folders whose parent equals ent. The same
            /// name under another parent does not clash.
            /// </summary>
            private bool folderExists(string name, EntityRef ent)
            {
                UFFolderArray folders = getFolders(ent);
                return findFolder(folders, name) != -1;
            }

            /// <summary>
            /// Linear scan using case-sensitive string Equals. It returns the first matching index,
            /// or -1 when nothing matches or the array is empty.
            /// </summary>
            private int findFolder(UFFolderArray folders, string name)
            {
                for (int i = 0; i < folders.size(); i++)
                {
                    if (folders.get(i).getName().Equals(name))
                    {
                        return i;
                    }
                }

                return -1;
            }

            /// <summary>
            /// Keeps the folders whose getParent() eq ent, in their original order.
            /// </summary>
            private UFFolderArray getFolders(EntityRef ent)
            {
                UFFolderArray allFolders = getAllFolders();
                UFFolderArray folders = UFFolderArray.EMPTY;
                for (int i = 0; i < allFolders.size(); i++)
                {
                    UFFolder folder = allFolders.get(i);
                    if (folder.getParent().eq(ent))
                    {
                        folders = folders.add(folder);
                    }
                }

                return folders;
            }

            private UFFolderArray getAllFolders()
            {
                return getUFNames().getFolders();
            }

            private EntitiesIndex getEntitiesIndex()
            {
                return getUFSCompState().getOddl().getIndex().getEntities();
            }

            /// <summary>
            /// Tree callback handler. It turns tree events into calls on the outer instance's
            /// handler, actions and selection model.
            /// </summary>
            public class PomMultiTreeMM : MultiTreeMM
            {
                /// <summary>
                /// Private lock object that serializes the three selection-changing callbacks of
                /// this instance against each other.
                /// </summary>
                private readonly Monitor @lock;

                private UFSComp drb;

                internal PomMultiTreeMM(UFSComp paramUFSComp)
                {
                    this.drb = paramUFSComp;

                    this.@lock = new Monitor();
                }

                /// <summary>
                /// Ctrl+S saves only when userMode is off and the schema is writable; otherwise the
                /// key is ignored. Escape hands focus away through focusTransfer. Delete and F3 run
                /// the Remove and Properties action handlers without checking availability. Any
                /// other key is passed to Err.errM and the result is thrown.
                /// </summary>
                public virtual void keyPressed(TreeKey key)
                {
                    if (key.isCtrlS())
                    {
                        if ((drb.userMode || drb.getMelvoRoIntf().isSchemaReadOnly()))
                        {
                            return;
                        }

                        drb.ufCompHandler.saveUFN();
                    }
                    else if (key.isEscape())
                    {
                        drb.focusTransfer.run();
                    }
                    else if (key.isDelete())
                    {
                        drb.actionsFactory.getContextMenuAction(
                            ActionType.createUFS(UFSAction.createRemove())).handler.run();
                    }
                    else if (key.isF3())
                    {
                        drb.actionsFactory.getContextMenuAction(
                            ActionType.createUFS(UFSAction.createProperties())).handler.run();
                    }
                    else
                    {
                        throw Err.errM(key);
                    }
                }

                /// <summary>
                /// Applies an in-place rename of the single selected tree node. If no schema
                /// element is selected, the rename is tried as a folder rename. Otherwise an empty
                /// name is refused. A name that differs from both the current and the default name
                /// must also pass UFNameChecker.nameOK, or the ambiguous-name error is shown.
                /// </summary>
                public virtual void setName(TreeNodePtr ptr,
                    string nameToSet)
                {
                    string currentName;
                    string name;
                    UFNames ufNames;
                    EntityAttrRef ufExpr;
                    // tryGetUFSchemaElem returns null unless exactly one node is selected and it
                    // converts to a schema element. Passing false also accepts elements that are
                    // not limited to valid ones.
                    UFSchemaElem elem = drb.tryGetUFSchemaElem(false);
                    if (elem == null)
                    {
                        attemptToNameForFolder(nameToSet, ptr);
                        return;
                    }

                    if (nameToSet.Equals(""))
                    {
                        showEmptyNameWarning();
                        return;
                    }

                    currentName = UFNHelpers.getCurrentName(elem, drb.getUFS());
                    name = UFNHelpers.getName(elem);
                    ufNames = drb.getUFNames();
                    // Keeping the current name or returning to the default name is always accepted
                    // without running the uniqueness check.
                    if (!(nameToSet.Equals(currentName) || (nameToSet.Equals(name) ||
                            UFNameChecker.nameOK(drb.getEntitiesIndex(), elem, drb.getERSchema(),
                                ufNames, nameToSet))))
                    {
                        warnAmbiguousName();
                        return;
                    }

                    // UF expressions go through their own handler call before getNameForElem runs,
                    // so that method's throw for UF expressions is not reached from here.
                    ufExpr = UFSMgrHelper.tryAsUFExpr(elem);
                    if (ufExpr != null)
                    {
                        drb.ufCompHandler.setNameForUFExpr(ufExpr, nameToSet);
                        return;
                    }

                    // Other elements are stored as a UFName that getNameForElem builds for the
                    // element's kind.
                    drb.ufCompHandler.setUFName(ufNames, elem,
                        getNameForElem(elem, nameToSet));
                }

                private void warnAmbiguousName()
                {
                    MsgBox.show(drb.parentComp, drb.compsFactory,
                        MsgBoxIcon.createERROR(),
                        drb.dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
                        drb.dictionary.get(MessageDictLabelKeys
                            .getUfnameAmbigousUfNames()),
                        ButtonsConsts.OK, MsgBoxButton.createOK(), drb.dictionary);
                }


                private void showEmptyNameWarning()
                {
                    MsgBox.show(drb.parentComp, drb.compsFactory,
                        MsgBoxIcon.createERROR(),
                        drb.dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
                        drb.dictionary.get(MessageDictLabelKeys
                            .getUfnameEmptyWarning()), ButtonsConsts.OK,
                        MsgBoxButton.createOK(), drb.dictionary);
                }

                /// <summary>
                /// Does nothing when no single folder is selected or the name is unchanged. The
                /// unchanged check comes before the empty check, so renaming to the same name never
                /// shows a warning.
                /// </summary>
                private void attemptToNameForFolder(string nameToSet,
                    TreeNodePtr ptr)
                {
                    UFFolder folder = drb.tryGetFolder();
                    if (folder == null)
                    {
                        return;
                    }

                    if (nameToSet.Equals(folder.getName()))
                    {
                        return;
                    }

                    if (nameToSet.Equals(""))
                    {
                        showEmptyNameWarning();
                        return;
                    }

                    // Only sibling folders under the same parent are checked for a duplicate name.
                    if (drb.folderExists(nameToSet, folder.getParent()))
                    {
                        warnAmbiguousName();
                    }
                    else
                    {
                        drb.ufCompHandler.setFolderName(folder, nameToSet);
                    }
                }

                /// <summary>
                /// Replaces the whole selection with the tree's pointers after converting them from
                /// the component-library types.
                /// </summary>
                public virtual void setSelectedNodes(TreeNodesPtr ptrs)
                {
                    lock (@lock)
                    {
                        drb.ufsCompMM.setSelected(TypeConverter.fromCompLib(ptrs));
                    }
                }

                /// <summary>
                /// Entities, attributes and functions get a normal name. A link keeps whatever name
                /// is stored for the opposite direction of the same relation, so renaming one
                /// direction does not lose the other. UF expressions, user-defined relations and
                /// unknown kinds all throw.
                /// </summary>
                private UFName getNameForElem(UFSchemaElem elem, string nameToSet)
                {
                    bool forward = true;
                    if (elem.isEntity() || elem.isAttr() || elem.isFun())
                    {
                        return UFName.createNormal(nameToSet);
                    }

                    if (elem.isUfExpr())
                    {
                        throw Err.err("uf exprs can't be edited this way");
                    }

                    if (elem.isLink())
                    {
                        UFRelLink link = elem.asLink();
                        forward = link.getRelLink().getForward();
                        // The opposite direction is looked up with !forward on the same relation
                        // reference.
                        string oppositeName =
                            UFNFactory.create().tryGetLinkUFName(drb.getUFNames(), link.getRelLink().getRelRef(), !forward);
                        // With no opposite name the relation stays one-way, in the direction of
                        // the edited link.
                        if (oppositeName == null)
                        {
                            if (forward)
                            {
                                return UFName.createRel(
                                    RelNames.createOneWay(OneWayRelName.createForward(nameToSet)));
                            }

                            return UFName.createRel(
                                RelNames.createOneWay(OneWayRelName.createBackward(nameToSet)));
                        }

                        // The forward name always goes first in TwoWayRelName. Example: renaming a
                        // forward link to "orders" when the backward name is "customer" gives
                        // create("orders", "customer"). Renaming the backward link instead gives
                        // create("customer", "orders").
                        if (forward)
                        {
                            return UFName.createRel(RelNames.createTwoWay(
                                TwoWayRelName.create(nameToSet, oppositeName)));
                        }

                        return UFName.createRel(RelNames.createTwoWay(
                            TwoWayRelName.create(oppositeName, nameToSet)));
                    }

                    if (elem.isUserdefRel())
                    {
                        throw Err.err("user def rels can't be edited this way");
                    }
                    throw Err.errM(elem);
                }

                /// <summary>
                /// Filter, user-defined and union tables always give false. For other entities an
                /// SQL mapping gives true, and an XML mapping gives true only when its entities
                /// contain the entity's name. Any other mapping kind is passed to Err.errM and the
                /// result is thrown.
                /// </summary>
                private bool canAddFilterEnt(SelEntity ent)
                {
                    if (!ent.getIsFilterEntTable() && !ent.getIsUserDefTable() && !ent.getIsUnionEntTable())
                    {
                        Mapping mapping = drb.getODDL().getSchema().getSchema().getMapping();
                        if (mapping.isSql())
                        {
                        }
                        else if (mapping.isXml())
                        {
                            if (!mapping.asXml().getEntities().hasKey(ent.getEntity().getEntityName()))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            throw Err.errM(mapping);
                        }

                        return true;
                    }

                    return false;
                }

                /// <summary>
                /// Stack and other kinds give false and the param kind gives true. Any other kind
                /// is passed to Err.errM and the result is thrown.
                /// </summary>
                private bool isEntityParam(SelEntity entity)
                {
                    SelEntityKind kind = entity.getKind();
                    if (kind.isStack() || kind.isOther())
                    {
                        return false;
                    }
                    else if (kind.isParam())
                    {
                        return true;
                    }
                    else
                    {
                        throw Err.errM(kind);
                    }
                }

                /// <summary>
                /// Starts a drag only when a clipboard could be built from the selection. The
                /// content goes to dndSetter and true tells the tree the drag began; false means
                /// nothing is dragged.
                /// </summary>
                public virtual bool startDrag(bool special)
                {
                    RSClipboard clipboard = drb.tryGetClipboard(special);
                    if (clipboard != null)
                    {
                        DragContent dragContent =
                            DragContent.create(clipboard, true, special);
                        drb.dndSetter.run(dragContent);
                        return true;
                    }

                    return false;
                }

                public virtual void expand(TreeNodePtr ptr)
                {
                    drb.doExpand(ptr);
                }

                public virtual void handleDoubleClick(TreeNodePtr ptr)
                {
                }

                /// <summary>
                /// Selection changes are converted to the logic pointer types and forwarded to
                /// ufsCompMM while the lock is held.
                /// </summary>
                public virtual void addToSelection(TreeNodePtr ptr)
                {
                    lock (@lock)
                    {
                        drb.ufsCompMM.addToSelection(TypeConverter.fromCompLib(ptr));
                    }
                }

                public virtual void removeFromSelection(TreeNodePtr ptr)
                {
                    lock (@lock)
                    {
                        drb.ufsCompMM.removeFromSelection(TypeConverter.fromCompLib(ptr));
                    }
                }

                public virtual void collapse(TreeNodePtr ptr)
                {
                    drb.doCollapse(ptr);
                }
            }


            /// <summary>
            /// Expansion state lives in the state behind ufsCompMM, so the tree only reflects it
            /// through the view model.
            /// </summary>
            private void doExpand(TreeNodePtr ptr)
            {
                ufsCompMM.expand(TypeConverter.fromCompLib(ptr));
            }

            private void doCollapse(TreeNodePtr ptr)
            {
                ufsCompMM.collapse(TypeConverter.fromCompLib(ptr));
            }

            /// <summary>
            /// Returns null unless exactly one node is selected and it converts to a folder.
            /// </summary>
            private UFFolder tryGetFolder()
            {
                UFTreeData selElem = tryGetSelElem();
                return selElem != null ? UFSMgrHelper.tryAsFolder(selElem) : null;
            }

            private static Model createTreeMenuM(Model ufsCompM)
            {
                return UFSMgrHelpers.getTreeMenuModel(ufsCompM);
            }

            private Model getTreeModel()
            {
                return this.treeM;
            }

            /// <summary>
            /// Builds a new instance from the current value of configM on each call, so menu and
            /// key decisions follow config changes. configM is expected to hold a UFSCompConfig.
            /// </summary>
            private genrap.melvoro.intf.MelvoRoIntfFunc getMelvoRoIntf()
            {
                return genrap.melvoro.factory.MelvoRoFactoryFunc
                    .createMelvoRoIntfWithoutPropertiesCheck((genrap.melvoro.types.UFSCompConfig) configM.get());
            }

            /// <summary>
            /// Returns null when zero or several nodes are selected, or when the single node does
            /// not convert to a schema element.
            /// </summary>
            private UFSchemaElem tryGetUFSchemaElem(bool validOnly)
            {
                UFSchemaElem ufsSchemaElem = null;
                UFTreeData selElem = tryGetSelElem();
                if (selElem != null)
                {
                    ufsSchemaElem = UFSMgrHelper.tryAsSchemaElem(selElem, validOnly);
                }

                return ufsSchemaElem;
            }

            private UFSchema getUFS()
            {
                return ((ExtLogic) logicM.get()).getUfs();
            }

            private UFNames getUFNames()
            {
                return UFNHelpers.getEnhancedUFNames(getUFS());
            }

            private ERSchema getERSchema()
            {
                return ODDLHelper.getERSchema(getODDL());
            }

            private ODDLValue getODDL()
            {
                return getUFSCompState().getOddl();
            }


            /// <summary>
            /// Returns null unless the enabled model reports true and the selection holds only
            /// valid nodes. In that case the clipboard is built from the ER schema, its relations,
            /// the UF schema, the current selection and the config model.
            /// </summary>
            private RSClipboard tryGetClipboard(bool special)
            {
                RSClipboard clipboard = null;
                if (getEnabledDocument())
                {
                    UFTreeDatas selected = (UFTreeDatas) ufsSelM.get();
                    if (UFSTreeFunc.hasValidOnly(selected))
                    {
                        ERSchema oddl = getERSchema();
                        clipboard = UFSHelpers.tryGetClipboard(special,
                            getMelvoRoIntf().getUseDefaultExprFormat(),
                            oddl, getUFSchema(), func,
                            oddl.getRels(), selected,
                            configM);
                    }
                }

                return clipboard;
            }

            /// <summary>
            /// Returns the only element when the collection has exactly one, and null for an empty
            /// or multiple selection.
            /// </summary>
            private static UFTreeData tryAsSingleElem(UFTreeDatas s)
            {
                UFTreeData ufsd = null;
                if (s.size() == 1)
                {
                    ufsd = s.get(0);
                }

                return ufsd;
            }

            /// <summary>
            /// The selection model is a filtered view of ufsCompM built with SelectedDatasFilter.
            /// </summary>
            private static Model createUFSSelM(Model ufsCompM)
            {
                Filter f = new UFSComp.SelectedDatasFilter();
                return new FilterModel(ufsCompM, f);
            }

            /// <summary>
            /// Restricts the stored selection to the state's current nodes through
            /// UFSTreeFunc.getSelected, then returns the tree data for those nodes.
            /// </summary>
            public class SelectedDatasFilter : Filter
            {
                public virtual Object filter(Object o)
                {
                    UFSCompState ufsCompState;
                    ufsCompState = (UFSCompState) o;
                    genrap.ufscomp.types.TreeViewNodes nodes = ufsCompState.getNodes();
                    MultiSelection selFromState = ufsCompState.getSelection();
                    selFromState = UFSTreeFunc.getSelected(selFromState, nodes);
                    return UFSTreeFunc.getUFSTreeDatas(nodes, selFromState.getNodes());
                }
            } //class SelectedDatasFilter

            private UFSCompState getUFSCompState()
            {
                return (UFSCompState) ufsCompM.get();
            }

            private UFTreeData tryGetSelElem()
            {
                UFTreeDatas paramUFTreeDatas;
                paramUFTreeDatas = (UFTreeDatas) this.ufsSelM.get();
                return tryAsSingleElem(paramUFTreeDatas);
            }

            private Model createTreeM(Model ufsCompM)
            {
                return getTreeModel(ufsCompM);
            }

            private Model getTreeModel(Model ufsCompM)
            {
                Filter modelFilter00 = new UFSComp.TreeViewFilter(this);
                return new FilterModel(ufsCompM, modelFilter00);
            }

            /// <summary>
            /// enabledM must hold a java.lang.Boolean; its booleanValue() decides whether a
            /// clipboard is built.
            /// </summary>
            private bool getEnabledDocument()
            {
                return ((java.lang.Boolean) enabledM.get()).booleanValue();
            }

            private UFSchema getUFSchema()
            {
                return getUFS();
            }

            /// <summary>
            /// Converts the state into the tree component's view. The converted node set is cached
            /// on the outer instance, so it is converted again only when the state's nodes change.
            /// </summary>
            public class TreeViewFilter : Filter
            {
                private UFSComp drc;

                public virtual Object filter(Object o)
                {
                    genrap.ufscomp.types.TreeViewNodes logicNodes;
                    MultiSelection selFromState;
                    UFSCompState ufsCompState;
                    ufsCompState = (UFSCompState) o;
                    logicNodes = drc.logicNodesOrNull;
                    genrap.ui.compLib.types.TreeViewNodes nodes;
                    // The first call, or any node set that is not eq to the cached one, is
                    // converted and both cache fields are updated together. An equal node set
                    // reuses the earlier conversion.
                    if (logicNodes == null || !logicNodes.eq(ufsCompState.getNodes()))
                    {
                        logicNodes = ufsCompState.getNodes();
                        nodes = TypeConverter.toCompLib(logicNodes);
                        drc.logicNodesOrNull = logicNodes;
                        drc.nodesOrNull = nodes;
                    }
                    else
                    {
                        nodes = drc.nodesOrNull;
                        Err.errN(nodes);
                    }

                    // Selection is recomputed against the current nodes on every call, even when
                    // the nodes came from the cache. The view is then built from the converted
                    // selection and nodes, the editable flag and the expanded set.
                    selFromState = ufsCompState.getSelection();
                    selFromState = UFSTreeFunc.getSelected(selFromState, logicNodes);
                    return MultiSelTreeView.create(TypeConverter.toCompLib(selFromState.getNodes()),
                        nodes, ufsCompState.getIsTreeEditable(),
                        TypeConverter.toCompLib(ufsCompState.getExpanded()));
                }

                public TreeViewFilter(UFSComp paramUFSComp)
                {
                    this.drc = paramUFSComp;
                }
            } //class TreeViewFilter
        }
    }
}
