/*
 * Tests a condition that an attribute holds the value as one of its space-separated words, so
 * class="note wide" matches "wide". Attribute names are matched case-insensitively, every
 * attribute with that name is checked, and the word comparison also ignores case.
 */
using System;

using genrap.convertschema;
using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;
using genrap.htmlparser.parser.css.utils;

namespace genrap.htmlparser.parser.css.helpers
{
  public class SpaceAttrConditionHelper
  {
    public static bool matchTag( SpaceAttrCondition spaceAttrCond, Tag tag )
    {
      String name = spaceAttrCond.getName();
      String val = spaceAttrCond.getValue();

      for( int i = 0; i < tag.getAttrs().size(); i++ )
      {
        if ( String.Equals( tag.getAttrs().get(i).getName(), name, StringComparison.OrdinalIgnoreCase ) )
        {
          String value = tag.getAttrs().get(i).getValue();
          StringArray values = StringUtils.split( value, ' ' );
          for ( int j = 0; j < values.size(); j++ )
          {
            if ( String.Equals( values.get( j ), val, StringComparison.OrdinalIgnoreCase ) )
            {
              return true;
            }
          }
        }
      }
      // Returns false when no attribute with that name has a matching word.
      return false;
    }
  }
}
