/*
 * Sorts a TreeViewNodes collection by display text, ignoring case. The nodes are copied into an
 * array, sorted with Sorter and NodeTextComparator, and then added back one by one to an EMPTY
 * collection in sorted order.
 */
using System;
using genrap.outlinecomp.types;
using ocean.common;


namespace genrap.outlinecomp.impl
{

   public class NodesHelper
   {
      public static TreeViewNodes sort(TreeViewNodes nodes)
      {
         TreeViewNode[] toSort = createArr(nodes);
         Sorter.sort(toSort, new NodesHelper.NodeTextComparator());
         return createColl(toSort);
      }


      private static TreeViewNode[] createArr(TreeViewNodes arr)
      {
         int len = arr.size();
         if (len >= 0)
         {
            TreeViewNode[] result1 = new TreeViewNode[len];

            // Copies by index, so the array keeps the collection's order before sorting.
            for (int i = 0; i < arr.size(); ++i)
            {
               result1[i] = arr.get(i);
            }

            return result1;
         }
         else
         {
            throw new java.lang.NegativeArraySizeException();
         }
      }


      private static TreeViewNodes createColl(TreeViewNode[] arr)
      {
         TreeViewNodes result = TreeViewNodes.EMPTY;
         for (int i = 0; i < arr.Length; ++i)
         {
            TreeViewNode node = arr[i];
            Err.errN(node);
            result = result.add(node);
         }

         return result;
      }


      public class NodeTextComparator : FullComparator
      {

         public virtual int compare(object o1, object o2)
         {
            TreeViewNode one = (TreeViewNode)o1;
            TreeViewNode other = (TreeViewNode)o2;
            // Both texts are lowercased with the current culture and then compared by ordinal. For
            // example, "apple" sorts before "Banana" even though 'B' comes before 'a' by ordinal.
            // Texts that differ only in case compare as 0, and their relative order is left to
            // Sorter.
            int result = String.CompareOrdinal(one.getTextToDisplay().ToLower(), other.getTextToDisplay().ToLower());
            return result;
         }


         public NodeTextComparator()
         {
         }
      }

   }


}
