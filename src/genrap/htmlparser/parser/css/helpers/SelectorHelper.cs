/*
 * Dispatches selector matching and specificity by the kind of selector. Any-node and element
 * selectors are settled here. Compound kinds go to their own helpers, which call back here for
 * each part, so nesting is handled by mutual recursion. An unknown kind throws the error built by
 * Err.errM.
 */
using System;
using genrap.convertschema;
using ocean.common;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class SelectorHelper
  {
    /// <summary>
    /// A weight of 100, the same weight ConditionalSelectorHelper gives an ID attribute condition.
    /// </summary>
    public const int styleAttrSelectorSpecificity = 100;

    /**
     * Checks to see if a tag matches the selector
     *
     * @param selector Selector
     * @param tag the tag which should match the selector
     * @param fullTree NodeArray of the initial/original/full tree
     * @param nodeRoute route of the tag inside the full tree
     */
    public static bool matchTag( Selector selector, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      if ( selector.isAnyNodeSelector() )
      {
        return true;
      }
      else if ( selector.isElementSelector() )
      {
        String tagName = selector.asElementSelector();
        // Tag names are compared without regard to case, so the selector "p" matches a tag named
        // "P".
        if ( String.Equals( tagName, tag.getName(), StringComparison.OrdinalIgnoreCase ) )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if ( selector.isConditionalSelector() )
      {
        return ConditionalSelectorHelper.matchTag( selector.asConditionalSelector(), tag, fullTree, nodeRoute );
      }
      else if ( selector.isDescendantSelector() )
      {
        return DescendantSelectorHelper.matchTag( selector.asDescendantSelector(), tag, fullTree, nodeRoute );
      }
      else if ( selector.isChildSelector() )
      {
        return ChildSelectorHelper.matchTag( selector.asChildSelector(), tag, fullTree, nodeRoute );
      }
      else if ( selector.isSiblingSelector() )
      {
        return SiblingSelectorHelper.matchTag( selector.asSiblingSelector(), tag, fullTree, nodeRoute );
      }
      else
      {
        throw Err.errM( selector );
      }
    }

    /// <summary>
    /// An any-node selector weighs 0 and an element selector 1, while compound selectors add up
    /// their parts. For example, a child selector whose parent is UL and whose own part is P with
    /// an ID condition scores 1 + (100 + 1) = 102.
    /// </summary>
    public static int computeSpecificity( Selector selector )
    {
      if ( selector.isAnyNodeSelector() )
      {
        return 0;
      }
      else if ( selector.isElementSelector() )
      {
        return 1;
      }
      else if ( selector.isConditionalSelector() )
      {
        ConditionalSelector condSelector = selector.asConditionalSelector();

        return ConditionalSelectorHelper.computeSpecificity( condSelector );
      }
      else if ( selector.isDescendantSelector() )
      {
        DescendantSelector descSelector = selector.asDescendantSelector();

        return DescendantSelectorHelper.computeSpecificity( descSelector );
      }
      else if ( selector.isChildSelector() )
      {
        ChildSelector childSelector = selector.asChildSelector();

        return ChildSelectorHelper.computeSpecificity( childSelector );
      }
      else if ( selector.isSiblingSelector() )
      {
        SiblingSelector siblingSelector = selector.asSiblingSelector();

        return SiblingSelectorHelper.computeSpecificity( siblingSelector );
      }
      else
      {
        throw Err.errM( selector );
      }
    }
  }
}
