/*
 * Turns tree clicks into multi-node selections (single, toggled and range) and passes every other
 * tree event unchanged to mm. A selection is a TreeNodesPtr of paths, and each path is a
 * TreeNodePtr of node ids from the root down. The anchor is the node picked by the last single or
 * additional click, and it serves as the fixed end of a range selection. A range selection reads
 * the current tree from the model, walks down to the shared parent's child list and selects every
 * sibling between the anchor and the clicked node. The selection methods and setName run under one
 * lock, so among those calls the anchor update and the calls made on mm do not interleave between
 * threads.
 */
namespace genrap.ui.compLib.@base
{
    using com.ms.vjsharp.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/TreeMM;")]
    public class MultiTree : genrap.ui.compLib.@base.TreeMM
    {
        private readonly genrap.ui.compLib.@base.MultiTreeMM mm;

        private readonly ocean.models.Model tree;

        /// <summary>
        /// Private object used with System.Threading.Monitor. That monitor is reentrant, so
        /// selectAsRange can call selectAsSingle while it already holds the lock.
        /// </summary>
        private readonly ocean.common.Monitor @lock;

        /// <summary>
        /// Path of the node last picked by selectAsSingle or selectAsAdditional; EMPTY means no
        /// range can be anchored yet. Range selection never moves it, so repeated range clicks all
        /// extend from the same node.
        /// </summary>
        private genrap.ui.compLib.types.TreeNodePtr anchor;

        /// <summary>
        /// Forwarded without taking the lock, unlike the selection methods.
        /// </summary>
        public virtual void keyPressed(genrap.ui.compLib.types.TreeKey key)
        {
            this.mm.keyPressed(key);
        }

        public virtual void setName(genrap.ui.compLib.types.TreeNodePtr ptr, string nameToSet)
        {
            object TempObject0 = this.@lock;
            System.Threading.Monitor.Enter(TempObject0);
            try
            {
                this.mm.setName(ptr, nameToSet);
            }
            finally
            {
                System.Threading.Monitor.Exit(TempObject0);
            }
        }

        /// <summary>
        /// The object starts with no anchor, so the first range click behaves as a single click.
        /// </summary>
        public MultiTree(genrap.ui.compLib.@base.MultiTreeMM mm, ocean.models.Model tree)
        {
            this.@lock = new ocean.common.Monitor();
            this.mm = mm;
            this.tree = tree;
            this.anchor = genrap.ui.compLib.types.TreeNodePtr.EMPTY;
        }

        public virtual void deselect(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            object TempObject0 = this.@lock;
            System.Threading.Monitor.Enter(TempObject0);
            try
            {
                this.mm.removeFromSelection(ptr);
            }
            finally
            {
                System.Threading.Monitor.Exit(TempObject0);
            }
        }

        /// <summary>
        /// Replaces the whole selection with ptr alone, or with an empty set when ptr is EMPTY. The
        /// anchor is set in both cases, so selecting EMPTY also clears the anchor.
        /// </summary>
        public virtual void selectAsSingle(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            genrap.ui.compLib.types.TreeNodesPtr res;
            object TempObject0 = this.@lock;
            System.Threading.Monitor.Enter(TempObject0);
            try
            {
                res = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
                if (!ptr.eq(genrap.ui.compLib.types.TreeNodePtr.EMPTY))
                {
                    res = res.add(ptr);
                }
                this.anchor = ptr;
                this.mm.setSelectedNodes(res);
            }
            finally
            {
                System.Threading.Monitor.Exit(TempObject0);
            }
        }

        /// <summary>
        /// Toggles ptr into or out of the current selection, and makes it the new anchor even when
        /// it was just removed.
        /// </summary>
        public virtual void selectAsAdditional(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            object TempObject0 = this.@lock;
            System.Threading.Monitor.Enter(TempObject0);
            try
            {
                // Membership is read from the tree view held in the model, not asked of mm.
                if (this.belongsToSelection(ptr))
                {
                    this.mm.removeFromSelection(ptr);
                }
                else
                {
                    this.mm.addToSelection(ptr);
                }
                this.anchor = ptr;
            }
            finally
            {
                System.Threading.Monitor.Exit(TempObject0);
            }
        }

