/*
 * Entry points for the outline tree. It builds an OutlineFullView from an ExprDict, turns it into
 * TreeViewNodes and finds nodes by a TreeNodePtr, a list of ids from the root down. It also
 * maintains ExpandedNodes, which maps an id to an element holding a containsThis flag and the
 * child ExpandedNodes. expand and collapse walk the path one id per level by recursion, and put
 * returns an updated collection that each level reassigns. getSelected keeps a selection only
 * while it still resolves in the current nodes.
 */
using System;
using genrap.outlinecomp.outlinetree;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;

using ocean.common;


namespace genrap.outlinecomp.helpers
{

   public class OutlineTreeFunc
   {
      private static TreeViewNode tryFindTreeNode(TreeViewNodes nodes, TreeNodePtr ptr)
      {
         return TreeViewFunc.tryFindTreeNode(nodes, ptr);
      }


      public static OutlineFullView getFullView(ExprDict exprDict)
      {
         return genrap.outlinecomp.impl.OutlineFullViewBuilderFunc.createView(exprDict);
      }


      public static TreeViewNodes getTreeViewNodes(OutlineFullView fullView)
      {
         return OutlineTreeViewFunc.getTreeViewNodes(fullView);
      }


      public static NamedExpr tryGetExpr(TreeViewNodes nodes, TreeNodePtr ptr)
      {
         TreeViewNode node = TreeViewFunc.tryFindTreeNode(nodes, ptr);
         // A path that does not resolve yields null instead of throwing.
         return node == null ? null : node.getExpr();
      }


      /// <summary>
      /// An empty path returns ex unchanged. For a path [a, b], a and b both end up marked
      /// expanded, with b's entry placed in a's child nodes.
      /// </summary>
      public static ExpandedNodes expand(ExpandedNodes ex, TreeNodePtr ptr)
      {
         return ptr.size() == 0 ? ex : addPath(ex, ptr, 0);
      }


      public static ExpandedNodes collapse(ExpandedNodes exp, TreeNodePtr ptr)
      {
         return ptr.size() == 0 ? exp : removePath(exp, ptr, 0);
      }


      /// <summary>
      /// Every id on the path gets containsThis true, not only the last one. The children already
      /// recorded under each id are kept, because the recursion starts from them.
      /// </summary>
      private static ExpandedNodes addPath(ExpandedNodes ex, TreeNodePtr ptr, int ptrIx)
      {
         String id = ptr.get(ptrIx);
         ExpandedNodes subNodes = getExpandedNodexForId(ex, id);
         ExpandedNodes result;
         if (ptr.size() > ptrIx + 1)
         {
            subNodes = addPath(subNodes, ptr, ptrIx + 1);
            result = ex.put(ExpandedNodesElem.create(id, true, subNodes));
         }
         else
         {
            result = ex.put(ExpandedNodesElem.create(id, true, subNodes));
         }

         return result;
      }


      /// <summary>
      /// Only the last id on the path gets containsThis false, and every ancestor keeps its flag.
      /// An id that has no element leaves that level unchanged, so collapse never adds entries.
      /// </summary>
      private static ExpandedNodes removePath(ExpandedNodes exp, TreeNodePtr ptr, int ptrIx)
      {
         String id = ptr.get(ptrIx);
         ExpandedNodesElem elem = exp.tryGet(id);
         ExpandedNodes subNodes = getExpandedNodexForId(exp, id);
         ExpandedNodes result;
         if (ptr.size() > ptrIx + 1)
         {
            subNodes = removePath(subNodes, ptr, ptrIx + 1);
            result = elem != null ? exp.put(ExpandedNodesElem.create(id, elem.getContainsThis(), subNodes)) : exp;
            return result;
         }
         else if (elem != null)
         {
            result = exp.put(ExpandedNodesElem.create(id, false, subNodes));
            return result;
         }

         // Reached only for the last id when it has no element, so exp comes back as it was.
         result = elem != null ? exp.put(ExpandedNodesElem.create(id, elem.getContainsThis(), subNodes)) : exp;
         return result;
      }


      private static ExpandedNodes getExpandedNodexForId(ExpandedNodes ex, String id)
      {
         ExpandedNodesElem el = ex.tryGet(id);
         // A missing id gives EMPTY, so expanding into a branch with no entry yet starts from
         // nothing.
         return el == null ? ExpandedNodes.EMPTY : el.getVal();
      }


      /// <summary>
      /// An empty pointer, or one whose path no longer matches the nodes, becomes
      /// TreeNodePtr.EMPTY. tryFindTreeNode returns null for an empty path.
      /// </summary>
      public static TreeNodePtr getSelected(TreeNodePtr ptr, TreeViewNodes nodes)
      {
         TreeNodePtr repaired = tryRepair(ptr, nodes);
         return repaired != null ? repaired : TreeNodePtr.EMPTY;
      }


      private static TreeNodePtr tryRepair(TreeNodePtr ptr, TreeViewNodes nodes)
      {
         return tryFindTreeNode(nodes, ptr) == null ? null : ptr;
      }

   }


}
