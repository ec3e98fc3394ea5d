/*
 * Matches and weighs selectors that pair a base selector with one condition, such as an attribute
 * test or a pseudo-class. matchTag branches on the kind of condition and calls that condition's
 * helper. It then asks SelectorHelper to test the base selector against the same tag, so this
 * class and SelectorHelper recurse into each other for nested selectors. computeSpecificity adds a
 * fixed weight for the condition to the base selector's weight. In both methods an unknown kind of
 * condition throws the error built by Err.errM.
 */
using System;
using ocean.common;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class ConditionalSelectorHelper
  {
    /**
     * Checks to see if a tag matches the ConditionalSelector
     *
     * @param condSel ConditionalSelector
     * @param tag the tag which should match the ConditionalSelector
     * @param fullTree NodeArray of the initial/original/full tree
     * @param nodeRoute route of the tag inside the full tree
     */
    public static bool matchTag( ConditionalSelector condSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      // Constant true that every helper result is compared against, so each "== true" leaves the
      // boolean as it is.
      bool justToUseItAsStaticFinal = true;

      Condition cond = condSel.getCondition();
      Selector actualSel = condSel.getActualSelector();

      if( cond.isAttributeCondition() )
      {
        // The condition is tested first, and because && short-circuits, the base selector, which
        // may walk the tree, is evaluated only when the attribute test passes.
        if( AttributeConditionHelper.matchTag( cond.asAttributeCondition(), tag ) == justToUseItAsStaticFinal &&
            SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) == justToUseItAsStaticFinal )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if( cond.isSpaceAttrCondition() )
      {
        if( SpaceAttrConditionHelper.matchTag( cond.asSpaceAttrCondition(), tag ) == justToUseItAsStaticFinal &&
            SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) == justToUseItAsStaticFinal )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if( cond.isPipeAttrCondition() )
      {
        if( PipeAttrConditionHelper.matchTag( cond.asPipeAttrCondition(), tag ) == justToUseItAsStaticFinal &&
            SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) == justToUseItAsStaticFinal )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if ( cond.isPseudoClassCondition() )
      {
        // Unlike the attribute helpers, the pseudo-class helper also gets the tree and route,
        // because it calls SelectorHelper.matchTag, which needs them for structural selectors.
        if( PseudoClassConditionHelper.matchTag( cond.asPseudoClassCondition(), tag, fullTree, nodeRoute ) == justToUseItAsStaticFinal &&
            SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) == justToUseItAsStaticFinal )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if ( cond.isNegativeCondition() )
      {
        return SelectorHelper.matchTag( actualSel, tag, fullTree, nodeRoute ) ^ justToUseItAsStaticFinal;
      }
      else
      {
        throw Err.errM( cond );
      }
    }

    /**
     * Computes specificity
     *
     * @param condSel ConditionalSelector
     */
    public static int computeSpecificity( ConditionalSelector condSel )
    {
      Selector actualSel = condSel.getActualSelector();

      int specificity = SelectorHelper.computeSpecificity( actualSel );

      Condition cond = condSel.getCondition();
      // Every kind of condition weighs 10, except an attribute condition named exactly "ID" (the
      // comparison is case-sensitive), which weighs 100. For example, an element selector with an
      // ID condition scores 100 + 1 = 101, and one with a pseudo-class scores 10 + 1 = 11.
      int partSpecificity = 10;

      if( cond.isAttributeCondition() )
      {
        AttributeCondition attrCond = cond.asAttributeCondition();
        if( attrCond.getName().Equals( "ID" ) )
        {
          partSpecificity = 100;
        }
      }
      else if( cond.isSpaceAttrCondition() )
      {
      }
      else if( cond.isPipeAttrCondition() )
      {
      }
      else if ( cond.isPseudoClassCondition() )
      {
      }
      else if ( cond.isNegativeCondition() )
      {
      }
      else
      {
        throw Err.errM( cond );
      }

      return partSpecificity + specificity;
    }
  }
}
