/*
 * Converts tree-view data between three type families: the UFS and Outline types, and the
 * component-library types the tree widget uses. It also converts file-system paths between two
 * FSPath types. Each converter builds a fresh target collection from EMPTY, adding or putting
 * converted items in source order and recursing into nested children and expanded-path sets.
 * Variant types are matched case by case, and any case not listed raises Err.errM. The comp-lib
 * results are the kinds of node lists, paths and expanded-path sets that TreeViewHelper works on.
 */
namespace genrap.ui.appLogic.helpers
{
	using schema.runtime.datatypes;
	using ocean.common;

	using genrap.logic.intf.appliers;

	using UFSTypes = genrap.ufscomp.types;
	using OutlineTypes = genrap.outlinecomp.types;
	using CompLibTypes = genrap.ui.compLib.types;

	using CompLibPath = genrap.ui.compLib.types.FSPath;
	using IntfPath = genrap.logic.intf.appliers.FSPath;

	using CompLibImage = genrap.ui.framework.types.Image;

	public class TypeConverter
	{
	#region Inter-comp type conversions

		/// <summary>
		/// A null path maps to null; otherwise only the path string is carried over, as in
		/// fromCompLib below.
		/// </summary>
		public static CompLibPath toCompLib( IntfPath fsPathOrNull )
		{
			if( fsPathOrNull == null )
				return null;
			else
				return CompLibPath.create( fsPathOrNull.getPath() );
			
		}

		public static IntfPath fromCompLib( CompLibPath fsPathOrNull )
		{
			if( fsPathOrNull == null )
				return null;
			else
				return IntfPath.create( fsPathOrNull.getPath() );
		}

		/// <summary>
		/// Keeps node order, and converts each node together with its whole loaded subtree.
		/// </summary>
		public static CompLibTypes.TreeViewNodes toCompLib( UFSTypes.TreeViewNodes nodes )
		{
			CompLibTypes.TreeViewNodes compLibNodes = CompLibTypes.TreeViewNodes.EMPTY;

			for( int i=0, ci=nodes.size(); i < ci; i++ )
				compLibNodes = compLibNodes.add( toCompLib( nodes.get( i ) ) );
			return compLibNodes;
		}

		/// <summary>
		/// The one icon image is passed for both image arguments of create. Lazy children stay
		/// lazy, so only levels that are already loaded get converted. The UFS data payload becomes
		/// the node's ImmObject data, which TreeViewHelper.tryExpand later hands to the expander.
		/// </summary>
		private static CompLibTypes.TreeViewNode toCompLib( UFSTypes.TreeViewNode node )
		{
			CompLibImage icon = getIcon( node.getIcon() );
			return CompLibTypes.TreeViewNode.create( node.getId(), node.getTextToDisplay(),
				toCompLib( node.getEditableOption() ), icon, icon, node.tryGetTooltip(),
				tryConvert( node.tryGetData() ), toCompLib( node.getChildren() ) );
		}

		/// <summary>
		/// Unwraps whichever variant is set and returns its payload as an ImmObject. A null node
		/// gives null data, which makes tryExpand skip that node.
		/// </summary>
		private static ImmObject tryConvert( UFSTypes.UFSTreeNode nodeOrNull )
		{
			if( nodeOrNull == null )
				return null;
			else if( nodeOrNull.isSelElem() )
				return nodeOrNull.asSelElem();
			else if( nodeOrNull.isSchemaWithProperty() )
				return nodeOrNull.asSchemaWithProperty();
			else if( nodeOrNull.isEntity() )
				return nodeOrNull.asEntity();
			else
				throw Err.errM( nodeOrNull );
		}

		/// <summary>
		/// The Yes case keeps its payload; the No case carries none.
		/// </summary>
		private static CompLibTypes.EditableOption toCompLib( UFSTypes.EditableOption editableOption )
		{
			if( editableOption.isYes() )
				return CompLibTypes.EditableOption.createYes( editableOption.asYes() );
			else if( editableOption.isNo() )
				return CompLibTypes.EditableOption.createNo();
			else
				throw Err.errM( editableOption );
		}

