/*
 * Returns a copy of a tree-node collection ordered by display text, ignoring letter case. The
 * nodes are copied into an array and sorted with NameComparator, then appended one by one to a
 * fresh collection.
 */
using System;
using genrap.ui.compLib.types;
using java.util;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
    public class TreeHelper
    {
        public static TreeViewNodes sortByName(TreeViewNodes nodes)
        {
            int n = nodes.size();
            TreeViewNode[] arr = new TreeViewNode[n];
            for (int i = 0; i < n; ++i)
                arr[i] = nodes.get(i);
            Sorter.sort(arr, new NameComparator());
            // add returns the grown collection, so the result is rebuilt from EMPTY by reassigning
            // it on each step, in sorted order.
            TreeViewNodes newNodes = TreeViewNodes.EMPTY;
            for (int i = 0; i < n; ++i)
            {
                TreeViewNode node = arr[i];
                Err.errN(node);
                newNodes = newNodes.add(node);
            }
            return newNodes;
        }

        private class NameComparator : FullComparator
        {
            public virtual int compare(object o1, object o2)
            {
                TreeViewNode node1 = (TreeViewNode)o1;
                TreeViewNode node2 = (TreeViewNode)o2;
                // Both texts are lowercased before the ordinal comparison, so "beta" and "Alpha"
                // compare as "beta" against "alpha", and Alpha sorts first.
                int compare = String.CompareOrdinal(node1.getTextToDisplay().ToLower(), node2.getTextToDisplay().ToLower());
                return compare;
            }
        }
    }
}
