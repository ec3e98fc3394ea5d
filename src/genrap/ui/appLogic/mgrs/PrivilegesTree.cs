/*
 * Builds two tree views of the ER schema for one privilege group. The positive tree holds the
 * entities, attributes and functions that pass the checker's tests, and the negative tree holds
 * the ones that fail. The constructor only wires up its inputs, so updateTrees must run before
 * getPositiveTree or getNegativeTree, or both trees come back empty. Each rebuild walks entities
 * first and then functions, takes node ids from one shared generator and sorts siblings by
 * lowercased label. PrivilegesTreeMM keeps a tree's selection in a SimpleModel under a lock, and
 * figureSelectedData maps a selected path back to the data stored on its node.
 */
using System;
using ocean.common;
using ocean.models;
using schema.runtime.datatypes;
using genrap.ui.compLib.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.mgrs.types;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ufn;
using genrap.ui.framework.types;

using genrap.ui.lang;

using genrap.ui.appLogic.helpers;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using genrap.ui.compLib.@base;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;


namespace genrap.ui.appLogic.mgrs
{

    public class PrivilegesTree
    {
        /// <summary>
        /// Shared by every instance; the function icon also marks return entities.
        /// </summary>
        private static readonly Image ICON_ENTITY = ImageFactory.createIcon("entity");
        private static readonly Image ICON_FUNC = ImageFactory.createIcon("function");
        private static readonly Image ICON_ATTRIB = ImageFactory.createIcon("attrib");

        private readonly ERSchema er;
        private readonly Dictionary dictionary;
        private readonly UFNIntf ufnIntf;
        private readonly UFNames ufNames;
        private readonly Model groupM;

        /// <summary>
        /// Built once in the constructor; every in-or-out decision for both trees goes through this
        /// checker.
        /// </summary>
        private readonly MelvoRoIntfFunc melvoRoIntf;

        /// <summary>
        /// Replaced on each createTreeNodes run; they stay EMPTY until updateTrees is called.
        /// </summary>
        private TreeViewNodes posNodes;
        private TreeViewNodes negNodes;

        public PrivilegesTree(ERSchema er, Model currGroupM, Dictionary dictionary, UFNames names, Model ufsConfM)
        {
            this.er = er;
            this.dictionary = dictionary;
            this.ufnIntf = UFNFactory.create();
            this.ufNames = names;
            this.groupM = currGroupM;

            // The config model is read once here, so the checker keeps the value the model held at
            // construction.
            melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntf(ufNames, er, getUFSCompConfig(ufsConfM));

            posNodes = TreeViewNodes.EMPTY;
            negNodes = TreeViewNodes.EMPTY;
        }

        /// <summary>
        /// The model's value must be a UFSCompConfig, or the cast throws.
        /// </summary>
        private UFSCompConfig getUFSCompConfig(Model ufsConfM)
        {
            return ((UFSCompConfig)(ufsConfM.get()));
        }

        virtual public void updateTrees()
        {
            // A fresh generator per rebuild, so ids restart at "0" each time; they are unique
            // across both trees within one rebuild.
            UniqueIdGen gen = new UniqueIdGen();
            createTreeNodes(gen);
        }

        virtual public MultiSelTreeView getPositiveTree()
        {
            TreeNodesPtr p = TreeNodesPtr.EMPTY;
            // A new view is built from the current posNodes on every call, starting with an empty
            // pointer list and an empty pointer set.
            MultiSelTreeView view = MultiSelTreeView.create(p, posNodes,
                false, TreeNodePtrSet.EMPTY);
            return view;
        }

        virtual public MultiSelTreeView getNegativeTree()
        {
            TreeNodesPtr p = TreeNodesPtr.EMPTY;
            MultiSelTreeView view = MultiSelTreeView.create(p, negNodes,
                false, TreeNodePtrSet.EMPTY);
            return view;
        }

        /// <summary>
        /// Ids are prefix plus counter: "0", "1", "2" and so on. When the counter reaches
        /// Int64.MaxValue it resets to 0 and the prefix gains "_", so the next id is "_0" rather
        /// than a repeat.
        /// </summary>
        private class UniqueIdGen
        {
            private long lastUnused;
            private String prefix;

            virtual public String getNewId()
            {
                // The id is formed before the counter moves, so the first id is "0".
                String id = prefix + lastUnused;
                if (lastUnused == Int64.MaxValue)
                {
                    lastUnused = 0;
                    prefix = prefix + "_";
                }
                else
                {
                    lastUnused++;
                }

                return id;
            }