		/// <summary>
		/// Maps None, Lazy and Children one to one, recursing only into Children.
		/// </summary>
		private static CompLibTypes.TreeChildren toCompLib( UFSTypes.TreeChildren children )
		{
			if( children.isNone() )
				return CompLibTypes.TreeChildren.createNone();
			else if( children.isLazy() )
				return CompLibTypes.TreeChildren.createLazy();
			else if( children.isChildren() )
				return CompLibTypes.TreeChildren.createChildren(
					toCompLib( children.asChildren() ) );
			else
				throw Err.errM( children );
		}
		

		/// <summary>
		/// Converts only the selected node paths.
		/// </summary>
		public static CompLibTypes.MultiSelection toCompLib( UFSTypes.MultiSelection selection )
		{
			return CompLibTypes.MultiSelection.create(
				toCompLib( selection.getNodes() ) );
		}
		
		/// <summary>
		/// A list of paths, where each path is copied id by id in order.
		/// </summary>
		public static CompLibTypes.TreeNodesPtr toCompLib( UFSTypes.TreeNodesPtr nodes )
		{
			CompLibTypes.TreeNodesPtr result = CompLibTypes.TreeNodesPtr.EMPTY;
			for( int i=0, ci=nodes.size(); i < ci; i++ )
				result = result.add( toCompLib( nodes.get( i ) ) );
			return result;
		}

		private static CompLibTypes.TreeNodePtr toCompLib( UFSTypes.TreeNodePtr ptr )
		{
			CompLibTypes.TreeNodePtr ptrs = CompLibTypes.TreeNodePtr.EMPTY;
			for( int i=0, ci=ptr.size(); i < ci; i++ )
				ptrs = ptrs.add( ptr.get( i ) );
			return ptrs;
		}

		
		/// <summary>
		/// Rebuilds the nested expanded-path structure level by level. Each element keeps its key
		/// and containsThis flag, and its nested set is converted recursively. Null elements
		/// returned by getAll are skipped.
		/// </summary>
		public static CompLibTypes.TreeNodePtrSet toCompLib( UFSTypes.ExpandedNodes expanded )
		{
			CompLibTypes.TreeNodePtrSet targetPaths = CompLibTypes.TreeNodePtrSet.EMPTY;
						
			foreach ( UFSTypes.ExpandedNodesElem elem in expanded.getAll() )
			{
				if( elem != null )
				{
					CompLibTypes.TreeNodePtrSet innerSet = toCompLib( elem.getVal() );
					CompLibTypes.TreeNodePtrSetElem elemOfPtrSet = CompLibTypes.TreeNodePtrSetElem.create( elem.getKey(), elem.getContainsThis(),
						innerSet );
					targetPaths = targetPaths.put( elemOfPtrSet );
				}
			}
			return targetPaths;
		}

		/// <summary>
		/// Inverse of the conversion above, with the same recursion and the same skipping of null
		/// elements.
		/// </summary>
		public static UFSTypes.ExpandedNodes fromCompLib( CompLibTypes.TreeNodePtrSet expPtrs )
		{
			UFSTypes.ExpandedNodes exppPtrs2 = UFSTypes.ExpandedNodes.EMPTY;
						
			foreach ( CompLibTypes.TreeNodePtrSetElem elem in expPtrs.getAll() )
			{
				if( elem != null )
				{
					UFSTypes.ExpandedNodes innerSet = fromCompLib( elem.getChildren() );
					UFSTypes.ExpandedNodesElem elemOfPtrSet = UFSTypes.ExpandedNodesElem.create( elem.getKey(), elem.getContainsThis(),
						innerSet );
					exppPtrs2 = exppPtrs2.put( elemOfPtrSet );
				}
			}
			return exppPtrs2;
		}

		/// <summary>
		/// Inverse of the path-list conversion, done path by path.
		/// </summary>
		public static UFSTypes.TreeNodesPtr fromCompLib( CompLibTypes.TreeNodesPtr ptrs )
		{
			UFSTypes.TreeNodesPtr ptrs2 = UFSTypes.TreeNodesPtr.EMPTY;
			for( int i=0, ci=ptrs.size(); i < ci; i++ )
				ptrs2 = ptrs2.add( fromCompLib( ptrs.get( i ) ) );
			return ptrs2;
		}

