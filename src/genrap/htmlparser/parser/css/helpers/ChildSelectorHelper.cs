using genrap.convertschema;
using ocean.common;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  /// <summary>
  /// Matches "parent &gt; child" selectors, where the parent must be the tag's immediate parent tag
  /// in the full tree.
  /// </summary>
  public class ChildSelectorHelper
  {
    /**
     * Checks to see if a tag matches the ChildSelector
     *
     * @param childSel ChildSelector
     * @param tag the tag which should match the ChildSelector
     * @param fullTree NodeArray of the initial/original/full tree
     * @param nodeRoute route of the tag inside the full tree
     */
    public static bool matchTag( ChildSelector childSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      // The tag's own selector is tested first, so the tree walk to the parent only happens for
      // tags that already match.
      Selector actualSel = childSel.getActualSelector();
      if ( !SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) )
      {
        return false;
      }

      // Null when the tag is at the top level or when the route passes through a text or remark
      // node; either way there is no parent to match.
      TagWithRoute twr = NodeArrayHelper.tryFindingParentTag( fullTree, nodeRoute );
      if ( twr == null )
      {
        return false;
      }

      Tag parentTag = twr.getTag();
      NodeRoute parentRoute = twr.getRoute();

      Selector parentSel = childSel.getParentSelector();
      // The parent is matched with its own route so that nested combinators in parentSel can keep
      // walking up the tree.
      if ( SelectorHelper.matchTag( parentSel, parentTag, fullTree, parentRoute ) )
      {
        return true;
      }

      return false;
    }

    /**
     * Computes specificity
     *
     * @param childSel ChildSelector
     */
    public static int computeSpecificity( ChildSelector childSel )
    {
      Selector parentSel = childSel.getParentSelector();
      Selector actualSel = childSel.getActualSelector();

      int specificity = SelectorHelper.computeSpecificity( parentSel ) +
        SelectorHelper.computeSpecificity( actualSel );

      return specificity;
    }
  }
}