        /// <summary>
        /// Replaces the selection with the run of siblings between the anchor and ptr, both ends
        /// included. Nothing changes when the two nodes have different parents, when either one is
        /// missing from the sibling list, or when either end is not a leaf.
        /// </summary>
        public virtual void selectAsRange(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            genrap.ui.compLib.types.TreeViewNodes siblings;

            object TempObject0 = this.@lock;
            System.Threading.Monitor.Enter(TempObject0);
            try
            {
                if (this.anchor.eq(genrap.ui.compLib.types.TreeNodePtr.EMPTY))
                {
                    this.selectAsSingle(ptr);
                }
                else
                {
                    if (this.areSiblings(ptr, this.anchor))
                    {
                        siblings = this.findSiblings(ptr);
                        int indAnchor = this.findAmongSiblings(this.anchor, siblings);
                        int indPtr = this.findAmongSiblings(ptr, siblings);
                        // -1 means the id was not found in the list; on this early return the
                        // finally block still releases the lock.
                        if (indAnchor == -1 || indPtr == -1)
                        {
                            return;
                        }
                        // Both ends must be leaves. An empty child list or no children counts as a
                        // leaf, and lazily loaded children do not.
                        if (this.isLeaf(indAnchor, siblings) && this.isLeaf(indPtr, siblings))
                        {
                            genrap.ui.compLib.types.TreeNodesPtr sel = null;
                            // The bounds are ordered so that selectRange always counts upward. For
                            // example, anchor at index 4 and ptr at index 1 select indices 1, 2, 3
                            // and 4.
                            if (indPtr < indAnchor)
                            {
                                sel = this.selectRange(indPtr, indAnchor, siblings, ptr);
                            }
                            else
                            {
                                sel = this.selectRange(indAnchor, indPtr, siblings, ptr);
                            }
                            this.mm.setSelectedNodes(sel);
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(TempObject0);
            }
        }

        public virtual void handleDoubleClick(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.handleDoubleClick(ptr);
        }

        public virtual bool startDrag(bool special)
        {
            return this.mm.startDrag(special);
        }

        public virtual void expand(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.expand(ptr);
        }

        /// <summary>
        /// True when ptr is among the selected paths held by the model's MultiSelTreeView. The cast
        /// throws InvalidCastException if the model holds any other type.
        /// </summary>
        private bool belongsToSelection(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            genrap.ui.compLib.types.MultiSelTreeView treeCast = (genrap.ui.compLib.types.MultiSelTreeView)this.tree.get();
            return treeCast.getNodesPtr().find(ptr) != -1 ? true : false;
        }

        /// <summary>
        /// Returns the child list that holds ptr's last node by descending from the root nodes
        /// along every path element except the last. For example, for [a, b, c] it enters a, then
        /// b, and returns b's children, where c is looked up next. For a one-element path the loop
        /// is skipped and the root list is returned.
        /// </summary>
        private genrap.ui.compLib.types.TreeViewNodes findSiblings(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            genrap.ui.compLib.types.MultiSelTreeView treeCast = (genrap.ui.compLib.types.MultiSelTreeView)this.tree.get();
            genrap.ui.compLib.types.TreeViewNodes sibs = treeCast.getNodes();
            for (int i = 0; i < ptr.size() - 1; i++)
            {
                for (int j = 0; j < sibs.size(); j++)
                {
                    if (StringImpl.equals(sibs.get(j).getId(), (object)ptr.get(i)))
                    {
                        sibs = this.getChildren(sibs.get(j));
                        break;
                    }
                }
            }
            return sibs;
        }

        /// <summary>
        /// Two paths are siblings when they have the same length and agree on everything before
        /// their last element; two empty paths also count as siblings. For example, [a, b] and [a,
        /// c] are siblings, while [a] and [a, b] are not.
        /// </summary>
        private bool areSiblings(genrap.ui.compLib.types.TreeNodePtr ptr1, genrap.ui.compLib.types.TreeNodePtr ptr2)
        {
            int sz1 = ptr1.size();
            return sz1 == ptr2.size() && (sz1 == 0 || ptr1.remove(sz1 - 1).eq(ptr2.remove(sz1 - 1))) ? true : false;
        }

        /// <summary>
        /// Throws unless the node's children are an eagerly present list, because findSiblings has
        /// to descend through that list.
        /// </summary>
        private genrap.ui.compLib.types.TreeViewNodes getChildren(genrap.ui.compLib.types.TreeViewNode node)
        {
            genrap.ui.compLib.types.TreeViewNodes res;

            genrap.ui.compLib.types.TreeChildren action = node.getChildren();
            if (action.isChildren())
            {
                res = action.asChildren();
            }
            else if (action.isLazy())
            {
                {
                    throw ocean.common.Err.err("Children are supposed to be present and eager ;-)");
                }
            }
            else if (action.isNone())
            {
                {
                    throw ocean.common.Err.err("Children are supposed to be present and eager ;-)");
                }
            }
            else
            {
                {
                    throw ocean.common.Err.err("Invalid variant");
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the index of the node whose id equals ptr's last element, or -1 when no node
        /// matches. Only the last path element is compared.
        /// </summary>
        private int findAmongSiblings(genrap.ui.compLib.types.TreeNodePtr ptr, genrap.ui.compLib.types.TreeViewNodes siblings)
        {
            for (int i = 0; i < siblings.size(); i++)
            {
                if (StringImpl.equals(siblings.get(i).getId(), (object)ptr.get(ptr.size() - 1)))
                {
                    return i;
                }
            }
            return -1;
        }

        private bool isLeaf(int ind, genrap.ui.compLib.types.TreeViewNodes siblings)
        {
            bool res;

            genrap.ui.compLib.types.TreeChildren action = siblings.get(ind).getChildren();
            if (action.isChildren())
            {
                res = action.asChildren().size() == 0 ? true : false;
            }
            else if (action.isNone())
            {
                res = true;
            }
            else if (action.isLazy())
            {
                res = false;
            }
            else
            {
                {
                    throw ocean.common.Err.err("Invalid variant");
                }
            }
            return res;
        }

        /// <summary>
        /// Builds one path for each index from min to max inclusive. Each path is ptr.put with its
        /// last position set to that sibling's id, so all results share ptr's parent. For example,
        /// ptr [a, x] with min 1 and max 3 gives [a, id1], [a, id2] and [a, id3].
        /// </summary>
        private genrap.ui.compLib.types.TreeNodesPtr selectRange(int min, int max, genrap.ui.compLib.types.TreeViewNodes nodes, genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            genrap.ui.compLib.types.TreeNodesPtr res = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
            for (int i = min; i <= max; i++)
            {
                res = res.add(ptr.put(ptr.size() - 1, nodes.get(i).getId()));
            }
            return res;
        }

        /// <summary>
        /// Passes ptrs straight through, without taking the lock or changing the anchor.
        /// </summary>
        public virtual void setSelectedNodes(genrap.ui.compLib.types.TreeNodesPtr ptrs)
        {
            this.mm.setSelectedNodes(ptrs);
        }

        public virtual void collapse(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.collapse(ptr);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