            public UniqueIdGen()
            {
                lastUnused = 0;
                prefix = "";
            }
        }

        /// <summary>
        /// The value is passed to Err.errN and then cast; the cast throws if the node holds
        /// anything other than a PrivilegesSelTreeNode.
        /// </summary>
        private static PrivilegesSelTreeNode asTreeData(ImmObject treeDataOrNull)
        {
            Err.errN(treeDataOrNull);
            return (PrivilegesSelTreeNode)treeDataOrNull;
        }

        /// <summary>
        /// Passes the lookup result to Err.errN, whereas tryFindNode returns it as-is for callers
        /// that test for null.
        /// </summary>
        private static TreeViewNode findNode(TreeViewNodes nodes, TreeNodePtr ptr)
        {
            TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, ptr);
            Err.errN(node);
            return node;
        }

        private static TreeViewNode tryFindNode(TreeViewNodes nodes, TreeNodePtr ptr)
        {
            return TreeViewHelper.tryFindTreeNode(nodes, ptr);
        }

        private void createTreeNodes(UniqueIdGen gen)
        {
            // The group is read from its model on every rebuild, so a changed group shows up after
            // the next updateTrees.
            PrivilegeGroup group = ((PrivilegeGroup)(groupM.get()));
            EntityDefs.Entry[] entitiesSet = er.getEntities().getAll();

            // Both fields are reset before any nodes are built, so nothing from an earlier rebuild
            // carries over.
            posNodes = TreeViewNodes.EMPTY;
            TreeViewNodes posEntityNodes = TreeViewNodes.EMPTY;
            TreeViewNodes posReturnNodes = TreeViewNodes.EMPTY;

            negNodes = TreeViewNodes.EMPTY;
            TreeViewNodes negEntityNodes = TreeViewNodes.EMPTY;
            TreeViewNodes negReturnNodes = TreeViewNodes.EMPTY;

            for (int j = 0, size = entitiesSet.Length; j < size; j++)
            {
                EntityDefs.Entry entry = entitiesSet[j];

                // A null entry in the entity set aborts the whole rebuild.
                if (entry == null)
                {
                    throw Err.err();
                }

                Entity entity = entry.value;

                String key = entry.key;


                // Each entity is offered to both trees. The positive side adds it only if
                // checkEntity passes, and the negative side only if at least one attribute fails
                // checkAttr, so an entity can appear in both trees. The return-entity flag only
                // picks the icon.
                posEntityNodes = addPosEntityNode(entity, key, posEntityNodes, group, gen, entity.getIsReturnEntity());
                negEntityNodes = addNegEntityNode(entity, key, negEntityNodes, group, gen, entity.getIsReturnEntity());
            }
            // The entity nodes go first here; createFunctionNodes then appends the functions after
            // them.
            posNodes = posNodes.concat(posEntityNodes).concat(posReturnNodes);
            negNodes = negNodes.concat(negEntityNodes).concat(negReturnNodes);

            // Must run after posNodes and negNodes are assigned above, because it concatenates
            // onto them.
            createFunctionNodes(group, gen);
        }

        /// <summary>
        /// Table return types give true, simple or unknown types give false, and any other kind
        /// throws through Err.errM.
        /// </summary>
        private bool returnsTable(FunctionDefs.Entry func)
        {
            ReturnType ret = func.value.getReturnType();
            bool returnsTableRes;
            if (ret.isTable())
            {
                returnsTableRes = true;
            }
            else if (ret.isSimple() || ret.isUnknown())
            {
                returnsTableRes = false;
            }
            else
            {
                throw Err.errM(ret);
            }
            return returnsTableRes;
        }

        private void createFunctionNodes(PrivilegeGroup privilegeGroup, UniqueIdGen gen)
        {
            TreeViewNodes funcsPos = TreeViewNodes.EMPTY;
            TreeViewNodes funcsNeg = TreeViewNodes.EMPTY;

            FunctionDefs funcs = er.getFunctions();
            FunctionDefs.Entry[] all = funcs.getAll();

            foreach (FunctionDefs.Entry func in all)
            {
                Err.errN(func);
                // Functions returning tables are left out of both trees.
                if (returnsTable(func))
                {
                    continue;
                }

                FunctionRef fr = FunctionRef.create(func.key);

                TreeViewNode node = createFuncNode(fr, gen.getNewId());

                // Each remaining function lands in exactly one tree, depending on checkFunction.
                if (melvoRoIntf.checkFunction(privilegeGroup, fr))
                {
                    funcsPos = funcsPos.add(node);
                }
                else
                {
                    funcsNeg = funcsNeg.add(node);
                }
            }

            // Functions are sorted as their own group, so they stay after all entities instead of
            // mixing in by name.
            funcsPos = sortByName(funcsPos);
            funcsNeg = sortByName(funcsNeg);

            posNodes = posNodes.concat(funcsPos);
            negNodes = negNodes.concat(funcsNeg);
        }

