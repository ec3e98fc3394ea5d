/*
 * Converts the ExprsHierarchyNode hierarchy into display TreeViewNodes. Each node becomes a
 * TreeViewNode whose id and text are the node id. Its expression is rebuilt as a NamedExpr from
 * the node's fields, and its icon comes from the origin and kind. Children are converted by
 * recursion, and each level is sorted by text through NodesHelper. createExprNodes builds a flat,
 * childless list from an ExprDict, keeping only expressions that pass showExpr.
 */
using System;
using genrap.outlinecomp.impl;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;

using ocean.common;


namespace genrap.outlinecomp.outlinetree
{

   public class OutlineTreeViewFunc
   {
      public static TreeViewNodes getTreeViewNodes(OutlineFullView view)
      {
         return createSubNodes(view.getSubNodes());
      }


      private static TreeViewNodes getOutlineLevel(ExprsHierarchyNode exprsHierarchy)
      {
         // A leaf gets EMPTY directly and skips the sort.
         return exprsHierarchy.getSubNodes().size() == 0 ? TreeViewNodes.EMPTY : createSubNodes(exprsHierarchy.getSubNodes());
      }


      private static TreeViewNodes createSubNodes(SubNodes subNodes)
      {
         TreeViewNodes result = TreeViewNodes.EMPTY;
         foreach (ExprsHierarchyNode node in subNodes.getAll())
         {
            Err.errN(node);
            result = result.add(createSubNode(node));
         }

         // Sorting happens per level, after every child subtree has been built and sorted.
         result = NodesHelper.sort(result);
         return result;
      }


      private static TreeViewNode createSubNode(ExprsHierarchyNode node)
      {
         String textToDisplay = node.getId();
         TreeViewNodes subLevels = getOutlineLevel(node);
         NamedExpr expr = getNamedExpr(node);
         Icon icon = getIcon(expr);
         return TreeViewNode.create(textToDisplay, textToDisplay, icon, expr, subLevels);
      }


      private static NamedExpr getNamedExpr(ExprsHierarchyNode node)
      {
         return NamedExpr.create(node.getId(), node.getKind(), node.getEnv(), node.getOrigin());
      }


      private static Icon getIcon(NamedExpr nodeExpr)
      {
         // Defaults to the entity icon, which tables also get.
         Icon icon = Icon.createEntity();
         ExprOrigin origin = nodeExpr.getExprOrigin();
         NamedExprKind kind = nodeExpr.getKind();
         if (origin.isTable())
         {
            icon = Icon.createEntity();
         }
         else if (origin.isChart())
         {
            icon = Icon.createChart();
         }
         else if (origin.isRegular())
         {
            // For regular origins, unsupported kinds get their own icon and var or base refs get
            // the report icon. Any other kind throws.
            if (kind.isUnsupported())
            {
               icon = Icon.createUnsupportedReportExpr();
            }
            else if (!kind.isVarRef() && !kind.isBaseRef())
            {
               throw Err.errM(kind);
            }
            else
            {
               icon = Icon.createReportExpr();
            }
         }
         else
         {
            // Inner-expr and other origins share the internal icon, and any origin not matched
            // above throws.
            if (!origin.isInnerExpr() && !origin.isOther())
            {
               throw Err.errM(origin);
            }

            icon = Icon.createInternalExpr();
         }

         return icon;
      }


      private static TreeViewNodes createExprNodes(ExprDict exprs)
      {
         TreeViewNodes result = TreeViewNodes.EMPTY;
         foreach (NamedExpr expr in exprs.getAll())
         {
            Err.errN(expr);
            if (showExpr(expr))
            {
               result = result.add(createExprNode(expr));
            }
         }

         result = NodesHelper.sort(result);
         return result;
      }


      private static bool showExpr(NamedExpr expr)
      {
         bool result;
         // Var refs and unsupported expressions are shown and base refs are hidden. Any other kind
         // throws.
         if (expr.getKind().isVarRef() || expr.getKind().isUnsupported())
         {
            result = true;
         }
         else
         {
            if (!expr.getKind().isBaseRef())
            {
               throw Err.errM(expr.getKind());
            }

            result = false;
         }

         return result;
      }


      private static TreeViewNode createExprNode(NamedExpr expr)
      {
         Icon icon = getIcon(expr);
         String id = expr.getId();
         return TreeViewNode.create(id, id, icon, expr, TreeViewNodes.EMPTY);
      }

   }


}
