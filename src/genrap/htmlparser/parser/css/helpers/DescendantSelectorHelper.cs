using ocean.common;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  /// <summary>
  /// Matches "ancestor descendant" selectors, where any tag on the route above the tag may satisfy
  /// the ancestor selector.
  /// </summary>
  public class DescendantSelectorHelper
  {
    /**
     * Checks to see if a tag matches the DescendantSelector
     *
     * @param descSel DescendantSelector
     * @param tag the tag which should match the DescendantSelector
     * @param fullTree NodeArray of the initial/original/full tree
     * @param nodeRoute route of the tag inside the full tree
     */
    public static bool matchTag( DescendantSelector descSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      Selector actualSel = descSel.getActualSelector();
      if ( !SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) )
      {
        return false;
      }

      Selector ancestorSel = descSel.getAncestorSelector();
      NodeArray tmpTree = fullTree;
      NodeRoute tmpRoute = new NodeRoute();
      // The last route step is the tag itself, so it is skipped: a tag is never its own ancestor.
      // For a route [0, 3, 1], the ancestors are at [0] and [0, 3].
      for ( int i = 0; i < nodeRoute.size() - 1; i++ )
      {
        int index = nodeRoute.get( i );
        tmpRoute = tmpRoute.add( index );

        Node tmpNode = tmpTree.get( index );
        if( tmpNode.isRemark() )
        {
          // An ancestor cannot be a remark or a text node, so a route through one matches nothing.
          return false;
        }
        else if( tmpNode.isText() )
        {
          return false;
        }
        else if( tmpNode.isTag() )
        {
          Tag tmpTag = tmpNode.asTag();

          tmpTree = tmpTag.getChildren();

          // Each candidate is matched with its own partial route, so nested combinators inside
          // ancestorSel resolve from the right position.
          if ( SelectorHelper.matchTag( ancestorSel, tmpTag, fullTree, tmpRoute ) )
          {
            return true;
          }
        }
        else
        {
          throw Err.errM( tmpNode );
        }
      }

      return false;
    }

    /**
     * Computes specificity
     *
     * @param descSel DescendantSelector
     */
    public static int computeSpecificity( DescendantSelector descSel )
    {
      Selector ancestorSel = descSel.getAncestorSelector();
      Selector actualSel = descSel.getActualSelector();

      int specificity = SelectorHelper.computeSpecificity( ancestorSel ) +
        SelectorHelper.computeSpecificity( actualSel );

      return specificity;
    }
  }
}