        /// <summary>
        /// Returns the list with the entity added and re-sorted, or unchanged when checkEntity
        /// fails. The children are only the attributes that pass checkAttr, so an allowed entity
        /// can end up with no children.
        /// </summary>
        private TreeViewNodes addPosEntityNode(Entity entity, String key, TreeViewNodes nodes, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool isReturnEntity)
        {
            EntityRef entRef = EntityRef.create(key);

            if (!melvoRoIntf.checkEntity(privilegeGroup, entRef))
            {
                // not in ufs at all
                return nodes;
            }

            PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createEnt(entRef);

            // Taken before the children are built, so a positive entity's id comes before its
            // attributes' ids.
            String id = gen.getNewId();
            TreeViewNodes childs = createAttrNodes(entRef, entity.getAttr(), privilegeGroup, gen, true);
            Image icon = !isReturnEntity ? ICON_ENTITY : ICON_FUNC;
            String label = ufnIntf.getEntityUFName(ufNames, entRef);
            TreeViewNode node = createNode(id, label, icon, data, TreeChildren.createChildren(childs));

            // Sorting the whole list after each add keeps it ordered by label at every step.
            return sortByName(nodes.add(node));
        }

        /// <summary>
        /// checkEntity is not consulted here: an entity appears only if some attribute fails
        /// checkAttr, and it shows just those attributes.
        /// </summary>
        private TreeViewNodes addNegEntityNode(Entity entity, String key, TreeViewNodes nodes, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool isReturnEntity)
        {
            EntityRef entRef = EntityRef.create(key);

            // The children are built first because the entity's presence depends on them; their
            // ids are therefore taken before the entity's.
            TreeViewNodes childs = createAttrNodes(entRef, entity.getAttr(), privilegeGroup, gen, false);

            if (childs.size() == 0)
            {
                // not partially in ufs
                return nodes;
            }

            PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createEnt(entRef);

            String id = gen.getNewId();
            Image icon = !isReturnEntity ? ICON_ENTITY : ICON_FUNC;
            String label = ufnIntf.getEntityUFName(ufNames, entRef);
            TreeViewNode node = createNode(id, label, icon, data, TreeChildren.createChildren(childs));

            return sortByName(nodes.add(node));
        }

        /// <summary>
        /// Keeps attributes that pass checkAttr when positive is true and those that fail when it
        /// is false, so each attribute falls in exactly one of the two calls. Ids are taken only
        /// for kept attributes. A null entry throws.
        /// </summary>
        private TreeViewNodes createAttrNodes(EntityRef ent, RecAttrType attr, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool positive)
        {
            RecAttrType.Entry[] attrs = attr.getAll();

            TreeViewNodes nodes = TreeViewNodes.EMPTY;
            for (int i = 0, size = attrs.Length; i < size; i++)
            {
                RecAttrType.Entry entry = attrs[i];

                if (entry == null)
                {
                    throw Err.err();
                }

                AttrRef attrRef = AttrRef.create(entry.key);

                // For example, an attribute that passes the check is kept on the positive call and
                // skipped on the negative one.
                if ((positive && melvoRoIntf.checkAttr(privilegeGroup, ent, attrRef))
                    || (!positive && !melvoRoIntf.checkAttr(privilegeGroup, ent, attrRef)))
                {
                    TreeViewNode attribute = createAttrNode(ent, attrRef, gen.getNewId());
                    nodes = nodes.add(attribute);
                }
            }

            return sortByName(nodes);
        }

        private TreeViewNode createAttrNode(EntityRef ent, AttrRef attr, String id)
        {
            String label = ufnIntf.getAttrUFName(ufNames, ent, attr);
            // Stores the entity and attribute together, so a selected attribute node can be
            // returned by figureSelectedData on its own.
            PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createAttr(EntityAttrRef.create(ent, attr));

            TreeViewNode node = createNode(id, label, ICON_ATTRIB, data,
                TreeChildren.createNone());
            return node;
        }

