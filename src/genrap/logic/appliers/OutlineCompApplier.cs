/*
 * Holds the outline component's state and hands out a command object that rewrites it. Each
 * command in OutlineCompMM replaces outer.state with the value returned by a state setter or an
 * OutlineCompHelper call, and dispose returns whatever state is current at that point.
 * updateFromLogic syncs from a LogicDoc: it stores the expression dictionary and rebuilds the tree
 * only when the dictionary differs from the stored one, then moves the selection to the node of
 * the document's current expression.
 */
using genrap.outlinecomp.types;
using java.lang;
using genrap.logic.intf.appliers;
using genrap.logic.appliers.helpers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.query;
using ocean.common;
namespace genrap.logic.appliers
{
	public	class OutlineCompApplier
	{
		private OutlineCompState state;
		public OutlineCompApplier(OutlineCompState state)
		{
			this.state = state;
		}
		virtual public OutlineCompState dispose()
		{
			return state;
		}
		/// <summary>
		/// Each call builds a new command object bound to this applier, so all of them read and
		/// write the same state field.
		/// </summary>
		public virtual genrap.logic.intf.appliers.OutlineCompCmd.MMIntf getMM()
		{
			return createUfCompMM();
		}

        private OutlineCompCmd.MMIntf createUfCompMM()
		{
            return new OutlineCompMM(this);
		}

        public class OutlineCompMM : OutlineCompCmd.MMIntf
        {
            private OutlineCompApplier outer;

            public OutlineCompMM(OutlineCompApplier outer)
            {
                this.outer = outer;
            }

            public virtual void setSelected(TreeNodePtr selection)
            {
                outer.state = outer.state.setSelection(selection);
            }

            public virtual void expand(TreeNodePtr ptr)
            {
                ExpandedNodes exnd = outer.state.getExpanded();
                // An empty pointer is skipped, so expanding TreeNodePtr.EMPTY leaves the expanded
                // set unchanged.
                if (ptr.size() > 0)
                {
                    ExpandedNodes newExpanded = genrap.logic.appliers.helpers.OutlineCompHelper.expand(exnd, ptr);
                    outer.state = outer.state.setExpanded(newExpanded);
                }
            }

            public virtual void updateFromLogic(genrap.logic.intf.appliers.LogicDoc doc)
            {
                DocumentLogicState document_state = doc.getDocumentLogicState();
                ExprDict ex_dict = genrap.logic.appliers.helpers.OutlineCompHelper.getExprDict(document_state);
                if (!ex_dict.eq(outer.state.getExprDict()))
                {
                    outer.state = outer.state.setExprDict(ex_dict);
                    // updateTree receives the state that already holds the new dictionary;
                    // findExpr below then searches the rebuilt nodes.
                    outer.state = genrap.logic.appliers.helpers.OutlineCompHelper.updateTree(outer.state);
                }
                ExprInfoOption ei_opt = genrap.logic.appliers.helpers.OutlineCompHelper.getExprInfoOption(document_state);
                // No current expression clears the selection; a variant that is neither none nor
                // ExprInfo raises Err.errM.
                if (ei_opt.isNone())
                {
                    updateSel(TreeNodePtr.EMPTY);
                }
                else
                {
                    if (ei_opt.isExprInfo())
                    {
                        string id = ei_opt.asExprInfo().getId();
                        TreeNodePtr ptr = genrap.logic.appliers.helpers.OutlineCompHelper.findExpr(outer.state.getNodes(), id);
                        updateSel(ptr);
                    }
                    else
                    {
                        throw Err.errM(ei_opt);
                    }
                }
            }

            private void updateSel(TreeNodePtr ptr)
            {
                // Nothing happens when the pointer already is the selection; otherwise its path is
                // expanded first and then selected. For EMPTY the expand step does nothing and
                // only the selection is cleared.
                if (!outer.state.getSelection().eq(ptr))
                {
                    expand(ptr);
                    setSelected(ptr);
                }
            }

            public virtual void collapse(TreeNodePtr ptr)
            {
                ExpandedNodes exnd = outer.state.getExpanded();
                if (ptr.size() > 0)
                {
                    exnd = genrap.logic.appliers.helpers.OutlineCompHelper.collapse(exnd, ptr);
                    outer.state = outer.state.setExpanded(exnd);
                }
            }
        }
    }

}