		public static UFSTypes.TreeNodePtr fromCompLib( CompLibTypes.TreeNodePtr ptr )
		{
			UFSTypes.TreeNodePtr ptrs2 = UFSTypes.TreeNodePtr.EMPTY;
			for( int i=0, ci=ptr.size(); i < ci; i++ )
				ptrs2 = ptrs2.add( ptr.get( i ) );
			return ptrs2;
		}

		/// <summary>
		/// Same id-by-id copy as fromCompLib, but into the Outline path type.
		/// </summary>
		public static OutlineTypes.TreeNodePtr fromCompLibToOutline( CompLibTypes.TreeNodePtr ptr )
		{
			OutlineTypes.TreeNodePtr ptrs2 = OutlineTypes.TreeNodePtr.EMPTY;
			for( int i=0, ci=ptr.size(); i < ci; i++ )
				ptrs2 = ptrs2.add( ptr.get( i ) );
			return ptrs2;
		}

		/// <summary>
		/// Maps each icon variant to a fixed image, and Entity, StackEntity and ParamEntity all
		/// share GRID. Only Param picks its image from its payload, through
		/// ImageHelper.getValueParamImg. The checks run in order and the first matching variant
		/// wins.
		/// </summary>
		private static CompLibImage getIcon( UFSTypes.Icon icon )
		{
			if( icon.isBullet() )
				return resources.IconsFunc.BULLET;
			else if( icon.isFunc() )
				return resources.IconsFunc.FUNCTION_GRID;
			else if( icon.isFuncWithUfName() )
				return resources.IconsFunc.FUNCTION_GRID_WITH_UFNAME;
			else if( icon.isFolder() )
				return resources.IconsFunc.FOLDER;
			else if( icon.isFunParam() )
				return resources.IconsFunc.BULLET_ARROW;
			else if( icon.isGridWithUfName() )
				return resources.IconsFunc.GRID_WITH_UFNAME;
			else if( icon.isEntity() )
				return resources.IconsFunc.GRID;
			else if( icon.isStackEntity() )
				return resources.IconsFunc.GRID;
			else if( icon.isGroup() )
				return resources.IconsFunc.GROUP;
			else if( icon.isColumnWithUfName() )
				return resources.IconsFunc.COLUMN_WITH_UFNAME;
			else if( icon.isColumns() )
				return resources.IconsFunc.COLUMN;
			else if( icon.isUfExpr() )
				return resources.IconsFunc.ADDED_COLUMN;
			else if( icon.isRelatedGridWithUfNameOneOne() )
				return resources.IconsFunc.RELATED_GRID_WITH_UFNAME_ONE_ONE;
			else if( icon.isRelatedGridWithUfNameOneMany() )
				return resources.IconsFunc.RELATED_GRID_WITH_UFNAME_ONE_MANY;
			else if( icon.isRelatedGridOneOne() )
				return resources.IconsFunc.RELATED_GRID_ONE_ONE;
			else if( icon.isRelatedGridOneMany() )
				return resources.IconsFunc.RELATED_GRID_ONE_MANY;
			else if( icon.isAddedRelatedGridOneOne() )
				return resources.IconsFunc.ADDED_RELATED_GRID_ONE_ONE;
			else if( icon.isAddedRelatedGridOneMany() )
				return resources.IconsFunc.ADDED_RELATED_GRID_ONE_MANY;
			else if( icon.isParam() )
				return ImageHelper.getValueParamImg( icon.asParam() );
			else if( icon.isParamEntity() )
				return resources.IconsFunc.GRID;
			else if( icon.isUserQuery() )
				return resources.IconsFunc.ADDED_GRID;
			else if( icon.isRetrieving() )
				return resources.IconsFunc.REFRESH;
			else if( icon.isAddedRelatedGrid() )
				return resources.IconsFunc.ADDED_RELATED_GRID;
			else if( icon.isUserQueryWithUfName() )
				return resources.IconsFunc.ADDED_GRID_WITH_UF_NAME;
			else
				throw Err.errM( icon );
		}