        private TreeViewNode createFuncNode(FunctionRef func, String id)
        {
            String label = ufnIntf.getFunctionUFName(ufNames, func);
            PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createFunc(func);

            TreeViewNode node = createNode(id, label, ICON_FUNC, data,
                TreeChildren.createNone());
            return node;
        }

        private TreeViewNode createNode(String id, String label, Image icon, PrivilegesSelTreeNode data, TreeChildren children)
        {
            // Nodes are not editable, use the same icon in both icon slots and have no tooltip.
            // The data is kept on the node and read back through tryGetData.
            TreeViewNode node = TreeViewNode.create(id, label, EditableOption.createNo(),
                icon, icon,
                /*tooltip*/null,
                (ImmObject)data,
                children);
            return node;
        }

        /// <summary>
        /// The model must hold a MultiSelTreeView, or the cast throws.
        /// </summary>
        private static MultiSelTreeView getTreeModel(SimpleModel treeSM)
        {
            return ((MultiSelTreeView)(treeSM.getModel().get()));
        }

        /// <summary>
        /// Copies the nodes into an array, sorts the array with NodeNameComparator and builds a new
        /// list with add. A null slot after sorting is passed to Err.errN.
        /// </summary>
        public static TreeViewNodes sortByName(TreeViewNodes nodes)
        {
            int size = nodes.size();
            TreeViewNode[] nodesArr = new TreeViewNode[size];
            for (int i = 0; i < size; i++)
            {
                nodesArr[i] = nodes.get(i);
            }
            Sorter.sort(nodesArr, new NodeNameComparator());

            TreeViewNodes sortedNodesPtr = TreeViewNodes.EMPTY;
            for (int i = 0; i < size; i++)
            {
                TreeViewNode node = nodesArr[i];

                Err.errN(node);
                sortedNodesPtr = sortedNodesPtr.add(node);
            }
            return sortedNodesPtr;
        }

        public class NodeNameComparator : FullComparator
        {
            public virtual int compare(Object o1, Object o2)
            {
                TreeViewNode x1 = (TreeViewNode)o1;
                TreeViewNode x2 = (TreeViewNode)o2;
                // Both labels are lowercased and then compared ordinally, so "apple" sorts before
                // "Banana". ToLower uses the current culture.
                return String.CompareOrdinal(x1.getTextToDisplay().ToLower(), x2.getTextToDisplay().ToLower());
            }

            public NodeNameComparator() { }
        }

        /// <summary>
        /// Handles user events for a tree. Only selection changes have any effect; key presses,
        /// renaming, dragging, expanding, collapsing and double clicks are ignored.
        /// </summary>
        public class PrivilegesTreeMM : MultiTreeMM
        {
            /// <summary>
            /// Guards each read and each read-modify-write of the view held in treeSM.
            /// </summary>
            private readonly Monitor _o_lock;
            private PrivilegesTree owner;
            public readonly SimpleModel treeSM;

            public virtual void keyPressed(TreeKey key)
            {
                // ignore
            }

            public virtual void setName(TreeNodePtr ptr, String nameToSet)
            {
                // ignore
            }

            public virtual bool startDrag(bool special)
            {
                return false;
            }

            public virtual void expand(TreeNodePtr ptr)
            {
                // ignore
            }

            public virtual void handleDoubleClick(TreeNodePtr ptr)
            {
                // do nothing
            }

            public virtual void setSelectedNodes(TreeNodesPtr selectedNodes)
            {
                // An empty selection is ignored, so this call never clears the selection.
                // removeFromSelection calls doSelect directly and can empty it.
                if (selectedNodes.size() > 0)
                    doSelect(selectedNodes);
            }

            /// <summary>
            /// Reads the view, swaps in the new pointers and writes it back as one locked step.
            /// </summary>
            private void doSelect(TreeNodesPtr selectedNodes)
            {
                lock (_o_lock)
                {
                    MultiSelTreeView tree = getTreeModel(treeSM);
                    tree = tree.setNodesPtr(selectedNodes);
                    treeSM.set(tree);
                }
            }

            public virtual void addToSelection(TreeNodePtr ptr)
            {
                // The read and the later write take the lock separately, so another selection
                // change can slip in between them.
                TreeNodesPtr sel = getSelectedNodes();
                sel = sel.add(ptr);
                doSelect(sel);
            }

