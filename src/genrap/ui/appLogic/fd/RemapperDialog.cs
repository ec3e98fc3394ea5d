/*
 * Builds and shows a modal OK/Cancel dialog that presents data remappers as a two-level tree. Each
 * remapper becomes a top-level node, and each of its displayable actions becomes a leaf that
 * carries a SelectedRemapper payload. The constructor filters the remapper array against the data
 * display configuration, then builds the nodes, one initial selection pointer per top node and a
 * fully expanded set, and wraps the resulting tree view in a SimpleModel. The tree's MyTreeMM
 * callbacks replace that model's value on each selection, keeping at most one pointer per
 * top-level node. On OK the selected leaves' payloads are gathered; on Cancel null is returned.
 */
using System;
using System.ComponentModel;
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.fd
{
	/// <summary>
	/// Holds the tree state and everything needed to label remapper actions with user-facing names.
	/// </summary>
	public class RemapperDialog
	{
		private readonly DialogContent dialogHandle;
		private readonly CompsFactory cFactory;
		/// <summary>
		/// Holds the current MultiSelTreeView; selection changes store a new view rather than
		/// mutating the old one.
		/// </summary>
		private readonly SimpleModel treeSM;
		private readonly Dictionary dictionary;
		/// <summary>
		/// May be null; it is passed as-is to the RemapperHelper filtering calls.
		/// </summary>
		private readonly PrivilegeGroup privilegeGroupOrNull;
		private readonly UFNIntf ufnIntf;
		private readonly MelvoRoIntfFunc melvoRoIntf;
		private readonly ERSchema er;
		private readonly UFNames ufn;

		/// <summary>
		/// Order matters here: the remapper array is filtered first, and only then are the nodes,
		/// pointers, expanded set, model and finally the dialog content built, because
		/// createDialogContent binds the tree to treeSM.
		/// </summary>
		public RemapperDialog(CompsFactory cFactory,
			DataRemapperArray rarray,
			ERSchema er,
			UFSchema ufs,
			UFSCompConfig ufsCompConfig,
			Dictionary dictionary)
		{
			RemapperDialog dam = this;
			this.cFactory = cFactory;
			this.er = er;
			this.ufn = UFNHelpers.getEnhancedUFNames(ufs);
			this.dictionary = dictionary;
			privilegeGroupOrNull = RemapperHelper.tryGetPrivileges(ufs.tryGetPrivileges());
			ufnIntf = UFNFactory.create();
			melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntf(this.ufn, er, ufsCompConfig);

			// Reassigning rarray means the node ids built below index into the filtered array, not
			// the one passed in.
			rarray = RemapperHelper.adjustRemapperToDataDisplayConfiguration(rarray, er,
				privilegeGroupOrNull, melvoRoIntf);

			TreeViewNodes nodes = this.createTreeNodes(rarray);
			// With no remappers a single placeholder node without data is shown, so OK then yields
			// an empty selection.
			if (nodes.size() == 0)
			{
				nodes = this.createEmptyNode();
			}

			// Starts with the first child of each top-level node selected.
			TreeNodesPtr ptrs = this.createNodesPtr(nodes);
			TreeNodePtrSet expanded = this.createExpandedNodes(nodes, TreeNodePtrSet.EMPTY);

			MultiSelTreeView treeView = MultiSelTreeView.create(
				ptrs,
				nodes,
				false,
				expanded
			);

			treeSM = new SimpleModel(treeView);

			this.dialogHandle = this.createDialogContent();
		}

		/// <summary>
		/// The placeholder has no children and null data, so getSelectedActions never returns
		/// anything for it.
		/// </summary>
		private TreeViewNodes createEmptyNode()
		{
			return TreeViewNodes.EMPTY.add(
				TreeViewNode.create(
					"empty",
					dictionary.get(
						OtherlabelDictLabelKeys
						.getRemapperEmptyView()
					).get() as string,
					EditableOption.createNo(),
					IconsFunc.BULLET,
					IconsFunc.BULLET,
					(string)null,
					(ImmObject)null,
					TreeChildren.createNone()
				)
			);
		}

		/// <summary>
		/// Recursively adds every node to the set with the expanded flag set to true. Lazy or
		/// childless nodes get an empty nested set, loaded children are recursed into, and any
		/// other child kind raises an error.
		/// </summary>
		private TreeNodePtrSet createExpandedNodes(TreeViewNodes nodes, TreeNodePtrSet expandedNodes)
		{
			RemapperDialog dam = this;
			for (int i = 0; i < nodes.size(); ++i)
			{
				TreeViewNode node = nodes.get(i);

				TreeChildren children = node.getChildren();
				TreeNodePtrSet subNodes = TreeNodePtrSet.EMPTY;

				if (!children.isNone() && !children.isLazy())
				{
					if (children.isChildren())
					{
						subNodes = dam.createExpandedNodes(children.asChildren(), expandedNodes);
					}
					else
					{
						throw Err.errM(children);
					}
				}

				expandedNodes = expandedNodes.put(TreeNodePtrSetElem.create(node.getId(), true, subNodes));
			}

			return expandedNodes;
		}

		/// <summary>
		/// Returns null when the user cancels, otherwise the chosen remapper actions.
		/// </summary>
		public static SelectedRemapperArray tryShow(ParentComp pc,
			CompsFactory cFactory,
			DataRemapperArray rarray,
			ERSchema er,
			UFSchema ufs,
			UFSCompConfig ufsLorveNorions,
			Dictionary dictionary)
		{
			RemapperDialog dialog = new RemapperDialog(cFactory, rarray, er, ufs, ufsLorveNorions, dictionary);
			return dialog.tryShow(pc);
		}

		public virtual CompHandle getContentHandle()
		{
			return this.dialogHandle.handle;
		}

		/// <summary>
		/// Tree callbacks for the remapper tree. Only the three selection callbacks change state;
		/// other events are ignored and dragging is always refused.
		/// </summary>
		private class MyTreeMM : TreeMM
		{
			/// <summary>
			/// A per-instance monitor that serializes the read-modify-write of treeSM in
			/// selectNode.
			/// </summary>
			private readonly ocean.common.Monitor @lock;

			[EditorBrowsable(EditorBrowsableState.Never)]
			private RemapperDialog dam;

			public virtual void keyPressed(TreeKey key)
			{
			}

			public virtual void setName(TreeNodePtr ptr, string nameToSet)
			{
			}

			private void selectNode(TreeNodePtr ptr)
			{
				// The pointer length is the depth of the clicked item. Length 0 clears the
				// selection, length 1 (a remapper row) leaves the selection unchanged, and length
				// 2 (an action leaf) replaces that remapper's entry.
				switch(ptr.size())
				{
					case 0:
					{
						var syncRoot = @lock;
						System.Threading.Monitor.Enter(syncRoot);
						try
						{
							MultiSelTreeView treeView = (MultiSelTreeView)dam.treeSM.get();
							dam.treeSM.set(treeView.setNodesPtr(TreeNodesPtr.EMPTY));
							// Breaking inside the try still runs the finally block, so the monitor
							// is released before the switch exits.
							break;
						}
						finally
						{
							System.Threading.Monitor.Exit(syncRoot);
						}
					}
					case 1:
					{
						break;
					}
					case 2:
					{
						var syncRoot = @lock;
						System.Threading.Monitor.Enter(syncRoot);
						try
						{
							MultiSelTreeView treeView = (MultiSelTreeView)dam.treeSM.get();
							TreeNodesPtr oldPtrs = treeView.getNodesPtr();
							String id = ptr.get(0);
							bool found = false;
							// Example: with pointers [["0","1"],["1","0"]], picking ["0","2"]
							// removes ["0","1"] and appends ["0","2"], giving
							// [["1","0"],["0","2"]]. The appended entry matches again at index 1
							// and is re-added in place. A changed choice therefore moves to the
							// end, which also sets its position in the returned array.
							for (int i = 0, n = oldPtrs.size(); i < n; i++)
							{
								if (id.Equals(oldPtrs.get(i).get(0)))
								{
									oldPtrs = oldPtrs.remove(i);
									oldPtrs = oldPtrs.add(ptr);
									found = true;
								}
							}

							// No entry existed for this remapper, for example after the selection
							// was cleared, so the pointer is simply appended.
							if (!found)
							{
								oldPtrs = oldPtrs.add(ptr);
							}
							treeView = treeView.setNodesPtr(oldPtrs);
							dam.treeSM.set(treeView);
							break;
						}
						finally
						{
							System.Threading.Monitor.Exit(syncRoot);
						}
					}
					default:
					{
						throw Err.err("Remapper tree is supposed to have 2 levels");
					}
				}
			}

			public virtual void deselect(TreeNodePtr ptr)
			{
			}

			/// <summary>
			/// Single, additional and range selection all go through selectNode, so none of them
			/// can hold two leaves of the same remapper.
			/// </summary>
			public virtual void selectAsSingle(TreeNodePtr ptr)
			{
				selectNode(ptr);
			}

			public virtual void selectAsAdditional(TreeNodePtr ptr)
			{
				selectNode(ptr);
			}

			public virtual void selectAsRange(TreeNodePtr ptr)
			{
				selectNode(ptr);
			}

			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
			}

			public virtual bool startDrag(bool special)
			{
				return false;
			}

			public virtual void expand(TreeNodePtr ptr)
			{
			}

			public virtual void setSelectedNodes(TreeNodesPtr ptrs)
			{
			}

			public virtual void collapse(TreeNodePtr ptr)
			{
			}

			public MyTreeMM(RemapperDialog _enclosing)
			{
				dam = _enclosing;
				@lock = new ocean.common.Monitor();
			}
		}

		/// <summary>
		/// The tree is bound to treeSM's model and driven by a MyTreeMM tied to this dialog. It
		/// fills the centre of a grid panel and receives initial focus.
		/// </summary>
		private DialogContent createDialogContent()
		{
			RemapperDialog dam = this;

			CompHandle tree = cFactory.createCustomTree(Config.REMAPPER_TREE_SIZE, treeSM.getModel(), 
				new RemapperDialog.MyTreeMM(this), (Model)null);

			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			panel.add(tree, GridLayout.createLocation(GridLocation.createCenter()));

			DialogContent returns_handle = new DialogContent(dictionary.get(HeaderDictLabelKeys.getSelectRemapper()),
				panel.getHandle());
			returns_handle.setInitialFocusTransfer(tree.getFocusTransfer());
			return returns_handle;
		}

		/// <summary>
		/// Maps each tree view value to the SelectedRemapperArray of its currently selected leaves.
		/// </summary>
		public class SelectedActionsFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RemapperDialog dialog;

			public virtual object filter(object o)
			{
				MultiSelTreeView treeView = (MultiSelTreeView)o;
				return (object)dialog.getSelectedActions(treeView.getNodes(), treeView.getNodesPtr());
			}

			public SelectedActionsFilter(RemapperDialog _enclosing)
			{
				dialog = _enclosing;
			}
		}

		/// <summary>
		/// Gives a model that follows treeSM through the filter, so observers see the selection as
		/// remapper actions rather than as tree pointers.
		/// </summary>
		public virtual Model getSelectedMappersModel()
		{
			Filter filter = new RemapperDialog.SelectedActionsFilter(this);
			return new FilterModel(this.treeSM.getModel(), filter);
		}

		/// <summary>
		/// Any dialog result other than OK or Cancel raises an error.
		/// </summary>
		private SelectedRemapperArray tryShow(ParentComp pc)
		{
			RemapperDialog dam = this;

			DialogResult dialogResult = OkCancelDialog.showResizable(pc, this.cFactory,
				this.dictionary.get(TitleDictLabelKeys
					.getRemapperName()), this.dialogHandle, this.dictionary);
			SelectedRemapperArray returns_selectedRemappers;

			if (dialogResult.isOK())
			{
				MultiSelTreeView treeView = (MultiSelTreeView)this.treeSM.get();

				returns_selectedRemappers = dam.getSelectedActions(treeView.getNodes(),
					treeView.getNodesPtr());
			}
			else if (dialogResult.isCANCEL())
			{
				returns_selectedRemappers = null;
			}
			else
			{
				throw Err.errM(dialogResult);
			}

			return returns_selectedRemappers;
		}

		/// <summary>
		/// Keeps pointer order and skips pointers whose node is missing or carries no data, such as
		/// remapper rows and the placeholder. The cast relies on leaf data always being the
		/// SelectedRemapper set in tryCreateActionNode.
		/// </summary>
		private SelectedRemapperArray getSelectedActions(TreeViewNodes nodes,TreeNodesPtr ptrs)
		{
			SelectedRemapperArray selectedActions = SelectedRemapperArray.EMPTY;
			for(int i = 0, n = ptrs.size(); i < n; i++)
			{
				TreeNodePtr ptr = ptrs.get(i);
				TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, ptr);
				ImmObject data = node != null ? node.tryGetData() : null;
				if (data != null)
				{
					selectedActions = selectedActions.add((SelectedRemapper)data);
				}
			}
			return selectedActions;
		}

		/// <summary>
		/// Example: a node "0" with children "0" and "1" yields ["0","0"], while a node without
		/// children yields just ["0"]. getSelectedActions later skips such a one-element pointer
		/// because remapper rows carry no data.
		/// </summary>
		private TreeNodesPtr createNodesPtr(TreeViewNodes nodes)
		{
			TreeNodesPtr ptrs = TreeNodesPtr.EMPTY;
			for(int i = 0, n = nodes.size(); i < n; i++)
			{
				TreeViewNode node = nodes.get(i);
				TreeNodePtr ptr = TreeNodePtr.EMPTY;
				ptr = ptr.add(node.getId());

				TreeChildren children = node.getChildren();
				if (!children.isNone() && !children.isLazy())
				{
					if (children.isChildren())
					{
						if (children.asChildren().size() > 0)
						{
							ptr = ptr.add(children.asChildren().get(0).getId());
						}
					}
					else
					{
						throw Err.errM(children);
					}
				}
				ptrs = ptrs.add(ptr);
			}
			return ptrs;
		}

		private TreeViewNodes createTreeNodes(DataRemapperArray rarray)
		{
			RemapperDialog dam = this;
			TreeViewNodes nodes = TreeViewNodes.EMPTY;

			for (int i = 0, n = rarray.size(); i < n; i++) 
			{
				DataRemapper remapper = rarray.get(i);

				// Top-level ids are the decimal array index ("0", "1", …), and selectNode matches
				// on them.
				String id = (System.Convert.ToString(i)).ToString();
				
				TreeViewNode remapperNode = dam.createRemapperNode(id, remapper);

				nodes = nodes.add(remapperNode);
			}

			return nodes;
		}

		/// <summary>
		/// Child ids are the action's index in the remapper's action array, so actions dropped by
		/// tryCreateActionNode leave gaps; for example, skipping action 1 gives children "0" and
		/// "2".
		/// </summary>
		private TreeViewNode createRemapperNode(string id, DataRemapper data)
		{
			RemapperDialog dam = this;
			TreeViewNodes childrenNodes = TreeViewNodes.EMPTY;

			RemapperActionArray actionsArray = data.getActions();
			int arraySize = actionsArray.size();
			if (arraySize < 0) throw new System.IndexOutOfRangeException();
			RemapperAction[] actionsArrayCopy = new RemapperAction[arraySize];
			for (int i = 0; i < arraySize; i++)
			{
				actionsArrayCopy[i] = actionsArray.get(i);
			}

			for (int i = 0, n = actionsArrayCopy.Length; i < n; i++)
			{
				RemapperAction action = actionsArrayCopy[i];
				Err.errN(action);

				String childId = System.Convert.ToString(i);
				TreeViewNode actionNode = dam.tryCreateActionNode(childId, data.getKey(), action, data.getTypeName());

				if(actionNode != null)
				{
					childrenNodes = childrenNodes.add(actionNode);
				}
			}

			RefKind refKind = data.getRefKind();

			String valueString = dam.createRefKindText(refKind, data.getKey(), data.getTypeName());

			// Base and variable refs get the entity's user-facing name appended; value and param
			// refs use only the text from createRefKindText, and any other kind raises an error.
			if (refKind.isBaseRef() || refKind.isVarRef())
			{
				valueString = valueString + " " + UFNFactory
					.create().getEntityUFName(this.ufn,
						EntityRef.create(data.getTypeName()));
			}
			else if (refKind.isValue() || refKind.isParam())
			{
			}
			else
			{
				throw Err.errM(refKind);
			}

			TreeViewNode node = TreeViewNode.create(
				id,
				valueString,
				EditableOption.createNo(),
				IconsFunc.BULLET, IconsFunc.BULLET,
				(string)null,
				(ImmObject)null,
				TreeChildren.createChildren(childrenNodes)
			);

			return node;
		}

		/// <summary>
		/// A value ref produces the entity label, the type name, "; ", the value label and the data
		/// type name. A param ref formats its dictionary label with the parameter passed as a
		/// ConstModel.
		/// </summary>
		private string createRefKindText(RefKind refKind, RemapperKey key, string typeName)
		{
			string returns_refKindText;
			if (refKind.isBaseRef())
			{
				returns_refKindText = this.dictionary.get(LabelDictLabelKeys.getBaserefkindText()).get() as string;
			}
			else if (refKind.isVarRef())
			{
				returns_refKindText = this.dictionary.get(LabelDictLabelKeys.getVarrefkindText()).get() as string;
			}
			else if (refKind.isValue())
			{
				returns_refKindText = (string)this.dictionary.get(LabelDictLabelKeys.getEntityText()).get() +
					typeName + "; " +
					(string)this.dictionary.get(OtherlabelDictLabelKeys.getValueRefkindText()).get() +
					TypeHelper.getDataTypeName(refKind.asValue(), this.dictionary);
			}
			else if (refKind.isParam())
			{
				returns_refKindText = this.dictionary.get(OtherlabelDictLabelKeys.getParamkindText(),
					new ocean.models.ConstModel(refKind.asParam())).get() as string;
			}
			else
			{
				throw Err.err();
			}

			return returns_refKindText;
		}

		/// <summary>
		/// Returns null only for link actions that the data display configuration rejects; the
		/// caller then omits them. Every leaf that is built carries a SelectedRemapper made from
		/// the remapper key and the action.
		/// </summary>
		private TreeViewNode tryCreateActionNode(string id, RemapperKey key, RemapperAction action, string typeName)
		{
			RemapperDialog dam = this;
			string actionString = "";
			if (action.isAddParam())
			{
				AddParamAction add = action.asAddParam();
				actionString = (string)this.dictionary.get(LabelDictLabelKeys.getRemapperAddParam()).get() + " " +
					this.ufnIntf.getEntityUFName(this.ufn, add.getRef());
			}
			else if (action.isLinkTo())
			{
				LinkToAction link = action.asLinkTo();

				if(!RemapperHelper.isLinkAllowedInDataDisplayConfiguration(link,
					this.melvoRoIntf, this.privilegeGroupOrNull, this.er))
				{
					return null;
				}

				EnvRef linkedTo = link.getEnvRef();

				if(linkedTo.isParam())
				{
					actionString = actionString + 
						(string)this.dictionary.get(LabelDictLabelKeys.getRemapperLinkToParam()).get() + " " +
						linkedTo.asParam();
				}
				else if (linkedTo.isLocal())
				{
					actionString = actionString +
						getLocalLinkString(link.getIdent(), linkedTo.asLocal());
				}
				else
				{
					throw Err.err();
				}

				LinkPath path = link.getLinkPath();

				// A non-empty link path is appended after the "as" label, joined by
				// createLinkPathText.
				if(path.size() > 0)
				{
					actionString = actionString + " "
						+ (string)this.dictionary.get(OtherlabelDictLabelKeys.getRemapperLinkToAs()).get() + " " +
						dam.createLinkPathText(path);
				}
			}
			else if (action.isAddVParam())
			{
				actionString = this.dictionary.get(OtherlabelDictLabelKeys.getRemapperAddValueParam()).get() as string;
			}
			else if (action.isLinkToValue())
			{
				LinkToValueAction linkToValue = action.asLinkToValue();
				EnvRef linkedToValue = linkToValue.getRef();

				if(linkedToValue.isParam())
				{
					actionString = (string)this.dictionary.get(OtherlabelDictLabelKeys.getRemapperLinkToValueParam()).get() + " " +
						linkedToValue.asParam();
				}
				else if (linkedToValue.isLocal())
				{
					actionString = actionString +
						getLocalLinkString(linkToValue.getIdent(), linkedToValue.asLocal());
				}
				else
				{
					throw Err.err();
				}
			}
			else if (action.isDomainAll())
			{
				actionString = (string)this.dictionary.get(LabelDictLabelKeys.getRemapperDomainAll()).get() + " " +
					this.ufnIntf.getEntityUFName(this.ufn, action.asDomainAll());
			}
			else if (action.isIterGroup())
			{
				actionString = (string)this.dictionary.get(LabelDictLabelKeys.getRemapperIterGroup()).get() + " " +
					this.getString(action.asIterGroup().getIdent());
			}
			else if (action.isFunction())
			{
				actionString = (string)this.dictionary.get(LabelDictLabelKeys.getRemapperFunction()).get() + " " +
					action.asFunction().getRef().getFn();
			}
			else if (action.isAddOptParam())
			{
				// This action kind only logs and then falls through, producing a leaf with empty
				// text that still carries its payload.
				Err.info("imposiible");
			}
			else
			{
				throw Err.err();
			}

			SelectedRemapper data = SelectedRemapper.create(key, action);
			TreeViewNode returns_node = TreeViewNode.create(
				id,
				actionString,
				EditableOption.createNo(),
				IconsFunc.BULLET, IconsFunc.BULLET,
				(string)null,
				(ImmObject)data,
				TreeChildren.createNone()
			);
			return returns_node;
		}

		/// <summary>
		/// Example: item index 0 gives only the entity label and identifier, while index 2 also
		/// appends the group-item label and "2".
		/// </summary>
		private string getLocalLinkString(EnvIdent ident, LocalEnvRef @ref)
		{
			RemapperDialog dam = this;
			string localLinkString = (string)this.dictionary.get(LabelDictLabelKeys.getRemapperLinkToEntity()).get() + " " +
					dam.getString(ident);

			if(@ref.getItemIx() > 0)
			{
				localLinkString = localLinkString + " " +
					(string)this.dictionary.get(OtherlabelDictLabelKeys
					.getRemapperLinkToGroupItem()).get() + " " +
					@ref.getItemIx();
			}

			return localLinkString;
		}

		/// <summary>
		/// An unknown identifier is shown literally as "(unknown)"; any other kind raises an error.
		/// </summary>
		private string getString(EnvIdent ident)
		{
			string returns_string;
			if (ident.isIdent())
			{
				returns_string = ident.asIdent();
			}
			else if (ident.isUnknown())
			{
				returns_string = "(unknown)";
			}
			else
			{
				throw Err.errM(ident);
			}
			return returns_string;
		}

		/// <summary>
		/// Example: links A, B and C give "A &lt;--&gt; B &lt;--&gt; C", and an empty path gives
		/// "".
		/// </summary>
		private string createLinkPathText(LinkPath path)
		{
			RemapperDialog dam = this;
			string linkPathText = "";
			if (path.size() > 0)
			{
				linkPathText = dam.getLinkName(path.get(0));
			}
			for (int i = 1; i < path.size(); i++)
			{
				linkPathText = linkPathText + " <--> " + dam.getLinkName(path.get(i));
			}
			return linkPathText;
		}

		/// <summary>
		/// Uses the names from the constructor, built by UFNHelpers.getEnhancedUFNames.
		/// </summary>
		private string getLinkName(RelLink link)
		{
			return UFNHelpers.getLinkUFName(this.ufn, link);
		}
	}
}
