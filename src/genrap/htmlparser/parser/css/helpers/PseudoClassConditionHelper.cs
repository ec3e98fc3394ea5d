/*
 * Matches pseudo-class conditions. Only "link" is recognised, and any other name yields false.
 */
using System;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class PseudoClassConditionHelper
  {
    public static bool matchTag( PseudoClassCondition pseudoClassCond, Tag tag, NodeArray fullTree, NodeRoute nodeRoute )
    {
      String pseudoClass = pseudoClassCond.getValue();

      // A link is an A element that also passes an HREF attribute condition built with a null
      // value. The A test goes through SelectorHelper, so the tag name's case is ignored.
      if( String.Equals( pseudoClass, "link", StringComparison.OrdinalIgnoreCase ) )
      {
        String tagname = "A";
        Selector sel = Selector.createElementSelector( tagname );
        if ( !SelectorHelper.matchTag( sel, tag, fullTree, nodeRoute ) )
        {
          return false;
        }

        AttributeCondition attrCond = AttributeCondition.create( "HREF", null );
        if ( !AttributeConditionHelper.matchTag( attrCond, tag ) )
        {
          return false;
        }

        return true;
      }

      return false;
    }
  }
}
