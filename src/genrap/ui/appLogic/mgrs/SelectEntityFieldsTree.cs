/*
 * Builds the entity field-picker tree and tracks what is selected in it. The tree holds an
 * entity's attributes, attribute folders, to-one and to-many relations, and aggregate groups under
 * to-many relations. createTree builds the root level through createTreeNodes. figureSelections
 * then resolves saved default fields to tree pointers, expanding lazy nodes through a
 * LazyTreeAccessor, or falls back to a default pick. Relation nodes and non-empty folder nodes
 * start lazy; expand fills them through NodeExpander and TreeViewHelper.tryExpand. TreeMenuModel
 * reacts to user events by rebuilding the dialog state held in a SimpleModel, and
 * tryFigureSelectedData turns a selected pointer back into an attribute with its link path.
 */
namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Tree collections are handled as values: every add, concat, put and remove result is
	/// reassigned, so a built TreeViewNodes is not changed later by this class. All fields are set
	/// once in the private constructor, so one instance can build several trees for different
	/// entities.
	/// </summary>
	public class SelectEntityFieldsTree
	{
		/// <summary>
		/// Gives out ids that are unique within one generator. createTreeNodes shares one generator
		/// across a level's folders, loose attributes and relations, so ids on that level never
		/// collide.
		/// </summary>
		private class UniqueIdGen
		{
			private long lastUnused;
			private System.String prefix;
			
			public virtual System.String getNewId()
			{
				// The id is built before the counter moves, so a new generator's first id is "0"
				// (empty prefix plus 0).
				System.String newId = prefix + lastUnused;
				// At the top of the long range, the id "9223372036854775807" is returned, the
				// counter restarts at 0 and the prefix gains "_". The next id is then "_0", which
				// differs from the earlier "0".
				if (lastUnused == System.Int64.MaxValue)
				{
					lastUnused = 0;
					prefix = prefix + "_";
				}
				else
					lastUnused++;
				
				return newId;
			}

			public UniqueIdGen()
			{
				lastUnused = 0;
				prefix = "";
			}
		}
		
		/// <summary>
		/// Upper bound for createDefaultSelection: at most this many root attributes, or this many
		/// children of the first non-empty folder.
		/// </summary>
		private const System.Int32 DEF_SELECTED_FIELDS = 5;
		
		private static readonly genrap.ui.framework.types.Image ICON_SINGLE_REL_ADDED;
		
		private static readonly genrap.ui.framework.types.Image ICON_AGGR = genrap.ui.appLogic.resources.IconsFunc.FUNCTION_GRID;
		
		private static readonly genrap.ui.framework.types.Image ICON_ATTRIB_ADDED = genrap.ui.appLogic.resources.IconsFunc.ADDED_COLUMN;
		
		private static readonly genrap.ui.framework.types.Image ICON_FOLDER = genrap.ui.appLogic.resources.IconsFunc.FOLDER;
		
		/// <summary>
		/// Source of user-facing names for attributes and links, and of the UF expressions that
		/// createAttrs matches against folder children.
		/// </summary>
		private readonly genrap.ufn.intf.types.UFNames ufn;
		
		private readonly genrap.ui.appLogic.ufscomp.EntityUtils entityUtils;
		
		private readonly genrap.ui.lang.Dictionary dictionary;
		
		private readonly genrap.ufn.intf.UFNIntf ufnIntf;
		
		/// <summary>
		/// Resolved once in the constructor and passed unchanged to every checkAttr call and to
		/// EntityUtils; as the name says, it may be null.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull;
		
		/// <summary>
		/// Passed into every EntityUtils lookup and privilege check, so attribute, relation and
		/// folder lists all depend on it.
		/// </summary>
		private readonly genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf;
		
		private readonly genrap.odl.intf.types.erschema.ERSchema er;
		
		/// <summary>
		/// The constructor is private, so this factory is the only way to get an instance; it
		/// forwards every argument.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static SelectEntityFieldsTree create(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ODDLIndex oddlIndex, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool cropToUFN, ocean.models.Model ufsConfM, genrap.melvoro.intf.MelvoRoIntfFunc ufsPropertiesHelper)
		{
			return new SelectEntityFieldsTree(er, ufn, oddlIndex, dictionary, privilegesOrNull, cropToUFN, ufsConfM, ufsPropertiesHelper);
		}
		
		private SelectEntityFieldsTree(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ODDLIndex oddlIndex, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool cropToUFN, ocean.models.Model ufsConfM, genrap.melvoro.intf.MelvoRoIntfFunc ufsPropertiesHelper)
		{
			this.ufn = ufn;
			this.er = er;
			ufnIntf = genrap.ufn.UFNFactory.create();
			// The privilege group is looked up from the schema privileges here, and that result is
			// what the rest of the class filters by, not privilegesOrNull itself.
			privilegeGroupOrNull = ufnIntf.tryGetGroup(privilegesOrNull);
			// All attribute, relation and folder lists used below come from this EntityUtils, so
			// cropToUFN and ufsConfM shape the tree only through it.
			entityUtils = genrap.ui.appLogic.ufscomp.EntityUtils.create(er, ufn, oddlIndex, privilegeGroupOrNull, cropToUFN, ufsConfM);
			this.dictionary = dictionary;
			melvoRoIntf = ufsPropertiesHelper;
		}
		
		/// <summary>
		/// Call order matters: the root level must exist before saved fields can be located in it,
		/// and locating them may expand lazy nodes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public genrap.ui.compLib.types.MultiSelTreeView createTree(genrap.odl.intf.types.expr.EntityRef entityRef, genrap.ufn.intf.types.DefaultFields selectedFields)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes rootNodes = enclosingInstance.createTreeNodes(entityRef);
			// The returned view carries the accessor's roots, which can already include relation
			// and folder levels that were expanded while resolving saved fields.
			genrap.ui.compLib.types.MultiSelTreeView treeView = enclosingInstance.figureSelections(rootNodes, selectedFields);
			
			return treeView;
		}
		
		/// <summary>
		/// stateSM must hold a SelectEntityFieldsDialogState, because every handler casts the model
		/// value to that type through getStateModel.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public genrap.ui.compLib.@base.MultiTreeMM createTreeMM(ocean.models.SimpleModel stateSM)
		{
			genrap.ui.compLib.@base.MultiTreeMM menu = new TreeMenuModel(this, stateSM);
			return menu;
		}

		/// <summary>
		/// Turns tree events into new dialog states. Each handler reads the current state, builds a
		/// new tree view and state, and writes it back with stateSM.set. Selection changes run
		/// under the lock; expand and collapse do not. Keys, renames, drags and double clicks are
		/// ignored.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class TreeMenuModel : genrap.ui.compLib.@base.MultiTreeMM
		{
			public virtual void  keyPressed(genrap.ui.compLib.types.TreeKey key)
			{
			}
			
			public virtual void  setName(genrap.ui.compLib.types.TreeNodePtr ptr, System.String nameToSet)
			{
			}
			
			/// <summary>
			/// Returning false refuses every drag, whatever the special flag.
			/// </summary>
			public virtual bool startDrag(bool special)
			{
				return false;
			}
			
			public virtual void  expand(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				// The state is read fresh on each expand, so the children are added to the latest
				// tree rather than to a copy captured earlier.
				genrap.ui.compLib.types.SelectEntityFieldsDialogState stateM = getStateModel(this.stateSM);
				genrap.ui.compLib.types.MultiSelTreeView treeViewM = stateM.getTreeView();
				// A null result means nothing had to be built, and the current nodes stay.
				// Otherwise the lazy children under ptr are built by expand and the whole new root
				// collection replaces the old one.
				genrap.ui.compLib.types.TreeViewNodes rootNodes = enclosingInstance.tryExpand(ptr, treeViewM.getNodes());
				if (rootNodes != null)
					treeViewM = treeViewM.setNodes(rootNodes);
				// The expanded set is updated for ptr through TreeViewHelper whether or not new
				// children were built.
				genrap.ui.compLib.types.TreeNodePtrSet newExpNodePtrSet = genrap.ui.appLogic.helpers.TreeViewHelper.changeExpNodePtrSet(treeViewM.getExpandedNodes(), ptr);
				treeViewM = treeViewM.setExpandedNodes(newExpNodePtrSet);
				stateM = stateM.setTreeView(treeViewM);
				this.stateSM.set(stateM);
			}
			
			public virtual void  handleDoubleClick(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
			}
			
			/// <summary>
			/// Only attribute nodes survive, so a mixed selection of an attribute and a relation
			/// keeps just the attribute. The order list is reset to the same filtered list in
			/// incoming order.
			/// </summary>
			public virtual void setSelectedNodes(genrap.ui.compLib.types.TreeNodesPtr selectedNodes)
			{
				TreeMenuModel enclosingInstance = this;
				genrap.ui.compLib.types.TreeNodesPtr filteredPtrs = enclosingInstance.filterAttrs(selectedNodes);
				
				// The state is written when at least one attribute remains, or when the incoming
				// selection is empty, which clears it. A selection made only of folders, relations
				// or aggregate groups is ignored and the previous selection stays.
				if (filteredPtrs.size() > 0 || selectedNodes.size() == 0)
				{
					lock (@lock)
					{
						genrap.ui.compLib.types.SelectEntityFieldsDialogState state = getStateModel(this.stateSM);
						genrap.ui.compLib.types.MultiSelTreeView multiSelTreeView = state.getTreeView().setNodesPtr(filteredPtrs);
						state = state.setTreeView(multiSelTreeView).setOrderList(filteredPtrs);
						this.stateSM.set(state);
					}
				}
			}
			
			/// <summary>
			/// Keeps the incoming order and drops every pointer whose node is not an attribute or
			/// expression.
			/// </summary>
			private genrap.ui.compLib.types.TreeNodesPtr filterAttrs(genrap.ui.compLib.types.TreeNodesPtr selectedNodes)
			{
				TreeMenuModel enclosingInstance = this;
				genrap.ui.compLib.types.TreeNodesPtr filteredPtrs = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
				for (System.Int32 i = 0; i < selectedNodes.size(); i++)
				{
					genrap.ui.compLib.types.TreeNodePtr ptr = selectedNodes.get(i);
					if(enclosingInstance.isAttrNode(ptr))
					{
						filteredPtrs = filteredPtrs.add(ptr);
					}
				}
				return filteredPtrs;
			}
			
			/// <summary>
			/// Pointers to non-attribute nodes are ignored. Otherwise ptr is appended to both the
			/// selection and the order list, so the order list records the order in which fields
			/// were added.
			/// </summary>
			public virtual void  addToSelection(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				TreeMenuModel enclosingInstance = this;
				if (enclosingInstance.isAttrNode(ptr))
				{
					// The current selection is read here under its own lock, before the write
					// block takes the lock again.
					genrap.ui.compLib.types.TreeNodesPtr selectedNodes = enclosingInstance.getSelectedNodes();
					selectedNodes = selectedNodes.add(ptr);
					
					lock (@lock)
					{
						genrap.ui.compLib.types.SelectEntityFieldsDialogState state = getStateModel(this.stateSM);
						genrap.ui.compLib.types.MultiSelTreeView multiSelTreeView = state.getTreeView().setNodesPtr(selectedNodes);
						state = state.setTreeView(multiSelTreeView);
				
						genrap.ui.compLib.types.TreeNodesPtr newOrderList = state.getOrderList();
						newOrderList = newOrderList.add(ptr);
						state = state.setOrderList(newOrderList);
						this.stateSM.set(state);
					}
				}
			}
			
			/// <summary>
			/// Works like addToSelection in reverse: ptr leaves both the selection and the order
			/// list, and a pointer that is in neither leaves them unchanged.
			/// </summary>
			public virtual void  removeFromSelection(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				TreeMenuModel enclosingInstance = this;
				if (enclosingInstance.isAttrNode(ptr))
				{
					genrap.ui.compLib.types.TreeNodesPtr selectedNodes = enclosingInstance.getSelectedNodes();
					selectedNodes = enclosingInstance.removePtr(ptr, selectedNodes);
					
					lock (@lock)
					{
						genrap.ui.compLib.types.SelectEntityFieldsDialogState state = getStateModel(this.stateSM);
						genrap.ui.compLib.types.MultiSelTreeView multiSelTreeView = state.getTreeView().setNodesPtr(selectedNodes);
					
						genrap.ui.compLib.types.TreeNodesPtr newOrderList = state.getOrderList();
						newOrderList = enclosingInstance.removePtr(ptr, newOrderList);
						state = state.setOrderList(newOrderList).setTreeView(multiSelTreeView);
						this.stateSM.set(state);
					}
				}
			}
			
			/// <summary>
			/// Only the first matching position is removed, and a negative find result leaves the
			/// list as it was.
			/// </summary>
			private genrap.ui.compLib.types.TreeNodesPtr removePtr(genrap.ui.compLib.types.TreeNodePtr ptr, genrap.ui.compLib.types.TreeNodesPtr ptrs) 
			{
				System.Int32 index = ptrs.find(ptr);
				if (index >= 0)
				{
					ptrs = ptrs.remove(index);
				}
				
				return ptrs;
			}
			
			/// <summary>
			/// A single-click replacement: the selection and the order list both become just ptr.
			/// Clicking a non-attribute node keeps the previous selection.
			/// </summary>
			public virtual void  setSelectedNode(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				TreeMenuModel enclosingInstance = this;
				
				if (enclosingInstance.isAttrNode(ptr))
				{
					lock (@lock)
					{
						genrap.ui.compLib.types.SelectEntityFieldsDialogState state = getStateModel(this.stateSM);
						genrap.ui.compLib.types.TreeNodesPtr selectedNodes = genrap.ui.compLib.types.TreeNodesPtr.EMPTY.add(ptr);
						genrap.ui.compLib.types.MultiSelTreeView multiSelTreeView = state.getTreeView().setNodesPtr(selectedNodes);
						state = state.setTreeView(multiSelTreeView).setOrderList(selectedNodes);
						this.stateSM.set(state);
					}
				}
			}
			
			private genrap.ui.compLib.types.TreeNodesPtr getSelectedNodes()
			{
				lock (@lock)
				{
					// The read is made under the lock so it does not interleave with the selection
					// writes above.
					return getStateModel(this.stateSM).getTreeView().getNodesPtr();
				}
			}
			
			private System.Boolean isAttrNode(genrap.ui.compLib.types.TreeNodePtr selected)
			{
				// The pointer is resolved against the nodes in the current state, so it must point
				// to a node that already exists there.
				return SelectEntityFieldsTree.isAttrNode(selected, getStateModel(this.stateSM).getTreeView().getNodes());
			}

			/// <summary>
			/// Only the expanded set shrinks. Children already built stay in the nodes, so a later
			/// expand finds them in place.
			/// </summary>
			public virtual void  collapse(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				genrap.ui.compLib.types.SelectEntityFieldsDialogState stateM = getStateModel(this.stateSM);
				genrap.ui.compLib.types.MultiSelTreeView treeViewM = stateM.getTreeView();
				genrap.ui.compLib.types.TreeNodePtrSet newExpNodePtrSet = genrap.ui.appLogic.helpers.TreeViewHelper.getCollapsedNodePtrSet(treeViewM.getExpandedNodes(), ptr);
				treeViewM = treeViewM.setExpandedNodes(newExpNodePtrSet);
				stateM = stateM.setTreeView(treeViewM);
				this.stateSM.set(stateM);
			}
			/// <summary>
			/// One monitor per menu model guards the read, modify and write of the selection and
			/// order list.
			/// </summary>
			private readonly ocean.common.Monitor @lock;
			
			public TreeMenuModel(SelectEntityFieldsTree enclosingInstance, ocean.models.SimpleModel stateSM)
			{
				InitBlock(enclosingInstance);
				this.stateSM = stateSM;
				this.@lock = new ocean.common.Monitor();
			}
			private void  InitBlock(SelectEntityFieldsTree enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SelectEntityFieldsTree enclosingInstance;
			/// <summary>
			/// Shared dialog state holder; each handler replaces its whole
			/// SelectEntityFieldsDialogState value.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(16)]
			public readonly ocean.models.SimpleModel stateSM;
		}
		
		/// <summary>
		/// Working copy of the roots while saved fields are resolved. Each getChildren call on a
		/// non-root pointer may expand the tree and replace rootNodes, so later lookups and
		/// getRoots see every level opened so far.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(34)]
		private class LazyTreeAccessor
		{
			private genrap.ui.compLib.types.TreeViewNodes rootNodes;
			
			public LazyTreeAccessor(SelectEntityFieldsTree enclosingInstance, genrap.ui.compLib.types.TreeViewNodes rootNodes)
			{
				InitBlock(enclosingInstance);
				this.rootNodes = rootNodes;
			}
			
			private void  InitBlock(SelectEntityFieldsTree enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			/// <summary>
			/// The empty pointer is the virtual root and returns the top level. Any other pointer
			/// is first expanded and then looked up in the possibly new roots.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(17)]
			public genrap.ui.compLib.types.TreeViewNodes getChildren(genrap.ui.compLib.types.TreeNodePtr parentPtr)
			{
				genrap.ui.compLib.types.TreeViewNodes children;
				if (parentPtr.size() == 0)
				{
					children = rootNodes;
				}
				else
				{
					// Expansion must come before findNode. The node found afterwards comes from
					// the updated roots, so its children are concrete when they exist.
					genrap.ui.compLib.types.TreeViewNodes maybeExpandedRoot = enclosingInstance.tryExpand(parentPtr, rootNodes);
					if (maybeExpandedRoot != null)
						rootNodes = maybeExpandedRoot;
					
					genrap.ui.compLib.types.TreeViewNode node = findNode(parentPtr);
					genrap.ui.compLib.types.TreeChildren nodeChildren = node.getChildren();
					// No children gives an empty list, and concrete children are returned. A node
					// still lazy after tryExpand is treated as an error, as is any other kind.
					if (nodeChildren.isNone())
						children = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
					else if (nodeChildren.isLazy())
						throw ocean.common.Err.err();
					else if (nodeChildren.isChildren())
						children = nodeChildren.asChildren();
					else
						throw ocean.common.Err.errM(nodeChildren);
				}
				
				return children;
			}
			
			/// <summary>
			/// Searches the current, possibly expanded roots; findNode does not return a missing
			/// node to its caller.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(17)]
			public genrap.ui.compLib.types.TreeViewNode findNode(genrap.ui.compLib.types.TreeNodePtr parentPtr)
			{
				return SelectEntityFieldsTree.findNode(rootNodes, parentPtr);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(17)]
			public genrap.ui.compLib.types.TreeViewNodes getRoots()
			{
				return rootNodes;
			}
			private SelectEntityFieldsTree enclosingInstance;
		}
		
		/// <summary>
		/// Adapter through which TreeViewHelper asks this class to build a lazy node's children.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/helpers/TreeViewHelper+LazyChildrenExpander;")]
		public class NodeExpander : genrap.ui.appLogic.helpers.TreeViewHelper.LazyChildrenExpander
		{
			public virtual genrap.ui.compLib.types.TreeViewNodes figureChildren(schema.runtime.datatypes.ImmObject parentData)
			{
				// The node's data must be a ColSelTreeNode as created by createNode, because
				// asTreeData casts it directly.
				return enclosingInstance.expand(asTreeData(parentData));
			}
			private SelectEntityFieldsTree enclosingInstance;
			
			public NodeExpander(SelectEntityFieldsTree enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(SelectEntityFieldsTree enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
		
		/// <summary>
		/// A new expander is built on each call; it holds nothing but the owning instance, so
		/// building one per call costs only the object.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes tryExpand(genrap.ui.compLib.types.TreeNodePtr ptr, genrap.ui.compLib.types.TreeViewNodes rootNodes)
		{
			genrap.ui.appLogic.helpers.TreeViewHelper.LazyChildrenExpander treeExpander = new NodeExpander(this);
			return genrap.ui.appLogic.helpers.TreeViewHelper.tryExpand(rootNodes, ptr, treeExpander);
		}

		/// <summary>
		/// Sorts nodes by display text, ignoring case.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/FullComparator;")]
		public class LabelComparator : ocean.common.FullComparator
		{
			public virtual int compare(System.Object o1, System.Object o2)
			{
				genrap.ui.compLib.types.TreeViewNode n1 = (genrap.ui.compLib.types.TreeViewNode)o1;
				genrap.ui.compLib.types.TreeViewNode n2 = (genrap.ui.compLib.types.TreeViewNode)o2;
				// Both labels are lower-cased with the current culture and then compared
				// ordinally. "apple" therefore sorts before "Banana", because "apple" is compared
				// with "banana".
				return System.String.CompareOrdinal(n1.getTextToDisplay().ToLower(), n2.getTextToDisplay().ToLower());
			}
		}
		
		/// <summary>
		/// A direct cast: data of any other type throws InvalidCastException.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.ColSelTreeNode asTreeData(schema.runtime.datatypes.ImmObject treeData)
		{
			return (genrap.ui.appLogic.mgrs.types.ColSelTreeNode) treeData;
		}
		
		/// <summary>
		/// Builds the children of a lazy node. A to-one relation gets the target entity's full
		/// level (folders, attributes, relations), a to-many relation gets aggregate groups, and a
		/// folder gets its attributes. Attribute and aggregate nodes are never lazy, so reaching
		/// here with one is an error.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes expand(genrap.ui.appLogic.mgrs.types.ColSelTreeNode node)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			if (node.isAttrOrExpr() || node.isAggr())
				throw ocean.common.Err.err();
			genrap.ui.appLogic.erschema.types.ToEntityRel rel;
			genrap.ui.compLib.types.TreeViewNodes children;
			if (node.isSingleRel())
			{
				rel = node.asSingleRel();
				children = enclosingInstance.createTreeNodes(rel.getToEntity());
			}
			else if (node.isMultiRel())
			{
				children = enclosingInstance.createAggrNodes(node.asMultiRel());
			}
			else if (node.isFolder())
			{
				children = enclosingInstance.createAttrs(node.asFolder());
			}
			else
				throw ocean.common.Err.errM(node);
			
			return children;
		}
		
		/// <summary>
		/// Ids are the child's index in the folder's list, taken before privilege filtering and
		/// sorting. For children 0, 1 and 2 where 1 is denied, the ids are "0" and "2", and each
		/// node keeps its id after sorting.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes createAttrs(genrap.ufn.intf.types.UFFolder folder)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes nodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			genrap.odl.intf.types.expr.EntityRef ent = folder.getParent();
			genrap.ufn.intf.types.AttrRefArray children = enclosingInstance.entityUtils.getSafeFolderChildren(enclosingInstance.melvoRoIntf, folder);
			// May be null; getAttrOrExpr then treats every child as a plain attribute.
			genrap.ufn.intf.types.UFExprs ufExprs = this.ufn.tryGetUfExprs();
			for (System.Int32 i = 0; i < children.size(); i++)
			{
				genrap.odl.intf.types.expr.AttrRef attrRef = children.get(i);
				if (enclosingInstance.melvoRoIntf.checkAttr(enclosingInstance.privilegeGroupOrNull, ent, attrRef))
				{
					genrap.ui.appLogic.erschema.types.EntityAttrOrExpr attr = enclosingInstance.getAttrOrExpr(ent, attrRef, ufExprs);
					genrap.ui.compLib.types.TreeViewNode node = enclosingInstance.createAttrNode(ent, attr, "" + i);
					nodes = nodes.add(node);
				}
			}
			
			return sortByLabel(nodes);
		}
		
		/// <summary>
		/// A UF expression defined for the same entity and attribute takes precedence over the
		/// plain attribute. The type is always set to string, so attributes made here carry no real
		/// data type.
		/// </summary>
		private genrap.ui.appLogic.erschema.types.EntityAttrOrExpr getAttrOrExpr(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attrRef, genrap.ufn.intf.types.UFExprs ufExprsOrNull)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.appLogic.erschema.types.AttrRefOrValExpr attrRefOrValExpr = null;
			if (ufExprsOrNull != null)
			{
				attrRefOrValExpr = enclosingInstance.tryFindExpr(ufExprsOrNull, ent, attrRef);
			}
			if (attrRefOrValExpr == null)
				attrRefOrValExpr = genrap.ui.appLogic.erschema.types.AttrRefOrValExpr.createAttr(attrRef);
			return genrap.ui.appLogic.erschema.types.EntityAttrOrExpr.create(attrRefOrValExpr, genrap.odl.intf.types.datatypes.DataType.createString(), attrRef.getKey());
		}
		
		/// <summary>
		/// The first expression whose entity and attribute both match wins; null means none
		/// matched.
		/// </summary>
		private genrap.ui.appLogic.erschema.types.AttrRefOrValExpr tryFindExpr(genrap.ufn.intf.types.UFExprs ufExprs, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attrRef)
		{
			for (System.Int32 i = 0; i < ufExprs.size(); i++)
			{
				genrap.ufn.intf.types.UFExpr ufExpr = ufExprs.get(i);
				if (ufExpr.getEntity().eq(ent) && ufExpr.getAttr().eq(attrRef))
				{
					return genrap.ui.appLogic.erschema.types.AttrRefOrValExpr.createExpr(genrap.ufn.intf.types.ExprWithName.create(ufExpr.getExpr(), ufExpr.getAttr().getKey()));
				}
			}
			return null;
		}
		
		
		/// <summary>
		/// Builds one entity level in a fixed order: sorted folders, sorted attributes outside
		/// folders, sorted to-one relations, then sorted to-many relations. One generator serves
		/// all four groups, so their ids don't collide.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes createTreeNodes(genrap.odl.intf.types.expr.EntityRef entityRef)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes rootNodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			SelectEntityFieldsTree.UniqueIdGen idGen = new SelectEntityFieldsTree.UniqueIdGen();
			genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs = enclosingInstance.entityUtils.getAttrOrExprArray(enclosingInstance.melvoRoIntf, entityRef);
			rootNodes = rootNodes.concat(enclosingInstance.createAttrNodes(attrs, idGen, entityRef));
			genrap.ui.appLogic.erschema.types.EntityRelArray rels = enclosingInstance.entityUtils.getEntityRelArray(enclosingInstance.melvoRoIntf, entityRef);
			rootNodes = rootNodes.concat(enclosingInstance.createRelsNodes(entityRef, rels, idGen));
			
			return rootNodes;
		}
		
		/// <summary>
		/// Attributes listed in a folder of this entity are left out here, so they appear only
		/// under that folder. Folder nodes are included even when the attrs passed in were
		/// filtered, as for aggregate groups.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes createAttrNodes(genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs, SelectEntityFieldsTree.UniqueIdGen gen, genrap.odl.intf.types.expr.EntityRef ent)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ufn.intf.types.UFFolderArray folders = enclosingInstance.entityUtils.getSafeFolders(enclosingInstance.melvoRoIntf);
			genrap.odl.intf.types.expr.AttrRefDict attrsInFolders = genrap.odl.intf.types.expr.AttrRefDict.EMPTY;
			genrap.ui.compLib.types.TreeViewNodes notInFolders = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			genrap.ui.compLib.types.TreeViewNodes nodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			// Folders are sorted apart from the attributes and placed first, so a folder always
			// comes before any attribute, whatever the labels.
			nodes = sortByLabel(enclosingInstance.addFolders(folders, gen, ent));
			
			// The folder membership of each attribute is collected once before the loop, keyed by
			// attribute key.
			attrsInFolders = enclosingInstance.findAttrsBeingInFolders(folders, ent);
			for (System.Int32 i = 0; i < attrs.size(); i++)
			{
				genrap.ui.appLogic.erschema.types.EntityAttrOrExpr attr = attrs.get(i);
				genrap.ui.appLogic.erschema.types.AttrRefOrValExpr attrOrExpr = attr.getAttrOrExpr();
				genrap.odl.intf.types.expr.AttrRef ufnAttribute;
				if (attrOrExpr.isAttr())
				{
					ufnAttribute = attrOrExpr.asAttr();
				}
				else if (attrOrExpr.isExpr())
				{
					// An expression has no attribute reference, so one is made from its name; the
					// privilege and folder checks then use that name as the key.
					ufnAttribute = genrap.odl.intf.types.expr.AttrRef.create(attr.getName());
				}
				else
					throw ocean.common.Err.errM(attrOrExpr);
				// An attribute is kept only if the privilege check allows it and no folder of this
				// entity already lists it.
				if (enclosingInstance.melvoRoIntf.checkAttr(enclosingInstance.privilegeGroupOrNull, ent, ufnAttribute) && !attrsInFolders.hasKey(ufnAttribute.getKey()))
				{
					genrap.ui.compLib.types.TreeViewNode node = enclosingInstance.createAttrNode(ent, attr, gen.getNewId());
					notInFolders = notInFolders.add(node);
				}
			}
			// Folders first, then the loose attributes sorted by label.
			return nodes.concat(sortByLabel(notInFolders));
		}
		
		/// <summary>
		/// Collects the keys of every attribute inside this entity's folders; folders that belong
		/// to other entities are skipped.
		/// </summary>
		private genrap.odl.intf.types.expr.AttrRefDict findAttrsBeingInFolders(genrap.ufn.intf.types.UFFolderArray folders, genrap.odl.intf.types.expr.EntityRef ent)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.odl.intf.types.expr.AttrRefDict toRemove = genrap.odl.intf.types.expr.AttrRefDict.EMPTY;
			for (System.Int32 i = 0; i < folders.size(); i++)
			{
				genrap.ufn.intf.types.UFFolder folder = folders.get(i);
				if (!folder.getParent().eq(ent))
					continue;
				
				genrap.ufn.intf.types.AttrRefArray children = enclosingInstance.entityUtils.getSafeFolderChildren(enclosingInstance.melvoRoIntf, folder);
				toRemove = enclosingInstance.addChildrenToDict(toRemove, children);
			}
			
			return toRemove;
		}
		
		/// <summary>
		/// Adds each child to the dictionary and returns the new dictionary, because put returns a
		/// new value rather than changing result.
		/// </summary>
		private genrap.odl.intf.types.expr.AttrRefDict addChildrenToDict(genrap.odl.intf.types.expr.AttrRefDict result, genrap.ufn.intf.types.AttrRefArray children)
		{
			for (System.Int32 i = 0; i < children.size(); i++)
			{
				result = result.put(children.get(i));
			}
			return result;
		}
		
		/// <summary>
		/// Every folder whose parent is ent gets a node, even an empty one; createFolderNode makes
		/// the empty ones leaves.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes addFolders(genrap.ufn.intf.types.UFFolderArray folders, SelectEntityFieldsTree.UniqueIdGen gen, genrap.odl.intf.types.expr.EntityRef ent)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes nodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			for (System.Int32 i = 0; i < folders.size(); i++)
			{
                genrap.ufn.intf.types.UFFolder folder = folders.get(i);
				if (ent.eq(folder.getParent()))
				{
					nodes = nodes.add(enclosingInstance.createFolderNode(folder, gen.getNewId()));
				}
			}
			return nodes;
		}
		
		/// <summary>
		/// A plain attribute is labelled by its UF name and gets an attribute-specific icon. An
		/// expression keeps attr.getName() as its label and uses the added-column icon. Every
		/// attribute node is a leaf.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode createAttrNode(genrap.odl.intf.types.expr.EntityRef ent, genrap.ui.appLogic.erschema.types.EntityAttrOrExpr attr, System.String id)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			System.String label = attr.getName();
			genrap.ui.appLogic.erschema.types.AttrRefOrValExpr attrOrExpr = attr.getAttrOrExpr();
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode data;
			genrap.ui.framework.types.Image icon;
			genrap.odl.intf.types.expr.AttrRef attrRef;
			if (attrOrExpr.isAttr())
			{
				attrRef = attrOrExpr.asAttr();
				label = enclosingInstance.ufnIntf.getAttrUFName(this.ufn, ent, attrRef);
				data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createAttrOrExpr(genrap.ufn.intf.types.AttrOrExpr.createAttr(attrRef));
				icon = genrap.ui.appLogic.ufscomp.EntityUtils.getIconForAttr(enclosingInstance.ufn, ent, attrRef);
			}
			else if (attrOrExpr.isExpr())
			{
				data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createAttrOrExpr(genrap.ufn.intf.types.AttrOrExpr.createExpr(genrap.ufn.intf.types.ExprWithName.create(attrOrExpr.asExpr().getExpr(), attrOrExpr.asExpr().getName())));
				icon = ICON_ATTRIB_ADDED;
			}
			else
				throw ocean.common.Err.errM(attrOrExpr);
				genrap.ui.compLib.types.TreeViewNode node = enclosingInstance.createNode(id, label, icon, data, genrap.ui.compLib.types.TreeChildren.createNone());
			return node;
		}
		
		/// <summary>
		/// Ids come from the shared generator in the order the relations arrive and are kept
		/// through sorting. To-one relations are then placed before to-many ones, each group sorted
		/// by label.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes createRelsNodes(genrap.odl.intf.types.expr.EntityRef entityRef, genrap.ui.appLogic.erschema.types.EntityRelArray rels, SelectEntityFieldsTree.UniqueIdGen gen)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes singleRelNodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			genrap.ui.compLib.types.TreeViewNodes multiRelNodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			for (System.Int32 i = 0; i < rels.size(); i++)
			{
				genrap.ui.appLogic.erschema.types.EntityRel rel = rels.get(i);
				if (rel.isToMany())
				{
					multiRelNodes = multiRelNodes.add(enclosingInstance.createMultiRelNode(entityRef, rel.asToMany(), gen.getNewId()));
				}
				else if (rel.isToOne())
				{
					singleRelNodes = singleRelNodes.add(enclosingInstance.createSingleRelNode(entityRef, rel.asToOne(), gen.getNewId()));
				}
				else
					throw ocean.common.Err.errM(rel);
			}
			
			singleRelNodes = sortByLabel(singleRelNodes);
			multiRelNodes = sortByLabel(multiRelNodes);
			return singleRelNodes.concat(multiRelNodes);
		}
		
		/// <summary>
		/// Starts lazy; on expand it receives the target entity's full level through
		/// createTreeNodes.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode createSingleRelNode(genrap.odl.intf.types.expr.EntityRef entFrom, genrap.ui.appLogic.erschema.types.ToEntityRel rel, System.String id)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			System.String label = enclosingInstance.getRelTreeLabel(rel);
			genrap.ui.framework.types.Image icon = genrap.ui.appLogic.ufscomp.EntityUtils.getIconForRel(er, enclosingInstance.ufn, entFrom, rel.getToEntity(), rel.getLink());
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createSingleRel(rel);
			return enclosingInstance.createNode(id, label, icon, data, genrap.ui.compLib.types.TreeChildren.createLazy());
		}
		
		/// <summary>
		/// Starts lazy; on expand it receives one aggregate group per applicable function, built
		/// from the target entity's attributes.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode createMultiRelNode(genrap.odl.intf.types.expr.EntityRef entFrom, genrap.ui.appLogic.erschema.types.ToEntityRel rel, System.String id)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			System.String label = enclosingInstance.getRelTreeLabel(rel);
			
			genrap.ui.compLib.types.TreeChildren children = genrap.ui.compLib.types.TreeChildren.createLazy();
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createMultiRel(rel);
			return enclosingInstance.createNode(id, label, genrap.ui.appLogic.ufscomp.EntityUtils.getIconForRel(er, enclosingInstance.ufn, entFrom, rel.getToEntity(), rel.getLink()), data, children);
		}
		
		/// <summary>
		/// The folder's children are counted here but not built. A folder with at least one child
		/// starts lazy, and an empty one is a leaf that cannot expand.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode createFolderNode(genrap.ufn.intf.types.UFFolder folder, System.String id)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			System.String label = folder.getName();
			genrap.ufn.intf.types.AttrRefArray children = enclosingInstance.entityUtils.getSafeFolderChildren(enclosingInstance.melvoRoIntf, folder);
			genrap.ui.compLib.types.TreeChildren treeChildren = null;
			if (children.size() > 0)
			{
				treeChildren = genrap.ui.compLib.types.TreeChildren.createLazy();
			}
			else
				treeChildren = genrap.ui.compLib.types.TreeChildren.createNone();
			
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createFolder(folder);
			return enclosingInstance.createNode(id, label, SelectEntityFieldsTree.ICON_FOLDER, data, treeChildren);
		}
		
		/// <summary>
		/// Groups follow getAllAggrFuncs order and are not sorted. Each id is the function's index,
		/// so an entity with no numeric attributes yields only Min "2" and Max "3", with no gaps
		/// filled.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNodes createAggrNodes(genrap.ui.appLogic.erschema.types.ToEntityRel rel)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs = enclosingInstance.entityUtils.getAttrOrExprArray(enclosingInstance.melvoRoIntf, rel.getToEntity());
			genrap.ui.compLib.types.TreeViewNodes nodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			genrap.odl.intf.types.expr.AggrFunction[] aggrFunction = getAllAggrFuncs();
			for (System.Int32 i = 0; i < aggrFunction.Length; i++)
			{
				genrap.odl.intf.types.expr.AggrFunction fun = aggrFunction[i];
				ocean.common.Err.errN(fun);
				
				genrap.ui.compLib.types.TreeViewNode node = enclosingInstance.tryCreateAggrNode(attrs, fun, i, rel.getToEntity());
				if (node != null)
				{
					nodes = nodes.add(node);
				}
			}
			
			return nodes;
		}
		
		/// <summary>
		/// Returns null when no attribute fits fun. Otherwise the group's children are built
		/// eagerly with a fresh generator, so ids restart at "0" inside each group. The children
		/// include the entity's folders as well, which getAggrAttrPath allows for.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode tryCreateAggrNode(genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs, genrap.odl.intf.types.expr.AggrFunction fun, System.Int32 id, genrap.odl.intf.types.expr.EntityRef entRef)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			attrs = SelectEntityFieldsTree.filterAttrs(attrs, fun);
			genrap.ui.compLib.types.TreeViewNode node;
			if (attrs.size() == 0)
			{
				node = null;
			}
			else
			{
				genrap.ui.compLib.types.TreeViewNodes nodes = enclosingInstance.createAttrNodes(attrs, new SelectEntityFieldsTree.UniqueIdGen(), entRef);
				genrap.ui.compLib.types.TreeChildren children = genrap.ui.compLib.types.TreeChildren.createChildren(nodes);
				System.String label = enclosingInstance.getAggrLabel(fun);
				genrap.ui.appLogic.mgrs.types.ColSelTreeNode data = genrap.ui.appLogic.mgrs.types.ColSelTreeNode.createAggr(fun);
				node = enclosingInstance.createNode("" + id, label, SelectEntityFieldsTree.ICON_AGGR, data, children);
			}
			return node;
		}
		
		/// <summary>
		/// The label is the UF name of the link's relation in its direction, so a relation and its
		/// inverse can get different labels.
		/// </summary>
		private System.String getRelTreeLabel(genrap.ui.appLogic.erschema.types.ToEntityRel rel)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.odl.intf.types.expr.RelLink link = rel.getLink();
			return genrap.ufn.UFNFactory.create().getLinkUFName(this.ufn, link.getRelRef(), link.getForward());
		}
		
		/// <summary>
		/// Each function's label comes from the dictionary; a function outside the four known ones
		/// is an error.
		/// </summary>
		private System.String getAggrLabel(genrap.odl.intf.types.expr.AggrFunction fun)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			System.String label;
			if (fun.isSum())
			{
				label = SelectEntityFieldsTree.asString(enclosingInstance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSumFilter()));
			}
			else if (fun.isAvg())
			{
				label = SelectEntityFieldsTree.asString(enclosingInstance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAvgFilter()));
			}
			else if (fun.isMax())
			{
				label = SelectEntityFieldsTree.asString(enclosingInstance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMaxFilter()));
			}
			else if (fun.isMin())
			{
				label = SelectEntityFieldsTree.asString(enclosingInstance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMinFilter()));
			}
			else
				throw ocean.common.Err.errM(fun);
			
			return label;
		}
		
		/// <summary>
		/// Every node here is read-only and uses the same image for both icon slots.
		/// </summary>
		private genrap.ui.compLib.types.TreeViewNode createNode(System.String id, System.String label, genrap.ui.framework.types.Image icon, genrap.ui.appLogic.mgrs.types.ColSelTreeNode data, genrap.ui.compLib.types.TreeChildren children)
		{
			return genrap.ui.compLib.types.TreeViewNode.create(id, label, genrap.ui.compLib.types.EditableOption.createNo(), icon, icon, null, data, children);
		}
		
		/// <summary>
		/// This order sets the aggregate group ids: Sum "0", Avg "1", Min "2", Max "3". Reordering
		/// it changes the ids of every group.
		/// </summary>
		private static genrap.odl.intf.types.expr.AggrFunction[] getAllAggrFuncs()
		{
			genrap.odl.intf.types.expr.AggrFunction[] aggrFunction;
			aggrFunction = new genrap.odl.intf.types.expr.AggrFunction[4];
			aggrFunction[0] = genrap.odl.intf.types.expr.AggrFunction.createSum();
			aggrFunction[1] = genrap.odl.intf.types.expr.AggrFunction.createAvg();
			aggrFunction[2] = genrap.odl.intf.types.expr.AggrFunction.createMin();
			aggrFunction[3] = genrap.odl.intf.types.expr.AggrFunction.createMax();
			
			return aggrFunction;
		}
		
		/// <summary>
		/// Keeps the original order and only the attributes whose data type suits fun.
		/// </summary>
		private static genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray filterAttrs(genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs, genrap.odl.intf.types.expr.AggrFunction fun)
		{
			genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray selected = genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray.EMPTY;
			for (System.Int32 i = 0; i < attrs.size(); i++)
			{
				genrap.ui.appLogic.erschema.types.EntityAttrOrExpr attr = attrs.get(i);
				if (typesMatch(attr.getType(), fun))
				{
					selected = selected.add(attr);
				}
			}
			
			return selected;
		}
		
		/// <summary>
		/// The dictionary entry's model value must be a string; any other type fails the cast.
		/// </summary>
		private static System.String asString(ocean.models.Model model)
		{
			return (System.String) model.get();
		}
		
		/// <summary>
		/// Sum and Avg need a numeric type, while Min and Max accept every type. A string attribute
		/// therefore appears under Min and Max but not under Sum or Avg.
		/// </summary>
		private static System.Boolean typesMatch(genrap.odl.intf.types.datatypes.DataType type, genrap.odl.intf.types.expr.AggrFunction fun)
		{
			bool match;
			if (fun.isSum() || fun.isAvg())
			{
				match = isNumeric(type);
			}
			else if (fun.isMax() || fun.isMin())
			{
				match = true;
			}
			else
				throw ocean.common.Err.errM(fun);
			
			return match;
		}
		
		/// <summary>
		/// Integer and decimal count as numeric; boolean, string, datetime and error types do not.
		/// A type outside these is an error, so a new data type must be added here.
		/// </summary>
		private static System.Boolean isNumeric(genrap.odl.intf.types.datatypes.DataType type)
		{
			bool isNumeric;
			if (type.isInteger() || type.isDecimal())
			{
				isNumeric = true;
			}
			else if (type.isBoolean() || type.isString() || type.isDatetime())
			{
				isNumeric = false;
			}
			else if (type.isError())
			{
				isNumeric = false;
			}
			else
				throw ocean.common.Err.errM(type);
			
			return isNumeric;
		}
		
		/// <summary>
		/// Copies to an array, sorts it with LabelComparator, and builds a new collection, because
		/// the node collection itself is not sorted in place.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNodes sortByLabel(genrap.ui.compLib.types.TreeViewNodes nodes)
		{
			genrap.ui.compLib.types.TreeViewNode[] nodesArr = getAsArray(nodes);
			ocean.common.Sorter.sort(nodesArr, new LabelComparator());
			
			return getFromArray(nodesArr);
		}
		
		private static genrap.ui.compLib.types.TreeViewNodes getFromArray(genrap.ui.compLib.types.TreeViewNode[] nodesArr)
		{
			genrap.ui.compLib.types.TreeViewNodes nodes = genrap.ui.compLib.types.TreeViewNodes.EMPTY;
			
			for (System.Int32 i = 0; i < nodesArr.Length; i++)
			{
				genrap.ui.compLib.types.TreeViewNode node = nodesArr[i];
				ocean.common.Err.errN(node);
				
				nodes = nodes.add(node);
			}
			return nodes;
		}
		
		private static genrap.ui.compLib.types.TreeViewNode[] getAsArray(genrap.ui.compLib.types.TreeViewNodes nodes)
		{
			System.Int32 size = nodes.size();
			genrap.ui.compLib.types.TreeViewNode[] nodesArr = new genrap.ui.compLib.types.TreeViewNode[size];
			for (System.Int32 i = 0; i < size; i++)
			{
				nodesArr[i] = nodes.get(i);
			}
			return nodesArr;
		}

		/// <summary>
		/// Callers use the result without a null check, so the pointer is expected to resolve in
		/// nodes.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNode findNode(genrap.ui.compLib.types.TreeViewNodes nodes, genrap.ui.compLib.types.TreeNodePtr ptr)
		{
			genrap.ui.compLib.types.TreeViewNode node = genrap.ui.appLogic.helpers.TreeViewHelper.tryFindTreeNode(nodes, ptr);
			ocean.common.Err.errN(node);
			
			return node;
		}
		
		/// <summary>
		/// Nodes without attached data give null instead of failing the cast.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.ColSelTreeNode tryGetTreeData(genrap.ui.compLib.types.TreeViewNode node)
		{
			schema.runtime.datatypes.ImmObject treeData = node.tryGetData();
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode asTreeData;
			if (treeData != null)
				asTreeData = (genrap.ui.appLogic.mgrs.types.ColSelTreeNode) treeData;
			else
				asTreeData = null;
			
			return asTreeData;
		}
		
		/// <summary>
		/// Casts without a check; the model must hold a dialog state.
		/// </summary>
		private static genrap.ui.compLib.types.SelectEntityFieldsDialogState getStateModel(ocean.models.SimpleModel stateSM)
		{
			return (genrap.ui.compLib.types.SelectEntityFieldsDialogState) stateSM.getModel().get();
		}
		
		/// <summary>
		/// A node with no data and any non-attribute kind both count as not an attribute. An
		/// unknown kind of data is an error, so a new node kind must be handled here.
		/// </summary>
		private static System.Boolean isAttrNode(genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeViewNodes rootNodes)
		{
			genrap.ui.compLib.types.TreeViewNode node = findNode(rootNodes, selected);
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSel = tryGetTreeData(node);
			bool isAttr;
			if (colSel == null)
			{
				isAttr = false;
			}
			else if (colSel.isAttrOrExpr())
			{
				isAttr = true;
			}
			else if (colSel.isAggr() || colSel.isSingleRel() || colSel.isMultiRel() || colSel.isFolder())
			{
				isAttr = false;
			}
			else
				throw ocean.common.Err.errM(colSel);
			
			return isAttr;
		}
		
		
		/// <summary>
		/// Each saved field is located in the tree, and fields that cannot be found are dropped
		/// without notice. Only when none are found is the default selection used instead. The view
		/// starts with no expanded nodes.
		/// </summary>
		private genrap.ui.compLib.types.MultiSelTreeView figureSelections(genrap.ui.compLib.types.TreeViewNodes rootNodes, genrap.ufn.intf.types.DefaultFields selectedFields)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeNodesPtr selectedPaths = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
			SelectEntityFieldsTree.LazyTreeAccessor treeAccessor = new SelectEntityFieldsTree.LazyTreeAccessor(this, rootNodes);
			for (System.Int32 i = 0; i < selectedFields.size(); i++)
			{
				genrap.ufn.intf.types.DefaultField field = selectedFields.get(i);
				genrap.ui.compLib.types.TreeNodePtr ptr = enclosingInstance.tryFindField(field, treeAccessor);
				if (ptr != null)
				{
					selectedPaths = selectedPaths.add(ptr);
				}
			}
			if (selectedPaths.size() == 0)
			{
				selectedPaths = enclosingInstance.createDefaultSelection(rootNodes, treeAccessor);
			}
			
			// The accessor's roots are used instead of rootNodes because locating fields may have
			// expanded lazy levels. The selected pointers pass through those levels, so the
			// original roots would lack their nodes.
			genrap.ui.compLib.types.MultiSelTreeView treeView = genrap.ui.compLib.types.MultiSelTreeView.create(selectedPaths, treeAccessor.getRoots(), false, genrap.ui.compLib.types.TreeNodePtrSet.EMPTY);
			
			return treeView;
		}
		
		/// <summary>
		/// Scans the root level in order. The first non-empty folder returns a selection from that
		/// folder alone. Otherwise root attributes are taken until DEF_SELECTED_FIELDS is reached,
		/// and nodes without data are added as well.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodesPtr createDefaultSelection(genrap.ui.compLib.types.TreeViewNodes rootNodes, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeNodesPtr selectedPtrs = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
			for (System.Int32 i = 0; i < rootNodes.size(); i++)
			{
				genrap.ui.compLib.types.TreeViewNode node = rootNodes.get(i);
				
				// Returns at once: anything gathered before this folder is dropped and the
				// folder's children become the whole selection.
				if (enclosingInstance.isNotEmptyFolder(node))
				{
					return enclosingInstance.createSelectionFromFolder(node, treeAccessor);
				}
				// A one-step pointer, because only root-level nodes are checked here.
				genrap.ui.compLib.types.TreeNodePtr pointer = genrap.ui.compLib.types.TreeNodePtr.EMPTY.add(node.getId());
				if (enclosingInstance.isEmptyViewNode(pointer, rootNodes))
				{
					selectedPtrs = selectedPtrs.add(pointer);
					continue;
				}
				if (isAttrNode(pointer, rootNodes))
				{
					selectedPtrs = selectedPtrs.add(pointer);
					// The count includes every pointer added so far, and the loop stops only right
					// after adding an attribute. For five root attributes and nothing else, all
					// five are picked and the loop ends.
					if (selectedPtrs.size() == DEF_SELECTED_FIELDS)
					{
						break;
					}
				}
			}
			
			return selectedPtrs;
		}
		
		/// <summary>
		/// Empty means the node carries no data object, not that it has no children.
		/// </summary>
		private System.Boolean isEmptyViewNode(genrap.ui.compLib.types.TreeNodePtr ptr, genrap.ui.compLib.types.TreeViewNodes rootNodes)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNode viewNode = findNode(rootNodes, ptr);
			return viewNode.tryGetData() == null ? true : false;
		}
		
		/// <summary>
		/// Expands the folder through the accessor, which updates the accessor's roots, and takes
		/// its first children in label order up to DEF_SELECTED_FIELDS. Each pointer has two steps:
		/// folder id then child id.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodesPtr createSelectionFromFolder(genrap.ui.compLib.types.TreeViewNode node, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeNodesPtr selectedPtrs = genrap.ui.compLib.types.TreeNodesPtr.EMPTY;
			genrap.ui.compLib.types.TreeNodePtr pointer = genrap.ui.compLib.types.TreeNodePtr.EMPTY.add(node.getId());
			genrap.ufn.intf.types.UFFolder folder = SelectEntityFieldsTree.tryAsFolder(node);
			ocean.common.Err.errN(folder);
			
			genrap.ui.compLib.types.TreeViewNodes children = treeAccessor.getChildren(pointer);
			for (System.Int32 i = 0; i < children.size() && i < DEF_SELECTED_FIELDS; i++)
			{
				selectedPtrs = selectedPtrs.add(pointer.add(children.get(i).getId()));
			}
			
			return selectedPtrs;
		}
		
		/// <summary>
		/// Non-empty is decided from EntityUtils' folder children, not from the node's children,
		/// which may not be built yet.
		/// </summary>
		private System.Boolean isNotEmptyFolder(genrap.ui.compLib.types.TreeViewNode node)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ufn.intf.types.UFFolder folder = SelectEntityFieldsTree.tryAsFolder(node);
			bool select;
			if (folder == null)
			{
				select = false;
			}
			else
				select = enclosingInstance.entityUtils.getSafeFolderChildren(enclosingInstance.melvoRoIntf, folder).size() > 0 ? true : false;
			
			return select;
		}
		
		/// <summary>
		/// Nodes without data are not folders.
		/// </summary>
		private static genrap.ufn.intf.types.UFFolder tryAsFolder(genrap.ui.compLib.types.TreeViewNode node)
		{
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSel = tryGetTreeData(node);
			return colSel == null ? null : tryAsFolder(colSel);
		}
		
		/// <summary>
		/// Every known non-folder kind gives null; an unknown kind is an error.
		/// </summary>
		private static genrap.ufn.intf.types.UFFolder tryAsFolder(genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSel)
		{
			genrap.ufn.intf.types.UFFolder result;
			if (colSel.isAttrOrExpr() || colSel.isAggr() || colSel.isSingleRel() || colSel.isMultiRel())
			{
				result = null;
			}
			else if (colSel.isFolder())
			{
				result = colSel.asFolder();
			}
			else
				throw ocean.common.Err.errM(colSel);
			
			return result;
		}
		
		
		/// <summary>
		/// Splits the saved path into its relation links and an optional aggregate function before
		/// the tree is searched.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryFindField(genrap.ufn.intf.types.DefaultField field, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.odl.intf.types.query.ScalarLinkPath pointer = field.getLinkPath();
			
			genrap.odl.intf.types.expr.LinkPath linkPath;
			genrap.odl.intf.types.expr.AggrFunction aggrFun;
			if (pointer.isAggr())
			{
				genrap.odl.intf.types.query.AggrLinkPath aggrDef = pointer.asAggr();
				linkPath = aggrDef.getLinkPath();
				aggrFun = aggrDef.getAggrKind();
			}
			else if (pointer.isSimple())
			{
				linkPath = pointer.asSimple();
				aggrFun = null;
			}
			else
				throw ocean.common.Err.errM(pointer);
			
			return enclosingInstance.tryFindField(linkPath, aggrFun, field.getAttrOrExpr(), treeAccessor);
		}

		/// <summary>
		/// Resolves in three stages: walk the relation links from the roots, then step into the
		/// aggregate group if there is one, then find the attribute. Field X under Sum across link
		/// L resolves to [L node id, "0", X id], or with a folder between them [L node id, "0",
		/// folder id, X id].
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryFindField(genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.expr.AggrFunction funOrNull, genrap.ufn.intf.types.AttrOrExpr attrOrExpr, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeNodePtr parentPtr = enclosingInstance.tryWalkRelLink(genrap.ui.compLib.types.TreeNodePtr.EMPTY, path, treeAccessor, treeAccessor.getRoots());
			if (parentPtr == null)
				return null;
			
			genrap.ui.compLib.types.TreeNodePtr aggrPtr;
			if (funOrNull != null)
			{
				aggrPtr = enclosingInstance.tryFindAggr(parentPtr, funOrNull, treeAccessor);
				if (aggrPtr == null)
					return null;
			}
			else
				aggrPtr = parentPtr;
			
			return enclosingInstance.tryFindAttr(aggrPtr, attrOrExpr, treeAccessor);
		}
		
		/// <summary>
		/// Looks at the direct children first and then one level down inside folders. A match
		/// directly on this level wins over a match in a folder.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryFindAttr(genrap.ui.compLib.types.TreeNodePtr parentPtr, genrap.ufn.intf.types.AttrOrExpr attrOrExpr, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes children = treeAccessor.getChildren(parentPtr);
			genrap.ui.compLib.types.TreeViewNode foundNode = SelectEntityFieldsTree.tryFindShallow(children, attrOrExpr);
			if (foundNode == null)
			{
				genrap.ui.compLib.types.TreeNodePtr ptrInFolder = enclosingInstance.tryFindNodeInFolder(treeAccessor, children, parentPtr, attrOrExpr);
				if (ptrInFolder == null)
					return null;
				else
					return ptrInFolder;
			}
			else
				return parentPtr.add(foundNode.getId());
		}
		
		/// <summary>
		/// Only folder nodes at this level are expanded and searched, and the first match wins.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryFindNodeInFolder(SelectEntityFieldsTree.LazyTreeAccessor treeAccessor, genrap.ui.compLib.types.TreeViewNodes nodes, genrap.ui.compLib.types.TreeNodePtr parentPtr, genrap.ufn.intf.types.AttrOrExpr attrOrExpr)
		{
			// Every folder on the level is expanded through the accessor while searching, so the
			// accessor's roots can grow even when nothing matches.
			SelectEntityFieldsTree enclosingInstance = this;
			for (System.Int32 i = 0; i < nodes.size(); i++)
			{
				genrap.ui.compLib.types.TreeViewNode folder = nodes.get(i);
				if (!SelectEntityFieldsTree.isFolder(folder))
					continue;
				genrap.ui.compLib.types.TreeNodePtr folderPtr = parentPtr.add(folder.getId());
				genrap.ui.compLib.types.TreeViewNodes childrenInFolder = treeAccessor.getChildren(folderPtr);
				genrap.ui.compLib.types.TreeViewNode expectedNode = SelectEntityFieldsTree.tryFindShallow(childrenInFolder, attrOrExpr);
				if (expectedNode != null)
				{
					return folderPtr.add(expectedNode.getId());
				}
			}

			return null;
		}
		
		/// <summary>
		/// Aggregate groups sit directly under a to-many relation node; their children were built
		/// eagerly, so later lookups need no expansion.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryFindAggr(genrap.ui.compLib.types.TreeNodePtr parentPtr, genrap.odl.intf.types.expr.AggrFunction fun, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor)
		{
			genrap.ui.compLib.types.TreeViewNodes children = treeAccessor.getChildren(parentPtr);
			genrap.ui.compLib.types.TreeViewNode foundNode = SelectEntityFieldsTree.tryFindShallow(children, fun);
			if (foundNode == null)
			{
				return null;
			}
			else
				return parentPtr.add(foundNode.getId());
		}
		
		/// <summary>
		/// Consumes one link per level. If a link has no matching relation node on its level, the
		/// whole field cannot be found and null is returned.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryWalkRelLink(genrap.ui.compLib.types.TreeNodePtr parentPtr, genrap.odl.intf.types.expr.LinkPath path, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor, genrap.ui.compLib.types.TreeViewNodes currLevel)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			if (path.size() == 0)
			{
				return parentPtr;
			}
			else
			{
				genrap.odl.intf.types.expr.RelLink link = path.get(0);
				genrap.ui.compLib.types.TreeViewNode node = SelectEntityFieldsTree.tryFindShallow(currLevel, link);
				if (node == null)
					return null;
				else
				{
					parentPtr = parentPtr.add(node.getId());
					// The matched node's children may still be lazy, so the overload below
					// resolves them through the accessor before the next link is matched.
					return enclosingInstance.tryWalkRelLink(parentPtr, path.remove(0), treeAccessor, node.getChildren());
				}
			}
		}
		
		/// <summary>
		/// With links left, a leaf ends the walk with null, lazy children are built through the
		/// accessor, and concrete children are used as they are.
		/// </summary>
		private genrap.ui.compLib.types.TreeNodePtr tryWalkRelLink(genrap.ui.compLib.types.TreeNodePtr parentPtr, genrap.odl.intf.types.expr.LinkPath path, SelectEntityFieldsTree.LazyTreeAccessor treeAccessor, genrap.ui.compLib.types.TreeChildren children)
		{
			SelectEntityFieldsTree enclosingInstance = this;
			genrap.ui.compLib.types.TreeViewNodes currLevel;
			if (path.size() == 0)
			{
				return parentPtr;
			}
			else if (children.isNone())
				return null;
			else
			{
				if (children.isLazy())
					currLevel = treeAccessor.getChildren(parentPtr);
				else if (children.isChildren())
					currLevel = children.asChildren();
				else
					throw ocean.common.Err.errM(children);

				return enclosingInstance.tryWalkRelLink(parentPtr, path, treeAccessor, currLevel);
			}
		}
		
		/// <summary>
		/// Searches only the given level, and the first node whose relation link equals link wins.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNode tryFindShallow(genrap.ui.compLib.types.TreeViewNodes nodes, genrap.odl.intf.types.expr.RelLink link)
		{
			for (System.Int32 i = 0; i < nodes.size(); i++)
			{
				genrap.ui.compLib.types.TreeViewNode foundNode = nodes.get(i);
				genrap.odl.intf.types.expr.RelLink readLink = SelectEntityFieldsTree.tryExtractRel(foundNode);
				if (readLink != null && readLink.eq(link))
				{
					return foundNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches only the given level, and the first aggregate group whose function equals fun
		/// wins.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNode tryFindShallow(genrap.ui.compLib.types.TreeViewNodes nodes, genrap.odl.intf.types.expr.AggrFunction fun)
		{
			for (System.Int32 i = 0; i < nodes.size(); i++)
			{
				genrap.ui.compLib.types.TreeViewNode foundNode = nodes.get(i);
				genrap.odl.intf.types.expr.AggrFunction aggr = SelectEntityFieldsTree.tryExtractAggr(foundNode);
				if (aggr != null && aggr.eq(fun))
				{
					return foundNode;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Searches only the given level, and the first attribute or expression node equal to
		/// attrOrExpr wins; folders are not searched.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNode tryFindShallow(genrap.ui.compLib.types.TreeViewNodes nodes, genrap.ufn.intf.types.AttrOrExpr attrOrExpr)
		{
			for (System.Int32 i = 0; i < nodes.size(); i++)
			{
				genrap.ui.compLib.types.TreeViewNode foundNode = nodes.get(i);
				genrap.ufn.intf.types.AttrOrExpr readAttr = SelectEntityFieldsTree.tryExtractAttr(foundNode);
				if (readAttr != null && readAttr.eq(attrOrExpr))
				{
					return foundNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the function only for aggregate groups. Nodes without data and every other known
		/// kind give null, and an unknown kind is an error.
		/// </summary>
		private static genrap.odl.intf.types.expr.AggrFunction tryExtractAggr(genrap.ui.compLib.types.TreeViewNode node)
		{
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSelTreeNode = tryGetTreeData(node);
			genrap.odl.intf.types.expr.AggrFunction aggrFun;
			if (colSelTreeNode == null)
			{
				aggrFun = null;
			}
			else if (colSelTreeNode.isAttrOrExpr() || colSelTreeNode.isSingleRel() || colSelTreeNode.isMultiRel() || colSelTreeNode.isFolder())
			{
				aggrFun = null;
			}
			else if (colSelTreeNode.isAggr())
			{
				aggrFun = colSelTreeNode.asAggr();
			}
			else
				throw ocean.common.Err.errM(colSelTreeNode);
			
			return aggrFun;
		}
		
		/// <summary>
		/// Both to-one and to-many relation nodes give their link; every other known kind gives
		/// null.
		/// </summary>
		private static genrap.odl.intf.types.expr.RelLink tryExtractRel(genrap.ui.compLib.types.TreeViewNode node)
		{
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSelTreeNode = tryGetTreeData(node);
			genrap.odl.intf.types.expr.RelLink link;
			if (colSelTreeNode == null)
			{
				link = null;
			}
			else if (colSelTreeNode.isAttrOrExpr() || colSelTreeNode.isFolder())
			{
				link = null;
			}
			else if (colSelTreeNode.isAggr())
			{
				link = null;
			}
			else if (colSelTreeNode.isSingleRel())
			{
				link = colSelTreeNode.asSingleRel().getLink();
			}
			else if (colSelTreeNode.isMultiRel())
			{
				link = colSelTreeNode.asMultiRel().getLink();
			}
			else
				throw ocean.common.Err.errM(colSelTreeNode);
			
			return link;
		}
		
		/// <summary>
		/// Only attribute and expression nodes give a value; an unknown kind of data is an error.
		/// </summary>
		private static genrap.ufn.intf.types.AttrOrExpr tryExtractAttr(genrap.ui.compLib.types.TreeViewNode node)
		{
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSelTreeNode = tryGetTreeData(node);
			genrap.ufn.intf.types.AttrOrExpr attr;
			if (colSelTreeNode == null)
			{
				attr = null;
			}
			else if (colSelTreeNode.isAttrOrExpr())
			{
				attr = colSelTreeNode.asAttrOrExpr();
			}
			else if (colSelTreeNode.isAggr() || colSelTreeNode.isSingleRel() || colSelTreeNode.isMultiRel())
			{
				attr = null;
			}
			else if (colSelTreeNode.isFolder())
			{
				attr = null;
			}
			else
				throw ocean.common.Err.errM(colSelTreeNode);
			
			return attr;
		}
		
		/// <summary>
		/// Turns a selected pointer into the attribute, the link path that reaches it, and the
		/// entity that owns it. Every node along the pointer must already have concrete children,
		/// or the walk fails. Null comes back when the target node has no data.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr tryFigureSelectedData(genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeViewNodes rootNodes, genrap.odl.intf.types.expr.EntityRef baseEntity)
		{
			return SelectEntityFieldsTree.tryGetAttrPath(selected, rootNodes, baseEntity, genrap.odl.intf.types.expr.LinkPath.EMPTY);
		}

		/// <summary>
		/// Consumes the pointer one step at a time. A relation appends its link and moves to the
		/// target entity, a folder adds nothing, and an aggregate hands the rest of the pointer to
		/// getAggrAttrPath. For [to-one r, folder f, attr a], the result is attribute a on r's
		/// target with the simple path [r's link].
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr tryGetAttrPath(genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeViewNodes nodes, genrap.odl.intf.types.expr.EntityRef currEnt, genrap.odl.intf.types.expr.LinkPath currPath)
		{
			// The pointer must have at least one step.
			ocean.common.Err.ensure(selected.size() > 0);
			genrap.ui.compLib.types.TreeNodePtr pointer = SelectEntityFieldsTree.firstPointer(selected);
			// The rest of the pointer after the first step is passed to the level below.
			genrap.ui.compLib.types.TreeNodePtr otherPointers = selected.remove(0);
			genrap.ui.compLib.types.TreeViewNode viewNode = findNode(nodes, pointer);
			
			genrap.ui.appLogic.mgrs.types.ColSelTreeNode colSel = tryGetTreeData(viewNode);
			genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr selectedAttr;
			if (colSel == null)
			{
				selectedAttr = null;
			}
			else if (colSel.isAttrOrExpr())
			{
				selectedAttr = genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr.create(genrap.odl.intf.types.query.ScalarLinkPath.createSimple(currPath), colSel.asAttrOrExpr(), currEnt);
			}
			else if (colSel.isAggr())
			{
				selectedAttr = SelectEntityFieldsTree.getAggrAttrPath(colSel.asAggr(), otherPointers, viewNode, currEnt, currPath);
			}
			else if (colSel.isSingleRel() || colSel.isMultiRel())
			{
				genrap.ui.appLogic.erschema.types.ToEntityRel rel;
				if (colSel.isSingleRel())
				{ 
					rel = colSel.asSingleRel();
				}
				else
				{
					rel = colSel.asMultiRel();
				}
				genrap.odl.intf.types.expr.LinkPath newPath = currPath.add(rel.getLink());
				genrap.odl.intf.types.expr.EntityRef newEnt = rel.getToEntity();
				selectedAttr = SelectEntityFieldsTree.tryGetAttrPathForLink(otherPointers, viewNode, newEnt, newPath);
			}
			else if (colSel.isFolder())
			{
				selectedAttr = SelectEntityFieldsTree.tryGetAttrPathForLink(otherPointers, viewNode, currEnt, currPath);
			}
			else
				throw ocean.common.Err.errM(colSel);
			return selectedAttr;
		}

		/// <summary>
		/// selected is the pointer left after the aggregate step. Its first step is an attribute or
		/// a folder; for a folder, the second step names the attribute inside it. The link path
		/// ends at the to-many relation, and the entity is that relation's target.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr getAggrAttrPath(genrap.odl.intf.types.expr.AggrFunction fun, genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeViewNode node, genrap.odl.intf.types.expr.EntityRef currEnt, genrap.odl.intf.types.expr.LinkPath currPath)
		{
			genrap.ui.compLib.types.TreeNodePtr pointer = firstPointer(selected);
			genrap.ui.compLib.types.TreeViewNodes children = getChildren(node);
			genrap.ui.compLib.types.TreeViewNode aggrNode = findNode(children, pointer);

			// Folders appear under aggregate groups because tryCreateAggrNode builds its children
			// with createAttrNodes, which adds the entity's folders.
			if (isFolder(aggrNode))
				aggrNode = findAttrNodeInFolder(aggrNode, secondPointer(selected));

			genrap.ufn.intf.types.AttrOrExpr attrOrExpr = tryExtractAttr(aggrNode);
			// The step under the aggregate must end at an attribute or expression node.
			ocean.common.Err.errN(attrOrExpr);
			
			genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr selectedAttr;
			selectedAttr = genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr.create(genrap.odl.intf.types.query.ScalarLinkPath.mkAggr(currPath, fun), attrOrExpr, currEnt);
			return selectedAttr;
		}

		/// <summary>
		/// The folder must already hold concrete children; a folder that is lazy or empty here is
		/// an error.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNode findAttrNodeInFolder(genrap.ui.compLib.types.TreeViewNode folderNode, genrap.ui.compLib.types.TreeNodePtr ptr)
		{
			genrap.ui.compLib.types.TreeChildren treeChild = folderNode.getChildren();
			genrap.ui.compLib.types.TreeViewNodes childNodes = tryAsChildren(treeChild);
			ocean.common.Err.errN(childNodes);
			
			return findNode(childNodes, ptr);
		}
		
		/// <summary>
		/// Null for lazy or leaf nodes, so callers can tell nodes whose children are not built from
		/// expanded ones.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNodes tryAsChildren(genrap.ui.compLib.types.TreeChildren children)
		{
			genrap.ui.compLib.types.TreeViewNodes result;
			if (children.isLazy() || children.isNone())
			{
				result = null;
			}
			else if (children.isChildren())
			{
				result = children.asChildren();
			}
			else
				throw ocean.common.Err.errM(children);
			
			return result;
		}
		
		private static System.Boolean isFolder(genrap.ui.compLib.types.TreeViewNode node)
		{
			return SelectEntityFieldsTree.tryAsFolder(node) != null ? true : false;
		}
		
		/// <summary>
		/// The parent must already be expanded. A leaf or lazy parent is an error here, because
		/// this static walk cannot build children.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr tryGetAttrPathForLink(genrap.ui.compLib.types.TreeNodePtr childPtr, genrap.ui.compLib.types.TreeViewNode parent, genrap.odl.intf.types.expr.EntityRef currEnt, genrap.odl.intf.types.expr.LinkPath currPath)
		{
			genrap.ui.compLib.types.TreeChildren children = parent.getChildren();
			if (children.isNone() || children.isLazy())
				throw ocean.common.Err.err();
			
			genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr selected;
			if (children.isChildren())
			{
				selected = SelectEntityFieldsTree.tryGetAttrPath(childPtr, children.asChildren(), currEnt, currPath);
			}
			else
				throw ocean.common.Err.errM(children);
			
			return selected;
		}
		
		/// <summary>
		/// Same rule as tryGetAttrPathForLink: the node must have concrete children.
		/// </summary>
		private static genrap.ui.compLib.types.TreeViewNodes getChildren(genrap.ui.compLib.types.TreeViewNode parent)
		{
			genrap.ui.compLib.types.TreeChildren children = parent.getChildren();
			if (children.isNone() || children.isLazy())
				throw ocean.common.Err.err();
			
			genrap.ui.compLib.types.TreeViewNodes nodes;
			if (children.isChildren())
			{
				nodes = children.asChildren();
			}
			else
				throw ocean.common.Err.errM(children);
			
			return nodes;
		}
		
		/// <summary>
		/// Builds a one-step pointer from the first id, which findNode then uses on one level.
		/// </summary>
		private static genrap.ui.compLib.types.TreeNodePtr firstPointer(genrap.ui.compLib.types.TreeNodePtr ptr)
		{
			return genrap.ui.compLib.types.TreeNodePtr.EMPTY.add(ptr.get(0));
		}
		
		private static genrap.ui.compLib.types.TreeNodePtr secondPointer(genrap.ui.compLib.types.TreeNodePtr ptr)
		{
			// Requires at least two steps, so used after a folder step it needs the attribute step
			// that follows.
			ocean.common.Err.ensure(ptr.size() > 1);
			
			return genrap.ui.compLib.types.TreeNodePtr.EMPTY.add(ptr.get(1));
		}
	}
}
