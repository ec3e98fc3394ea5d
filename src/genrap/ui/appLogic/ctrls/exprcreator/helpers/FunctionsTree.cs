// Function tree of the expression creator: function groups, the functions in them and, for functions with fixed argument options (date parts ...), those options.
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using Dictionary = genrap.ui.lang.Dictionary;

namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
	/// <summary>
	/// Selecting a function (or option) shows its description, double-clicking inserts it into the
	/// expression; both go to the dialog through FunctionsTreeMM. Groups only open and close.
	/// The functions offered come from FunctionHelper and depend on the special functions the
	/// context allows.
	/// </summary>
	public class FunctionsTree
	{
		/// <summary>
		/// Callbacks to the dialog. The insert methods fire on double-click and the selected
		/// methods on selection; selectedEmpty fires when the selected node carries no data, such
		/// as a group folder.
		/// </summary>
		public interface FunctionsTreeMM
		{
			void insertFunction(FunctionSpec fs);
			void selectedFunction(FunctionSpec fs);
			void insertFunctionWithArgSpec(FunctionArgSpec fas);
			void selectedFunctionWithArgSpec(FunctionArgSpec fas);
			void selectedEmpty();
		}

		private readonly CompsFactory cFactory;
		private readonly FunctionsTreeMM mm;
		/// <summary>
		/// Holds the current TreeView, with its selection pointer, nodes and expanded set; every
		/// tree event stores an updated view here.
		/// </summary>
		private readonly SimpleModel treeSM;

		public FunctionsTree(CompsFactory cFactory, FunctionsTreeMM mm, SpecialFunctionsAccess access, Dictionary dict)
		{
			this.cFactory = cFactory;
			this.mm = mm;
			// The whole tree, options included, is built once here from the functions
			// FunctionHelper gives for this access and dictionary; nothing in this class rebuilds
			// it.
			TreeViewNodes nodes = createNodes(FunctionHelper.getFunctions(access, dict));
			this.treeSM = new SimpleModel(TreeView.create(TreeNodePtr.EMPTY, nodes, TreeNodePtrSet.EMPTY));
		}

		public virtual CompHandle getHandle()
		{
			return cFactory.createSingleTree(Config.TREE_SIZE, treeSM.getModel(), new TreeMM(this), new ConstModel(new Menu(Menu.ItemArray.ZERO)));
		}

		/// <summary>
		/// Node ids are the sibling positions, "0", "1", ...
		/// </summary>
		private static string getId(TreeViewNodes nodes)
		{
			return nodes.size().ToString();
		}

		/// <summary>
		/// This recurses: an inner node becomes a folder of its nested types, and a leaf becomes a
		/// folder of its functions, so every function sits under at least one folder. Any other
		/// kind throws.
		/// </summary>
		private static TreeViewNodes createNodes(FunctionTypes types)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			for (int i = 0; i < types.size(); i++)
			{
				FunctionType type = types.get(i);
				if (type.isFunctionNode())
				{
					FunctionNode node = type.asFunctionNode();
					nodes = addGroup(nodes, node.getType(), createNodes(node.getTypes()));
				}
				else if (type.isFunctionLeaf())
				{
					FunctionLeaf leaf = type.asFunctionLeaf();
					nodes = addGroup(nodes, leaf.getType(), createFunctionNodes(leaf.getFuncs()));
				}
				else
				{
					throw Err.errM(type);
				}
			}
			return nodes;
		}

		private static TreeViewNodes addGroup(TreeViewNodes nodes, string label, TreeViewNodes children)
		{
			// Folders carry no data, which is how selection and double-click tell them apart. A
			// folder is added even when its children are empty.
			TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.FOLDER, IconsFunc.FOLDER, null, null, TreeChildren.createChildren(children));
			return nodes.add(n);
		}

		private static TreeViewNodes createFunctionNodes(FunctionSpecs funcs)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			for (int i = 0; i < funcs.size(); i++)
			{
				FunctionSpec func = funcs.get(i);
				TreeViewNodes options = createOptionNodes(func);
				// A function without options gets no children, so it shows as a leaf instead of an
				// empty folder.
				TreeChildren children = options.size() == 0 ? TreeChildren.createNone() : TreeChildren.createChildren(options);
				TreeViewNode n = TreeViewNode.create(getId(nodes), func.getName(), EditableOption.createNo(), IconsFunc.FUNCTION, IconsFunc.FUNCTION, func.getDesc(), FunctionTreeNodeData.createFuncSpec(func), children);
				nodes = nodes.add(n);
			}
			return nodes;
		}

		/// <summary>
		/// The fixed options of a function's argument, e.g. "year", "month" for a date part.
		/// </summary>
		private static TreeViewNodes createOptionNodes(FunctionSpec func)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			FunctionSpecKind kind = func.getKind();
			Args args;
			// Only plain and local functions can have an argument spec; any other kind gets no
			// option nodes.
			if (kind.isFunc())
			{
				args = kind.asFunc();
			}
			else if (kind.isLocalFunc())
			{
				args = kind.asLocalFunc();
			}
			else
			{
				return nodes;
			}
			ArgSpec specOrNull = args.tryGetArgSpec();
			if (specOrNull == null)
			{
				return nodes;
			}
			ArgSpecArr items = specOrNull.getSpec();
			for (int i = 0; i < items.size(); i++)
			{
				ArgSpecItem item = items.get(i);
				// The option's position i in the spec array is stored together with its
				// description and the function, so the insert callback knows which option was
				// picked. Example: options "year" and "month" get indices 0 and 1.
				FunctionArgSpec argSpec = FunctionArgSpec.create(i, item.getDesc(), func);
				TreeViewNode n = TreeViewNode.create(getId(nodes), item.getSpec(), EditableOption.createNo(), IconsFunc.BULLET_ARROW, IconsFunc.BULLET_ARROW, item.getDesc(), FunctionTreeNodeData.createArgSpec(argSpec), TreeChildren.createNone());
				nodes = nodes.add(n);
			}
			return nodes;
		}

		private TreeView getTreeView()
		{
			return (TreeView)treeSM.get();
		}

		private FunctionTreeNodeData tryGetData(TreeNodePtr ptr)
		{
			TreeViewNode node = TreeViewHelper.tryFindTreeNode(getTreeView().getNodes(), ptr);
			return node == null ? null : (FunctionTreeNodeData)node.tryGetData();
		}

		private class TreeMM : SingleTreeMM
		{
			private readonly FunctionsTree owner;

			public TreeMM(FunctionsTree owner)
			{
				this.owner = owner;
			}

			public virtual void setSelectedNode(TreeNodePtr ptr)
			{
				// The selection is stored in the model first, and then the dialog is told what was
				// selected.
				owner.treeSM.set(owner.getTreeView().setNodePtr(ptr));
				FunctionTreeNodeData data = owner.tryGetData(ptr);
				// Null data means a group folder, or a pointer that finds no node.
				if (data == null)
				{
					owner.mm.selectedEmpty();
				}
				else if (data.isFuncSpec())
				{
					owner.mm.selectedFunction(data.asFuncSpec());
				}
				else if (data.isArgSpec())
				{
					owner.mm.selectedFunctionWithArgSpec(data.asArgSpec());
				}
				else
				{
					throw Err.errM(data);
				}
			}

			public virtual bool startDrag(bool special)
			{
				return false;
			}

			public virtual void expand(TreeNodePtr ptr)
			{
				TreeView v = owner.getTreeView();
				// All children already exist, so expanding only toggles the pointer in the
				// expanded set and never builds nodes.
				owner.treeSM.set(v.setExpandedNodes(TreeViewHelper.changeExpNodePtrSet(v.getExpandedNodes(), ptr)));
			}

			public virtual void collapse(TreeNodePtr ptr)
			{
				TreeView v = owner.getTreeView();
				owner.treeSM.set(v.setExpandedNodes(TreeViewHelper.getCollapsedNodePtrSet(v.getExpandedNodes(), ptr)));
			}

			/// <summary>
			/// Inserts the function or option; on a group it does nothing (the tree opens it).
			/// </summary>
			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
				FunctionTreeNodeData data = owner.tryGetData(ptr);
				// A double-click on a group, or on a pointer with no node, inserts nothing.
				if (data == null)
				{
					return;
				}
				if (data.isFuncSpec())
				{
					owner.mm.insertFunction(data.asFuncSpec());
				}
				else if (data.isArgSpec())
				{
					owner.mm.insertFunctionWithArgSpec(data.asArgSpec());
				}
				else
				{
					throw Err.errM(data);
				}
			}
		}
	}
}
