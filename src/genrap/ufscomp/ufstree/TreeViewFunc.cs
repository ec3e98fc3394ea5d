/*
 * Looks up a node in a tree of view nodes by a path of node IDs. tryFindTreeNode walks the path
 * one level per ID, using findNodeByID to locate each ID among the current siblings, and descends
 * into that node's children. It returns null when the path is empty, an ID is missing, or a node
 * before the last has no loaded children. For example, path ["a","b"] finds "a" at the top level,
 * moves into its children and returns the node "b" found there.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.ufscomp.types;
using ocean.common;

namespace genrap.ufscomp.ufstree
{
    /// <summary>
    /// This class has been created to containt static methods which previously were
    /// part of a stateless bean.
    /// </summary>
    public class TreeViewFunc
    {
        public static genrap.ufscomp.types.TreeViewNode tryFindTreeNode(
            genrap.ufscomp.types.TreeViewNodes root, genrap.ufscomp.types.TreeNodePtr path)
        {
            // An empty path names no node, so null is returned instead of the root collection.
            if (path.size() == 0)
            {
                return null;
            }
            for (int i = 0, max = path.size(); i < max; i++)
            {
                int node = findNodeByID(root, path.get(i));
                if (node < 0)
                {
                    return null;
                }

                // Reaching the last ID ends the walk at the matching node, without checking
                // whether that node's own children are loaded.
                if (i == max - 1)
                {
                    return root.get(node);
                }

                genrap.ufscomp.types.TreeChildren nodeChildren =
                    root.get(node).getChildren();
                // A node before the end whose children are absent or not yet loaded (lazy) cannot
                // be descended into, so the lookup fails with null rather than triggering a load.
                if (nodeChildren.isNone() || nodeChildren.isLazy())
                {
                    return null;
                }

                if (nodeChildren.isChildren())
                {
                    // The matched node's children become the collection searched for the next ID.
                    root = nodeChildren.asChildren();
                }
                else
                {
                    throw Err.errM(nodeChildren);
                }
            }
            return null;
        }

        private static int findNodeByID(
            genrap.ufscomp.types.TreeViewNodes nodes, System.String id)
        {
            // A linear search that returns the index of the first sibling with an equal ID, or -1
            // when none matches. Equals is called on id, so id must not be null.
            for (int i = 0, max = nodes.size(); i < max; i++)
            {
                if (id.Equals(nodes.get(i).getId()))
                {
                    return i;
                }
            }
            return -1;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        override
        public System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

    } // TreeViewFunc
} // namespace genrap.ufscomp.ufstree
