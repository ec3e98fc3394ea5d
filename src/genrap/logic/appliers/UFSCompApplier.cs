/*
 * Keeps one UFS component state value and lets a nested MM object change it in response to tree,
 * selection, filter, configuration, logic and ODDL events. Each MM method calls setters on the
 * state and stores each result back into the applier's single `state` field. Selection changes
 * rebuild the context menu and then the actions. Dictionary, logic, configuration and ODDL changes
 * end in `UFSCompHelper.updateTree`. Expanding a lazy node and filtering end in `updateNodes`
 * instead. The `enabled` and `runFlags` values given at construction are passed unchanged to every
 * helper refresh, and `dispose` hands back whatever state the MM calls left.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using genrap.config;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using genrap.ufscomp.types;
using genrap.ufscomp.helpers;
using genrap.odl.intf.types.query;
using genrap.logic.appliers.helpers;
using ocean.common;

namespace genrap.logic.appliers
{
	public class UFSCompApplier
	{
		/// <summary>
		/// The only field that changes after construction; every MM created by `getMM` reads and
		/// replaces this same value.
		/// </summary>
		private UFSCompState state;
		private readonly bool enabled;
		private readonly RunFlags runFlags;
		public UFSCompApplier(UFSCompState state, bool enabled, RunFlags runFlags)
		{
			this.state = state;
			this.enabled = enabled;
			this.runFlags = runFlags;
		}

		/// <summary>
		/// Returns the latest state but does not clear the field, so MM objects obtained earlier
		/// keep working on it afterwards.
		/// </summary>
		public virtual UFSCompState dispose()
		{
			UFSCompState temp_UFSCompState;
			temp_UFSCompState = state;
			return temp_UFSCompState;
		}

		/// <summary>
		/// Each call builds a fresh MM bound to this applier, so several MM objects all update one
		/// shared `state`.
		/// </summary>
		public virtual UFSCompCmd.MMIntf getMM()
		{
			return createUfCompMM();
		}

		private UFSCompCmd.MMIntf createUfCompMM()
		{
			return new UFSCompApplier.UFSCompMM(this);
		}

		[JavaInterfaces("1;genrap/logic/intf/appliers/UFSCompCmd+MMIntf;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class UFSCompMM : UFSCompCmd.MMIntf
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UFSCompApplier outer;
			/// <summary>
			/// Replaces the whole selection with `nodes`; `updateSelection` then refreshes the menu
			/// and the actions for it.
			/// </summary>
			public virtual void setSelected(TreeNodesPtr nodes)
			{
				UFSCompMM temp_mm;
				temp_mm = this;
				temp_mm.updateSelection(nodes);
			}

			public virtual void addToSelection(TreeNodePtr ptr)
			{
				UFSCompMM temp_mm;
				temp_mm = this;
				MultiSelection temp_MultiSelection;
				temp_MultiSelection = outer.state.getSelection();
				TreeNodesPtr temp_TreeNodesPtr;
				temp_TreeNodesPtr = temp_MultiSelection.getNodes().@add(ptr);
				temp_mm.updateSelection(temp_TreeNodesPtr);
			}

			/// <summary>
			/// When `ptr` is not selected, `find` gives a negative index and the node list passes
			/// through unchanged, but the menu and the actions are still refreshed.
			/// </summary>
			public virtual void removeFromSelection(TreeNodePtr ptr)
			{
				UFSCompMM temp_mm;
				temp_mm = this;
				MultiSelection temp_MultiSelection;
				temp_MultiSelection = outer.state.getSelection();
				TreeNodesPtr temp_TreeNodesPtr;
				temp_TreeNodesPtr = temp_MultiSelection.getNodes();
				int temp_int;
				temp_int = temp_TreeNodesPtr.find(ptr);
				if (temp_int >= 0)
				{
					temp_TreeNodesPtr = temp_TreeNodesPtr.@remove(temp_int);
				}
				temp_mm.updateSelection(temp_TreeNodesPtr);
			}

			/// <summary>
			/// Order matters here: the selection and the menu are stored first, so that
			/// `updateActions` receives a state that already holds both. The menu is computed from
			/// the tree nodes, the new selection and the schema of the current ODDL.
			/// </summary>
			private void updateSelection(TreeNodesPtr nodes)
			{
				MultiSelection temp_MultiSelection;
				temp_MultiSelection = MultiSelection.create(nodes);
				outer.state = outer.state.setSelection(temp_MultiSelection);
				TreeContextActions temp_TreeContextActions;
				temp_TreeContextActions = UFSCompMenuFunc.updateMenu(outer.state.getNodes(), nodes, outer.state.getOddl().getSchema());
				outer.state = outer.state.setMenu(temp_TreeContextActions);
				outer.state = UFSCompHelper.updateActions(outer.state, outer.enabled, outer.runFlags);
			}

			/// <summary>
			/// An empty pointer is ignored. `isLazy` is asked about the expansion set from before
			/// this call, and only when it answers true are the nodes rebuilt.
			/// </summary>
			public virtual void expand(TreeNodePtr ptr)
			{
				ExpandedNodes temp_ExpandedNodes;
				temp_ExpandedNodes = outer.state.getExpanded();
				if (ptr.size() > 0 ^ false)
				{
					ExpandedNodes temp_ExpandedNodes2;
					temp_ExpandedNodes2 = UFSCompHelper.expand(temp_ExpandedNodes, ptr);
					outer.state = outer.state.setExpanded(temp_ExpandedNodes2);
					if (UFSCompHelper.isLazy(temp_ExpandedNodes, ptr))
					{
						outer.state = UFSCompHelper.updateNodes(outer.state, outer.enabled, outer.runFlags);
					}
				}
			}

			public virtual void setUFSDict(UFSDict ufsDict)
			{
				outer.state = outer.state.setDict(ufsDict);
				outer.state = UFSCompHelper.updateTree(outer.state, outer.enabled, outer.runFlags);
			}

			/// <summary>
			/// Reads the entity stack, entity params, value params and schema from the logic
			/// document and does nothing when all four equal the stored ones. Otherwise it stores
			/// all four and rebuilds the tree once at the end.
			/// </summary>
			public virtual void updateFromLogic(LogicDoc doc)
			{
				DocumentLogicState temp_DocumentLogicState;
				temp_DocumentLogicState = doc.getDocumentLogicState();
				UFSchema temp_UFSchema;
				temp_UFSchema = doc.getUfs();
				EntityStack temp_EntityStack;
				temp_EntityStack = UFSCompHelper.getEntityStack(temp_DocumentLogicState);
				RSEntityParams temp_RSEntityParams;
				temp_RSEntityParams = UFSCompHelper.getEntityParams(temp_DocumentLogicState);
				RSQueryValueParams temp_RSQueryValueParams;
				temp_RSQueryValueParams = UFSCompHelper.getValueParams(temp_DocumentLogicState);
				if (!temp_EntityStack.eq(outer.state.getEntityStack()) || !temp_RSEntityParams.eq(outer.state.getEntParams()) || !temp_RSQueryValueParams.eq(outer.state.getValParams()) || !temp_UFSchema.eq(outer.state.getUfs()))
				{
					if (!temp_EntityStack.eq(outer.state.getEntityStack()))
					{
						TreeNodePtr temp_TreeNodePtr;
						// A null pointer means no expansion or selection change; the new stack is
						// still stored below. When a pointer is found, `expand` and `setSelected`
						// run while the old stack and schema are still in `state`.
						temp_TreeNodePtr = UFSCompHelper.tryGetContextEntityPtr(temp_EntityStack.getEnvStack());
						if ((object)temp_TreeNodePtr != null)
						{
							ExpandedNodes temp_ExpandedNodes;
							temp_ExpandedNodes = UFSCompHelper.collapseOLevelNodes(outer.state.getExpanded());
							// Stores the collapsed set only when it differs, so an unchanged
							// expansion set is not replaced.
							if (!temp_ExpandedNodes.eq(outer.state.getExpanded()))
							{
								outer.state = outer.state.setExpanded(temp_ExpandedNodes);
							}
							expand(temp_TreeNodePtr);
							setSelected(TreeNodesPtr.EMPTY.@add(temp_TreeNodePtr));
						}
					}
					outer.state = outer.state.setEntityStack(temp_EntityStack);
					outer.state = outer.state.setEntParams(temp_RSEntityParams);
					outer.state = outer.state.setValParams(temp_RSQueryValueParams);
					outer.state = outer.state.setUfs(temp_UFSchema);
					outer.state = UFSCompHelper.updateTree(outer.state, outer.enabled, outer.runFlags);
				}
			}

			/// <summary>
			/// The flag ensures that a change to one or both configs triggers exactly one
			/// `updateTree`, and that no change triggers none.
			/// </summary>
			public virtual void updateFromConfig(FullConfig fc)
			{
				bool temp_bool;
				temp_bool = false;
				UFSCompConfig temp_UFSCompConfig;
				temp_UFSCompConfig = fc.getConfig().getUfsCompConfig();
				if (!temp_UFSCompConfig.eq(outer.state.getConfig()))
				{
					outer.state = outer.state.setConfig(temp_UFSCompConfig);
					temp_bool = true;
				}
				UFSFilterConfig temp_UFSFilterConfig;
				temp_UFSFilterConfig = fc.getConfig().getUfsFilterConfig();
				if (!temp_UFSFilterConfig.eq(outer.state.getUfsFilterConfig()))
				{
					outer.state = outer.state.setUfsFilterConfig(temp_UFSFilterConfig);
					temp_bool = true;
				}
				if (temp_bool ^ false)
				{
					outer.state = UFSCompHelper.updateTree(outer.state, outer.enabled, outer.runFlags);
				}
			}

			public virtual void setODDL(ODDLValue oddl, ODDLState oddlState)
			{
				// Both values are stored together and the tree is rebuilt once whenever either of
				// them differs.
				if (!oddl.eq(outer.state.getOddl()) || !oddlState.eq(outer.state.getOddlState()))
				{
					outer.state = outer.state.setOddl(oddl);
					outer.state = outer.state.setOddlState(oddlState);
					outer.state = UFSCompHelper.updateTree(outer.state, outer.enabled, outer.runFlags);
				}
			}

			/// <summary>
			/// Unlike `expand`, collapsing only edits the expansion set and never rebuilds the
			/// nodes.
			/// </summary>
			public virtual void collapse(TreeNodePtr ptr)
			{
				ExpandedNodes temp_ExpandedNodes;
				temp_ExpandedNodes = outer.state.getExpanded();
				if (ptr.size() > 0 ^ false)
				{
					temp_ExpandedNodes = UFSCompHelper.collapse(temp_ExpandedNodes, ptr);
					outer.state = outer.state.setExpanded(temp_ExpandedNodes);
				}
			}

			/// <summary>
			/// The previous pattern is read before it is overwritten, so `filterView` receives both
			/// the new pattern (inside the state) and the old one (as its argument).
			/// </summary>
			public virtual void filterTree(string value)
			{
				string temp_String;
				temp_String = outer.state.getUfsFilterPattern();
				outer.state = outer.state.setUfsFilterPattern(value);
				outer.state = UFSFilteringHelper.filterView(outer.state, temp_String);
				outer.state = UFSCompHelper.updateNodes(outer.state, outer.enabled, outer.runFlags);
			}

			/// <summary>
			/// Re-runs the filter with the current pattern. The old and new patterns passed to
			/// `filterView` are therefore equal, and only the filter config differs.
			/// </summary>
			public virtual void setFilterTreeConf(UFSFilterConfig config)
			{
				outer.state = outer.state.setUfsFilterConfig(config);
				this.filterTree(outer.state.getUfsFilterPattern());
			}

			public UFSCompMM(UFSCompApplier a)
			{
				outer = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
		}
	}
}
