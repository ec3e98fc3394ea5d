/*
 * Matches adjacent-sibling selectors. The tag must match the actual selector, and the nearest
 * preceding tag under the same parent, found by NodeArrayHelper skipping text and remarks, must
 * match the adjacent selector. Specificity is the sum of the two parts.
 */
using ocean.common;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class SiblingSelectorHelper
  {
    public static bool matchTag( SiblingSelector siblSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      Selector actualSel = siblSel.getActualSelector();
      if ( !SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) )
      {
        return false;
      }

      // Top-level tags and first children have no adjacent tag, so they never match.
      TagWithRoute twr = NodeArrayHelper.tryFindingAdjacentTag( fullTree, nodeRoute );
      if ( twr == null )
      {
        return false;
      }

      Tag adjTag = twr.getTag();
      NodeRoute adjRoute = twr.getRoute();

      Selector adjSel = siblSel.getAdjacentSelector();
      if ( SelectorHelper.matchTag( adjSel, adjTag, fullTree, adjRoute ) )
      {
        return true;
      }

      return false;
    }

    public static int computeSpecificity( SiblingSelector siblSel )
    {
      Selector adjacentSel = siblSel.getAdjacentSelector();
      Selector actualSel = siblSel.getActualSelector();

      int specificity = SelectorHelper.computeSpecificity( adjacentSel ) +
        SelectorHelper.computeSpecificity( actualSel );

      return specificity;
    }
  }
}