            public virtual void removeFromSelection(TreeNodePtr ptr)
            {
                TreeNodesPtr sel = getSelectedNodes();
                // If the pointer is absent, find gives a negative index and the selection is
                // written back unchanged.
                int p = sel.find(ptr);
                if (p >= 0)
                {
                    sel = sel.remove(p);
                }
                doSelect(sel);
            }

            public virtual void setSelectedNode(TreeNodePtr ptr)
            {
                // Replaces the whole selection with this single pointer.
                doSelect(TreeNodesPtr.EMPTY.add(ptr));
            }

            private TreeNodesPtr getSelectedNodes()
            {
                lock (_o_lock)
                {
                    return (getTreeModel(treeSM).getNodesPtr());
                }
            }

            public virtual void collapse(TreeNodePtr ptr)
            {
                // ignore
            }

            public PrivilegesTreeMM(PrivilegesTree enclosing_instance, SimpleModel treeSM)
            {
                // owner is assigned before the null check, but a null argument still throws before
                // the lock is created.
                owner = enclosing_instance;
                if (enclosing_instance == null)
                    throw new NullReferenceException();
                this.treeSM = treeSM;
                _o_lock = new Monitor();
            }
        }

        public MultiTreeMM createTreeMM(SimpleModel treeSM)
        {
            return new PrivilegesTreeMM(this, treeSM);
        }

        /// <summary>
        /// Treats selected as a path: the first element names a top-level node and the rest names a
        /// child. For an entity, a matching child's data is returned if found, otherwise the
        /// entity's own. For example, [entity, attribute] gives the attribute data and [entity]
        /// gives the entity data. Attributes and functions are returned as they are. An empty path
        /// fails Err.ensure.
        /// </summary>
        public static PrivilegesSelTreeNode figureSelectedData(TreeNodePtr selected, TreeViewNodes nodes)
        {
            Err.ensure(selected.size() > 0);

            TreeNodePtr father = firstPointer(selected);
            // The path minus its first element is used only to look for an entity's child.
            TreeNodePtr rest = selected.remove(0);

            TreeViewNode selectedNode = findNode(nodes, father);
            PrivilegesSelTreeNode selectedData = getTreeData(selectedNode);

            PrivilegesSelTreeNode res;
            if (selectedData.isEnt())
            {
                // Null here means the path named no child that exists under this entity.
                PrivilegesSelTreeNode selAttr = tryGetSelAttr(rest, selectedNode);
                if (selAttr != null)
                {
                    res = selAttr;
                }
                else
                {
                    res = selectedData;
                }
            }
            else if (selectedData.isAttr())
            {
                res = selectedData;
            }
            else if (selectedData.isFunc())
            {
                res = selectedData;
            }
            else
            {
                throw Err.err();
            }

            return res;
        }

        /// <summary>
        /// Returns null when no child pointer is left or when the first remaining pointer matches
        /// none of the node's children.
        /// </summary>
        private static PrivilegesSelTreeNode tryGetSelAttr(TreeNodePtr selected, TreeViewNode node)
        {
            PrivilegesSelTreeNode selectedData;
            if (selected.size() == 0)
            {
                // no child selected :
                selectedData = null;
            }
            else
            {
                TreeNodePtr fatherChild = firstPointer(selected);
                TreeViewNodes children = getChildren(node);

                TreeViewNode selectedChild = tryFindNode(children, fatherChild);
                if (selectedChild == null)
                {
                    // no child selected :
                    selectedData = null;
                }
                else
                {
                    selectedData = getTreeData(selectedChild);
                }
            }
            return selectedData;
        }

        /// <summary>
        /// Entity nodes built here always carry explicit children, so this holds for them. Nodes
        /// with no children or lazy children throw.
        /// </summary>
        private static TreeViewNodes getChildren(TreeViewNode parent)
        {
            TreeChildren childrenWrapper = parent.getChildren();
            if (childrenWrapper.isNone() || childrenWrapper.isLazy())
            {
                throw Err.err();
            }

            TreeViewNodes children;
            if (childrenWrapper.isChildren())
            {
                children = childrenWrapper.asChildren();
            }
            else
            {
                throw Err.errM(childrenWrapper);
            }
            return children;
        }

        /// <summary>
        /// Builds a one-element path from the first element, so ptr must not be empty.
        /// </summary>
        private static TreeNodePtr firstPointer(TreeNodePtr ptr)
        {
            return TreeNodePtr.EMPTY.add(ptr.get(0));
        }

        private static PrivilegesSelTreeNode getTreeData(TreeViewNode node)
        {
            return asTreeData(node.tryGetData());
        }
    }
}
