/*
 * Builds the outline hierarchy from an ExprDict. Every expression first becomes a childless
 * top-level node. expandHierarchy then moves each node under a parent chosen by its EnvStack entry
 * for the current depth, or by its inner-expression origin once its stack is used up. It then
 * recurses into each parent's children at depth plus one. Parents are looked up by id among the
 * nodes at the same level.
 */
using System;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;

using ocean.common;


namespace genrap.outlinecomp.impl
{

   public class OutlineFullViewBuilderFunc
   {
      public static OutlineFullView createView(ExprDict exprDict)
      {
         SubNodes subnodes = expandHierarchy(toSubNodes(exprDict), 0);
         return OutlineFullView.create(subnodes);
      }


      private static SubNodes toSubNodes(ExprDict exprDict)
      {
         SubNodes result = SubNodes.EMPTY;
         foreach (NamedExpr expr in exprDict.getAll())
         {
            Err.errN(expr);
            result = result.put(ExprsHierarchyNode.create(expr.getId(), expr.getEnv(), expr.getKind(), expr.getExprOrigin(), SubNodes.EMPTY));
         }

         return result;
      }


      /// <summary>
      /// Take a node at depth pos whose stack is longer than pos: it goes under the entry at index
      /// size-pos-1. With a stack of size 3, that is index 2 at pos 0 and index 1 at pos 1. A stack
      /// exactly pos long goes under its inner-expr id, if it has one. Nodes with shorter stacks,
      /// or with no inner-expr id, stay at this level.
      /// </summary>
      private static SubNodes expandHierarchy(SubNodes subnodes, int pos)
      {
         foreach (ExprsHierarchyNode node in subnodes.getAll())
         {
            Err.errN(node);
            EnvStack stack = node.getEnv();
            if (stack.size() == pos)
            {
               String id = tryAsInnerExpr(node.getOrigin());
               if (id != null)
               {
                  subnodes = putSubnode(subnodes, node, id);
               }
            }
            else if (stack.size() > pos)
            {
               String id = getStringVal(stack.get(stack.size() - pos - 1).getIdent());
               subnodes = putSubnode(subnodes, node, id);
            }
         }

         // Runs only after all moves at this level are done, so each remaining node's children are
         // complete before they are expanded a level deeper.
         return expandNodes(subnodes, pos);
      }


      private static String tryAsInnerExpr(ExprOrigin origin)
      {
         String result;
         // Table, chart, regular and other origins have no parent and stay where they are. Any
         // other unrecognized origin throws.
         if (origin.isTable() || origin.isChart() || origin.isRegular() || origin.isOther())
         {
            result = null;
         }
         else if (origin.isInnerExpr())
         {
            result = origin.asInnerExpr();
         }
         else
         {
            throw Err.errM(origin);
         }

         return result;
      }


      private static SubNodes putSubnode(SubNodes subnodes, ExprsHierarchyNode node, String id)
      {
         // Re-fetches the node from the current subnodes, because earlier moves in this loop may
         // already have given it children. Moving the copy taken from getAll would lose them.
         node = subnodes.tryGet(node.getId());
         ExprsHierarchyNode subLogicNode = subnodes.tryGet(id);
         Err.errN(subLogicNode);
         // The child is added to the parent, the updated parent is put back, and only then is the
         // child removed from this level.
         subLogicNode = subLogicNode.setSubNodes(subLogicNode.getSubNodes().put(node));
         subnodes = subnodes.put(subLogicNode);
         subnodes = subnodes.remove(node.getId());
         return subnodes;
      }


      private static SubNodes expandNodes(SubNodes tempSubnodes, int pos)
      {
         SubNodes result = SubNodes.EMPTY;
         foreach (ExprsHierarchyNode temp in tempSubnodes.getAll())
         {
            Err.errN(temp);
            result = result.put(temp.setSubNodes(expandHierarchy(temp.getSubNodes(), pos + 1)));
         }

         return result;
      }


      private static String getStringVal(EnvIdent ident)
      {
         String result;
         if (ident.isIdent())
         {
            result = ident.asIdent();
         }
         else if (ident.isUnknown())
         {
            // An unknown ident maps to "", so such a node is placed under the node whose id is "",
            // which is looked up like any other parent id.
            result = "";
         }
         else
         {
            throw Err.errM(ident);
         }

         return result;
      }

   }

}