	#endregion

	#region Outline -> Comp Lib Conversions

		public static CompLibTypes.TreeViewNodes toCompLibFromOutline( OutlineTypes.TreeViewNodes nodes )
		{
			CompLibTypes.TreeViewNodes compLibNodes = CompLibTypes.TreeViewNodes.EMPTY;

			for( int i=0, ci=nodes.size(); i < ci; i++ )
				compLibNodes = compLibNodes.add( toCompLibFromOutline( nodes.get( i ) ) );
			return compLibNodes;
		}

		/// <summary>
		/// Outline nodes are never editable, have no tooltip and carry their expression as data.
		/// Their children are always converted eagerly and never become Lazy, so tryExpand finds
		/// nothing to expand in an outline tree.
		/// </summary>
		private static CompLibTypes.TreeViewNode toCompLibFromOutline( OutlineTypes.TreeViewNode node )
		{
			CompLibImage icon = getIcon( node.getIcon() );
			return CompLibTypes.TreeViewNode.create( node.getId(), node.getTextToDisplay(),
				CompLibTypes.EditableOption.createNo(), icon, icon, null,
				node.getExpr(), convertToChilldren( toCompLibFromOutline( node.getChildren() ) ) );
		}

		/// <summary>
		/// An empty list becomes None rather than empty Children, so a childless outline node is a
		/// leaf, just as tryExpand makes one.
		/// </summary>
		private static CompLibTypes.TreeChildren convertToChilldren( CompLibTypes.TreeViewNodes children )
		{
			if( children.size() == 0 )
				return CompLibTypes.TreeChildren.createNone();
			else
				return CompLibTypes.TreeChildren.createChildren( children );
		}

		/// <summary>
		/// Covers five outline icon variants; any other variant throws.
		/// </summary>
		private static CompLibImage getIcon( OutlineTypes.Icon icon )
		{
			if( icon.isEntity() )
			    return resources.IconsFunc.GRID;
			else if( icon.isChart() )
			    return resources.IconsFunc.CHART;
			else if( icon.isReportExpr() )
			    return resources.IconsFunc.REPORT_EXPR;
			else if( icon.isUnsupportedReportExpr() )
				return resources.IconsFunc.UNSUPPORTED_EXPR;
			else if( icon.isInternalExpr() )
				return resources.IconsFunc.INTERNAL_EXPR;
			else
				throw Err.errM( icon );
		}

		/// <summary>
		/// Copies the path id by id.
		/// </summary>
		public static CompLibTypes.TreeNodePtr toCompLibFromOutline( OutlineTypes.TreeNodePtr ptr )
		{
			CompLibTypes.TreeNodePtr ptrs2 = CompLibTypes.TreeNodePtr.EMPTY;
			for( int i=0, ci=ptr.size(); i < ci; i++ )
				ptrs2 = ptrs2.add( ptr.get( i ) );
			return ptrs2;
		}

		/// <summary>
		/// Same recursive rebuild as the UFS expanded-nodes conversion: keys and containsThis flags
		/// are kept, and null elements are skipped.
		/// </summary>
		public static CompLibTypes.TreeNodePtrSet toCompLibFromOutline( OutlineTypes.ExpandedNodes expanded )
		{
			CompLibTypes.TreeNodePtrSet targetPaths = CompLibTypes.TreeNodePtrSet.EMPTY;
						
			foreach ( OutlineTypes.ExpandedNodesElem elem in expanded.getAll() )
			{
				if( elem != null )
				{
					CompLibTypes.TreeNodePtrSet innerSet = toCompLibFromOutline( elem.getVal() );
					CompLibTypes.TreeNodePtrSetElem elemOfPtrSet = CompLibTypes.TreeNodePtrSetElem.create( elem.getKey(), elem.getContainsThis(),
						innerSet );
					targetPaths = targetPaths.put( elemOfPtrSet );
				}
			}
			return targetPaths;
		}

	#endregion
	}
}
