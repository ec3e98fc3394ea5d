/*
 * Resolves a TreeNodePtr to a TreeViewNode by matching each id against the children of the node
 * matched for the previous id. An empty path, or any id that is not found, gives null.
 */
using System;
using genrap.outlinecomp.types;
using ocean.common;


namespace genrap.outlinecomp.outlinetree
{

   public class TreeViewFunc
   {
      public static TreeViewNode tryFindTreeNode(TreeViewNodes root, TreeNodePtr path)
      {
         TreeViewNode result;
         if (path.size() == 0)
         {
            result = null;
         }
         else
         {
            for (int i = 0; i < path.size(); ++i)
            {
               String currentId = path.get(i);
               int currentPos = findNodeByID(root, currentId);
               if (currentPos < 0)
               {
                  result = null;
                  return result;
               }

               // For the path [a, b], a is found at the root, the search moves into a's children,
               // and the node b is returned.
               if (i == path.size() - 1)
               {
                  result = root.get(currentPos);
                  return result;
               }

               TreeViewNode current = root.get(currentPos);
               root = current.getChildren();
            }

            result = null;
         }

         return result;
      }


      /// <summary>
      /// Linear scan in which the first node with an equal id wins, so later duplicates are never
      /// reached. Returns -1 when no node has the id.
      /// </summary>
      private static int findNodeByID(TreeViewNodes nodes, String id)
      {
         int result;
         for (int i = 0; i < nodes.size(); ++i)
         {
            if (id.Equals(nodes.get(i).getId()))
            {
               result = i;
               return result;
            }
         }

         result = -1;
         return result;
      }

   }


}
