/*
 * Static helpers for a properties dialog that shows two lists of tree nodes, owners and
 * non-owners, held in a PropertiesInputs together with a selection for each. Every setter's result
 * is reassigned to pi, so callers must keep the returned object. A selection is a list of node
 * pointers, and each pointer built here holds one node id. Nodes are matched through the
 * UFSchemaElemWithProperty data attached to them. This lets preserveSelections carry selections
 * across to rebuilt node lists, and lets getNodesData and getPtrsForDatas convert between pointers
 * and data.
 */
using System;

using genrap.ufscomp.types;

using ocean.common;

using ocean.models;

using genrap.ufn.intf.types;

using genrap.ui.compLib.types;

using genrap.ui.appLogic.ufscomp.types;

using genrap.ui.appLogic.helpers;
using MultiSelTreeView = genrap.ui.compLib.types.MultiSelTreeView;
using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;
using TreeViewNode = genrap.ui.compLib.types.TreeViewNode;
using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;

namespace genrap.ui.appLogic.ufscomp.ufsproperties
{
    public class UFSPropertiesDialogHelper
    {
        public static TreeViewNodes getNodes(Model treeM)
        {
            // The cast requires the model to hold a MultiSelTreeView; any other value throws
            // InvalidCastException.
            return ((MultiSelTreeView)treeM.get()).getNodes();
        }

        public static PropertiesInputs preserveSelections(PropertiesInputs pi, PropertiesInputs oldPi)
        {
            TreeNodesPtr ownerSelection = oldPi.getOwnerSelection();
            TreeNodesPtr nonOwnerSelection = oldPi.getNonOwnerSelection();
            // For example, if the old selection points to node "a" with data X and the new owner
            // list has X on node "b", the new owner selection becomes ["b"].
            TreeNodesPtr newSel = UFSPropertiesDialogHelper.getNewSel(ownerSelection, oldPi.getOwners(), pi.getOwners());
            TreeNodesPtr newSel2 = UFSPropertiesDialogHelper.getNewSel(nonOwnerSelection, oldPi.getNonOwners(), pi.getNonOwners());
            pi = pi.setNonOwnerSelection(newSel2);
            pi = pi.setOwnerSelection(newSel);
            return pi;
        }

        /// <summary>
        /// Each old pointer is resolved in the old nodes, and its data is then searched for among
        /// the new nodes. A pointer is dropped when its node is gone, the node has no data, or no
        /// new node has equal data. Results are not deduplicated.
        /// </summary>
        private static TreeNodesPtr getNewSel(TreeNodesPtr sel, TreeViewNodes oldNodes, TreeViewNodes newNodes)
        {
            TreeNodesPtr empty = TreeNodesPtr.EMPTY;
            int i = 0;

            while (i < sel.size())
            {
                TreeNodePtr ptr = sel.get(i);
                TreeViewNode treeViewNode = TreeViewHelper.tryFindTreeNode(oldNodes, ptr);

                if (treeViewNode != null)
                {
                    // Data of another non-null type makes this cast throw.
                    UFSchemaElemWithProperty property = (UFSchemaElemWithProperty)treeViewNode.tryGetData();
                    TreeNodePtr nodePtr = property != null ? UFSPropertiesDialogHelper.tryFindNodeByData(newNodes, property) : null;
                    if (nodePtr != null)
                    {
                        empty = empty.add(nodePtr);
                    }
                }
                i++;
            }
            return empty;
        }

        private static TreeNodesPtr getFirstNodePtr(TreeViewNodes nodes)
        {
            // Callers must pass a non-empty list, since element 0 is read without a check. The
            // result selects only the first node, through a one-segment pointer.
            return TreeNodesPtr.EMPTY.add(TreeNodePtr.EMPTY.add(nodes.get(0).getId()));
        }

        /// <summary>
        /// Scans only the given list, not child nodes, and returns the first node whose data
        /// satisfies eq. Returns null rather than an empty pointer when nothing matches.
        /// </summary>
        public static TreeNodePtr tryFindNodeByData(TreeViewNodes nodes, UFSchemaElemWithProperty data)
        {
            int i = 0;
            while (i < nodes.size())
            {
                UFSchemaElemWithProperty element = (UFSchemaElemWithProperty)nodes.get(i).tryGetData();
                if (element != null && element.eq(data))
                {
                    return TreeNodePtr.EMPTY.add(nodes.get(i).getId());
                }
                i++;
            }
            return null;
        }

        public static PropertiesInputs setOwnersSelectionAndClearNonOwners(PropertiesInputs pi, TreeNodesPtr ptrs)
        {
            pi = pi.setOwnerSelection(ptrs);
            // The non-owner selection is reset after the owner selection is set, so the two lists
            // never both keep a user choice.
            pi = UFSPropertiesDialogHelper.clearNonOwnersSelection(pi);
            return pi;
        }

        /// <summary>
        /// Pointers that resolve to no node, or to a node without data, are skipped, so the result
        /// can be shorter than ptrs and no longer lines up with it by index.
        /// </summary>
        public static UFSchemaElemWithPropertyArray getNodesData(TreeViewNodes nodes, TreeNodesPtr ptrs)
        {
            UFSchemaElemWithPropertyArray empty = UFSchemaElemWithPropertyArray.EMPTY;
            int i = 0;

            while (i < ptrs.size())
            {
                TreeViewNode treeViewNode = TreeViewHelper.tryFindTreeNode(nodes, ptrs.get(i));
                if (treeViewNode != null)
                {
                    UFSchemaElemWithProperty property = (UFSchemaElemWithProperty)treeViewNode.tryGetData();
                    if (property != null)
                    {
                        empty = empty.add(property);
                    }
                }
                i++;
            }
            return empty;
        }

