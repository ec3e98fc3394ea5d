/*
 * Helpers for a tree view stored as nested node lists and addressed by paths of node ids, one id
 * per level. tryFindTreeNode walks a path through loaded children. setTreeViewNode rebuilds every
 * level along a path around a replacement node. tryExpand uses both to fill a lazy node from a
 * caller's expander. The last two methods mark or unmark a path in a separate nested set of
 * expanded paths, without touching the nodes.
 */
namespace genrap.ui.appLogic.helpers
{
	using System;
	using genrap.ui.compLib.types;
	using genrap.logic.intf.appliers;
	using schema.runtime.datatypes;
	using ocean.common;

	public class TreeViewHelper
	{
	#region TryFindTreeNode

		/// <summary>
		/// Returns null for an empty path, for an id not found at some level, or for a node before
		/// the last whose children are None or Lazy, meaning not loaded. Example: path [a, b] finds
		/// a at the top level, then returns b from a's children.
		/// </summary>
		public static TreeViewNode tryFindTreeNode( TreeViewNodes root, TreeNodePtr path )
		{
			if( path.size() == 0 )
			{
				return null;
			}

			for( int i = 0, ci = path.size(); i < ci; i++ )
			{
				int index = findNodeByID( root, path.get( i ) );
				if( index < 0 )
					return null;

				TreeViewNode node = root.get( index );
				if( i == ci - 1 )
					return node;

				TreeChildren children = node.getChildren();
				if( children.isNone() || children.isLazy() )
					return null;
				else if( children.isChildren() )
					root = children.asChildren();
				else
					throw Err.errM( children );
			}
			return null;
		}

		/// <summary>
		/// Returns the index of the first node whose id equals id, or -1 if none matches or either
		/// argument is null.
		/// </summary>
		private static int findNodeByID( TreeViewNodes nodes, /*Nullable*/ string id )
		{
			if( id == null || nodes == null )
				return -1;

			for( int i=0, ci=nodes.size(); i < ci; i++ )
				if( id.Equals( nodes.get( i ).getId() ) )
					return i;
			return -1;
		}

	#endregion

	#region SetTreeViewNode

		public static TreeViewNodes setTreeViewNode( TreeViewNodes root, TreeNodePtr path, TreeViewNode node )
		{
			return doSetTreeViewNode( root, path, 0, node );
		}


		/// <summary>
		/// i is the current depth in path. Each level on the path is stored back with put, and the
		/// lowest level holds the given node in the found slot. A missing id or unloaded children
		/// returns that level unchanged, so an unresolved path changes nothing.
		/// </summary>
		private static TreeViewNodes doSetTreeViewNode( TreeViewNodes n, TreeNodePtr path, int i, TreeViewNode node )
		{
			int index = findNodeByID( n, path.get( i ) );
			
			if( index < 0 )
				return n;

			TreeViewNode tmp;
			if( path.size() == i + 1 )
			{
				tmp = node;
			}
			else
			{
				tmp = n.get( index );
				TreeChildren children = tmp.getChildren();

				if( children.isNone() || children.isLazy() )
					return n;
				else if( children.isChildren() )
				{
					tmp = tmp.setChildren( TreeChildren.createChildren( doSetTreeViewNode( children.asChildren(), path, i + 1, node ) ) );
				}
				else
				{
					throw Err.errM( children );
				}
			}

			return n.put( index, tmp );
		}

	#endregion

	#region TryExpand

		public interface LazyChildrenExpander
		{
			TreeViewNodes figureChildren( ImmObject parentData );
		}


		/// <summary>
		/// Returns the updated root list, or null when nothing changed: the node was not found, is
		/// not Lazy, or has no data.
		/// </summary>
		public static TreeViewNodes tryExpand( TreeViewNodes rootNodes, TreeNodePtr expandedPtr,
			LazyChildrenExpander expander )
		{
			TreeViewNode tv = tryFindTreeNode( rootNodes, expandedPtr );
			if( tv == null )
				return null;

			TreeChildren childs = tv.getChildren();
			if( childs.isNone() || childs.isChildren() )
				return null;
			else if( childs.isLazy() )
				return tryExpand( tv, rootNodes, expandedPtr, expander );
			else
				throw Err.errM( childs );
		}
		
