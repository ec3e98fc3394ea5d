/*
 * Keeps the outline component state in step with the expression dictionary of the loaded report.
 * updateTree rebuilds the full view from the dictionary, then derives the displayed nodes and
 * resolves the selection against them, so the full view must be set before the nodes and the nodes
 * before the selection. Other members read the dictionary or the expression info from a document
 * logic state, returning empty values when nothing is loaded. Expressions are located by id as a
 * path of node ids starting at the root.
 */
using System.Runtime.CompilerServices;

using genrap;
using grs = genrap.reportschema;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.outlinecomp;
using otr = genrap.outlinecomp.types;
using genrap.outlinecomp.helpers;
using odt = genrap.odl.intf.types.query;

namespace genrap.logic.appliers.helpers
{
    public class OutlineCompHelper
    {
        private static OutlineCompState updateState(OutlineCompState state, odt.ExprDict exprDict)
        {
            // The full view has to be stored first, because updateNodes reads it back with
            // getFullView.
            state = updateViews(state, exprDict);
            state = updateNodes(state);
            return state;
        }

        private static OutlineCompState updateViews(OutlineCompState state, odt.ExprDict exprDict)
        {
            otr.OutlineFullView fullView = OutlineTreeFunc.getFullView(exprDict);
            return state.setFullView(fullView);
        }

        public static OutlineCompState updateTree(OutlineCompState state)
        {
            return updateState(state, state.getExprDict());
        }

        public static OutlineCompState updateNodes(OutlineCompState state)
        {
            otr.TreeViewNodes nodes = OutlineTreeFunc.getTreeViewNodes(state.getFullView());
            state = state.setNodes(nodes);
            // The selection is recomputed from the old selection together with the freshly built
            // node list.
            otr.TreeNodePtr selection = OutlineTreeFunc.getSelected(state.getSelection(), nodes);
            state = state.setSelection(selection);
            return state;
        }

        public static otr.ExpandedNodes expand(otr.ExpandedNodes exp, otr.TreeNodePtr ptr)
        {
            return OutlineTreeFunc.expand(exp, ptr);
        }

        public static otr.ExpandedNodes collapse(otr.ExpandedNodes exp, otr.TreeNodePtr ptr)
        {
            return OutlineTreeFunc.collapse(exp, ptr);
        }

        /// <summary>
        /// Returns null for the none state; an unknown variant throws.
        /// </summary>
        private static ELState tryAsLogic(DocumentLogicState dls)
        {
            if (dls.isNone())
            {
                return null;
            }
            else if (dls.isLogic())
            {
                return dls.asLogic();
            }
            else
            {
                throw ocean.common.Err.errM(dls);
            }
        }

        /// <summary>
        /// When no logic is loaded, the empty dictionary is returned, so callers always receive a
        /// value.
        /// </summary>
        public static odt.ExprDict getExprDict(DocumentLogicState dls)
        {
            ELState ret = tryAsLogic(dls);
            if (ret != null)
            {
                return getExprDict(ret);
            }
            else
            {
                return odt.ExprDict.EMPTY;
            }
        }

        public static ExprInfoOption getExprInfoOption(DocumentLogicState dls)
        {
            ELState ret = tryAsLogic(dls);
            if (ret != null)
            {
                return ret.getReportLState().getExpr();
            }
            else
            {
                return ExprInfoOption.createNone();
            }
        }

        private static odt.ExprDict getExprDict(ELState ret)
        {
            return ret.getReportLState().getExprs();
        }

        /// <summary>
        /// Never returns null. A missing id yields TreeNodePtr.EMPTY, which is also the base that a
        /// found path is built on.
        /// </summary>
        public static otr.TreeNodePtr findExpr(otr.TreeViewNodes nodes, string exprId)
        {
            otr.TreeNodePtr p = tryFindExpr(nodes, exprId);
            if (p == null)
            {
                return otr.TreeNodePtr.EMPTY;
            }
            else
            {
                return p;
            }
        }

        /// <summary>
        /// Depth-first search in list order that examines each node and then its whole subtree
        /// before the next sibling, so the first match in that order wins. The path is assembled on
        /// the way back up: a hit yields [id], and each ancestor is inserted at position 0. For
        /// example, a hit under A, then B, gives [A, B, id].
        /// </summary>
        private static otr.TreeNodePtr tryFindExpr(otr.TreeViewNodes nodes, string exprId)
        {
            int i;
            int n = nodes.size();
            for (i = 0; i < n; i++)
            {
                otr.TreeViewNode node = nodes.get(i);
                // C# string == compares contents, so equal ids match even when they are distinct
                // string objects.
                if (exprId == node.getId())
                {
                    return otr.TreeNodePtr.EMPTY.add(exprId);
                }
                otr.TreeNodePtr childRet = tryFindExpr(node.getChildren(), exprId);
                if (childRet != null)
                {
                    return childRet.insert(0, node.getId());
                }
            }
            return null;
        }
    }
}
