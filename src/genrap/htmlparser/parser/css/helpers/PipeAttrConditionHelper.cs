/*
 * Tests a condition that an attribute holds a value among its '|'-separated parts, so lang="en|fr"
 * matches the value "fr". Attribute names are matched case-insensitively, every attribute with
 * that name is checked, and the value comparison also ignores case.
 */
using System;
using genrap.convertschema;

using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.types;
using genrap.htmlparser.parser.css.utils;

namespace genrap.htmlparser.parser.css.helpers
{
  public class PipeAttrConditionHelper
  {
    public static bool matchTag( PipeAttrCondition pipeAttrCond, Tag tag )
    {
      String name = pipeAttrCond.getName();
      String val = pipeAttrCond.getValue();

      for( int i = 0; i < tag.getAttrs().size(); i++ )
      {
        if ( String.Equals( tag.getAttrs().get(i).getName(), name, StringComparison.OrdinalIgnoreCase ) )
        {
          String value = tag.getAttrs().get(i).getValue();
          StringArray values = StringUtils.split( value, '|' );
          for ( int j = 0; j < values.size(); j++ )
          {
            if ( String.Equals( values.get( j ), val, StringComparison.OrdinalIgnoreCase ) )
            {
              return true;
            }
          }
        }
      }
      // Returns false when no attribute with that name has a matching part.
      return false;
    }
  }
}
