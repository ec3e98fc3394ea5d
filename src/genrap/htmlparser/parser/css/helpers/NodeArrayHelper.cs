/*
 * Finds the parent tag and the nearest preceding sibling tag of a node addressed by a route, which
 * is a list of child indexes read from the top-level array downward. Each search walks the route
 * from the full tree and returns the tag it finds together with that tag's own route, so callers
 * can go on matching selectors from there. A null result means there is no such tag, including
 * when the walk meets a text or remark node.
 */
using ocean.common;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class NodeArrayHelper
  {
    public static TagWithRoute tryFindingParentTag( NodeArray fullTree, NodeRoute nodeRoute )
    {
      Tag tag = tryFindingParentTagExceptRoute( fullTree, nodeRoute );

      if ( tag == null )
      {
        return null;
      }
      // A one-step route names a top-level node, which has no parent tag. For example, route [2,
      // 0, 3] gives the parent route [2, 0].
      if( nodeRoute.size() < 2 )
      {
        return null;
      }
      NodeRoute route = nodeRoute.remove( nodeRoute.size() - 1 );

      return TagWithRoute.create( tag, route);
    }

    private static Tag tryFindingParentTagExceptRoute( NodeArray fullTree, NodeRoute nodeRoute )
    {
      NodeArray tmpTree = fullTree;
      Tag tmpTag = null;

      // The loop stops one step short of the end, so the last tag it visits is the parent. With a
      // one-step route the loop does not run and null is returned.
      for ( int i = 0; i < nodeRoute.size() - 1; i++ )
      {
        int nextTreeIndex = nodeRoute.get( i );
        Node tmpNode = tmpTree.get( nextTreeIndex );

        if( tmpNode.isRemark() )
        {
          return null;
        }
        else if( tmpNode.isText() )
        {
          return null;
        }
        else if( tmpNode.isTag() )
        {
          tmpTag = tmpNode.asTag();
          tmpTree = tmpTag.getChildren();
        }
        else
        {
          throw Err.errM( tmpNode );
        }
      }

      return tmpTag; // may be the root node
    }

    public static TagWithRoute tryFindingAdjacentTag( NodeArray fullTree, NodeRoute nodeRoute )
    {
      TagWithRoute twrParent = tryFindingParentTag( fullTree, nodeRoute );
      if ( twrParent == null )
      {
        return null;
      }

      Tag parentTag = twrParent.getTag();
      NodeRoute parentRoute = twrParent.getRoute();

      if ( nodeRoute.size() == 0 )
      {
        return null;
      }
      int lastStep = nodeRoute.get( nodeRoute.size() - 1 );

      TagWithRoute twrAdjacent = tryFindingAdjacentTagAmongChildren( parentTag, lastStep );
      if ( twrAdjacent == null )
      {
        return null;
      }

      Tag tag = twrAdjacent.getTag();
      // The child search returns only the sibling's index, so the parent's route is put in front
      // of it to make the route absolute.
      NodeRoute route = parentRoute.concat( twrAdjacent.getRoute() );

      return TagWithRoute.create( tag, route );
    }

    private static TagWithRoute tryFindingAdjacentTagAmongChildren( Tag parentTag, int lastStep )
    {
      Tag tag = null;
      bool ok = false;
      int i = 0;

      // Scans backward from the slot just before the node and skips text and remarks, so the first
      // tag found is the adjacent sibling. A node at index 0 has none.
      for ( i = lastStep - 1; i >= 0; i-- )
      {
        Node node = parentTag.getChildren().get( i );
        if( node.isRemark() )
        {
          continue;
        }
        else if ( node.isText() )
        {
          continue;
        }
        else if( node.isTag() )
        {
          tag = node.asTag();
          ok = true;
          break;
        }
        else
        {
          throw Err.errM( node );
        }
      }

      if ( !ok )
      {
        return null;
      }

      NodeRoute route = new NodeRoute().add( i );
      return TagWithRoute.create( tag, route );
    }
  }
}