        /// <summary>
        /// Converts data back into pointers. Data with no matching node is skipped.
        /// </summary>
        public static TreeNodesPtr getPtrsForDatas(TreeViewNodes nodes, UFSchemaElemWithPropertyArray datas)
        {
            TreeNodesPtr empty = TreeNodesPtr.EMPTY;
            int i = 0;

            while (i < datas.size())
            {
                TreeNodePtr ptr = UFSPropertiesDialogHelper.tryFindNodeByData(nodes, datas.get(i));
                if (ptr != null)
                {
                    empty = empty.add(ptr);
                }
                i++;
            }
            return empty;
        }

        public static PropertiesInputs setNonOwnersSelectionAndClearOwners(PropertiesInputs pi, TreeNodesPtr ptr)
        {
            pi = pi.setNonOwnerSelection(ptr);
            pi = UFSPropertiesDialogHelper.clearOwnersSelection(pi);
            return pi;
        }

        public static PropertiesInputs setOwnersAndNonOwnersSelection(PropertiesInputs pi, TreeNodesPtr ownersSel, TreeNodesPtr nonOwnersSel)
        {
            pi = pi.setOwnerSelection(ownersSel);
            pi = pi.setNonOwnerSelection(nonOwnersSel);
            return pi;
        }

        /// <summary>
        /// "Clearing" resets each list to its first node and leaves a list empty only when it has
        /// no nodes.
        /// </summary>
        public static PropertiesInputs clearSelection(PropertiesInputs pi)
        {
            pi = UFSPropertiesDialogHelper.clearNonOwnersSelection(pi);
            pi = UFSPropertiesDialogHelper.clearOwnersSelection(pi);
            return pi;
        }

        private static PropertiesInputs clearOwnersSelection(PropertiesInputs pi)
        {
            if (pi.getOwners().size() > 0)
            {
                // The first owner node becomes the selection instead of an empty one.
                pi = pi.setOwnerSelection(UFSPropertiesDialogHelper.getFirstNodePtr(pi.getOwners()));
            }
            else
            {
                pi = pi.setOwnerSelection(TreeNodesPtr.EMPTY);
            }
            return pi;
        }

        private static PropertiesInputs clearNonOwnersSelection(PropertiesInputs pi)
        {
            if (pi.getNonOwners().size() > 0)
            {
                pi = pi.setNonOwnerSelection(UFSPropertiesDialogHelper.getFirstNodePtr(pi.getNonOwners()));
            }
            else
            {
                pi = pi.setNonOwnerSelection(TreeNodesPtr.EMPTY);
            }
            return pi;
        }

        public static UFEntityElems getAllExcludedElems(PropertiesInputs pi)
        {
            string text = pi.tryGetProperty();

            UFEntityElems result;
            // When no property is set there is nothing to exclude.
            if (text == null)
            {
                result = UFEntityElems.EMPTY;
            }
            else
            {
                // The property is looked up by name in the current list before its exclusions are
                // read.
                int num = UFSPropertiesDialogHelper.findPropertyIdx(pi.getProperties(), text);
                Property property = pi.getProperties().get(num);
                result = property.getExcluded();
            }
            return result;
        }

        /// <summary>
        /// Returns the data of the node just before the node named by the first segment of the
        /// first pointer. With nodes [a(X), b(Y), c(Z)], pointer ["b"] gives X. Pointer ["a"] gives
        /// null, and so does an id that is not found.
        /// </summary>
        public static UFSchemaElemWithProperty tryFindNodeBeforeFirstData(TreeViewNodes nodes, TreeNodesPtr ptrs)
        {
            UFSchemaElemWithProperty result;
            if (ptrs.size() == 0)
            {
                result = null;
            }
            else
            {
                TreeNodePtr ptr = ptrs.get(0);
                if (ptr.size() == 0)
                {
                    result = null;
                }
                else
                {
                    string text = ptr.get(0);

                    UFSchemaElemWithProperty data = null;
                    result = null;
                    int i = 0;

                    while (i < nodes.size())
                    {
                        TreeViewNode treeViewNode = nodes.get(i);
                        string text2 = treeViewNode.getId();
                        if (text2.Equals(text))
                        {
                            result = data;
                            break;
                        }
                        // Data is taken after the id comparison, so at a match it still holds the
                        // previous node's data.
                        data = (UFSchemaElemWithProperty)treeViewNode.tryGetData();
                        i++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Performs a linear search and returns the index of the first property whose name equals
        /// the given name, or -1 if no name matches.
        /// </summary>
        public static int findPropertyIdx(PropertyArray properties, string nameOrNull)
        {
            Err.errN(nameOrNull);
            int i = 0;
            int result = -1;
            while (i < properties.size())
            {
                if (properties.get(i).getName().Equals(nameOrNull))
                {
                    result = i;
                    break;
                }
                i++;
            }
            return result;
        }
    }
}