		private static TreeViewNodes tryExpand( TreeViewNode tv, TreeViewNodes root, TreeNodePtr ptr, LazyChildrenExpander expander )
		{
			ImmObject data = tv.tryGetData();
			if( data == null )
				return null;
			
			TreeViewNodes children = expander.figureChildren( data );
			// An empty expander result makes the node a leaf (None), so later tryExpand calls on
			// it return null.
			TreeChildren treeChildren = ( children.size() == 0 )
				? TreeChildren.createNone()
				: TreeChildren.createChildren( children );
			tv = tv.setChildren( treeChildren );
			// The path is walked again from the root to write the changed node back at its
			// position.
			return setTreeViewNode( root, ptr, tv );
		}

	#endregion

		/// <summary>
		/// Each element holds a key, a containsThis flag for that exact path, and a nested set for
		/// deeper paths. Ancestors created on the way get containsThis false. Example: on an empty
		/// set, [a, b] gives a(false) holding b(true, empty). An empty ptr returns the set
		/// unchanged.
		/// </summary>
		public static TreeNodePtrSet changeExpNodePtrSet( TreeNodePtrSet expandedNodes, TreeNodePtr ptr)
		{
			TreeNodePtrSetElem targetPtr;
			//just last element of path
			if( ptr.size() == 1 )
			{
				if( expandedNodes.tryGet( ptr.get( 0 ) ) != null )
				{
					targetPtr = expandedNodes.tryGet( ptr.get( 0 ) );
					if( targetPtr != null )
					{
						targetPtr = targetPtr.setContainsThis( true );
						expandedNodes = expandedNodes.put( targetPtr );
					}
				}
				else
				{
					targetPtr = TreeNodePtrSetElem.create( ptr.get( 0 ), true, TreeNodePtrSet.EMPTY );
					expandedNodes = expandedNodes.put( targetPtr );
				}
			}
			else if ( ptr.size() > 0 )
			{
				targetPtr = expandedNodes.tryGet( ptr.get(0) );
				if( targetPtr != null )
				{
					targetPtr = targetPtr.setChildren( changeExpNodePtrSet( targetPtr.getChildren(), ptr.remove( 0 ) ) );
				}
				else
				{
					targetPtr = TreeNodePtrSetElem.create( ptr.get( 0 ), false, changeExpNodePtrSet( TreeNodePtrSet.EMPTY, ptr.remove( 0 ) ) );
				}
				expandedNodes = expandedNodes.put( targetPtr );
			}
			return expandedNodes;
		}

		// if there is/isn't panel (leaf) in expandedTreeNode get the new one
		public static TreeNodePtrSet getCollapsedNodePtrSet(TreeNodePtrSet expNds, TreeNodePtr ptr)
		{
			// A missing key at any level returns the set unchanged. At the last element, an entry
			// that still has nested paths only loses containsThis, so its descendants keep their
			// state; an entry without nested paths is removed.
			TreeNodePtrSetElem targetPtr = expNds.tryGet(ptr.get(0));
			if(targetPtr != null)
			{
				TreeNodePtrSet children = targetPtr.getChildren();
				if( ptr.size() == 1 )
				{
					if( children.size() > 0 )
					{
						targetPtr = targetPtr.setContainsThis( false );
						expNds = expNds.put(targetPtr);
					}
					else
					{
						expNds = expNds.remove( targetPtr.getKey() );
					}
				}
				else if( ptr.size() > 1 )
				{   
					targetPtr = targetPtr.setChildren( getCollapsedNodePtrSet( children, ptr.remove( 0 ) ) );
					expNds = expNds.put(targetPtr);
				}
			}
			return expNds;
		}


	}
}
