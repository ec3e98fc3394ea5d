/*
 * Merges parsed style properties into a declaration that records the selector specificity each
 * property came from, and later strips that record to give back a plain StyleDeclaration.
 */
using System;
using genrap.convertschema;
using genrap.htmlparser.parser.css.types;

namespace genrap.htmlparser.parser.css.helpers
{
  public class ExtendedStyleDeclarationHelper
  {
    public static ExtendedStyleDeclaration mergeStyleDeclaration( ExtendedStyleDeclaration curExtStyleDecl,
      StyleDeclaration newStyleDecl, int newSpecificity )
    {
      for( int i = 0; i < newStyleDecl.size(); i++)
      {
        int j = 0;
        for ( j = 0; j < curExtStyleDecl.size(); j++)
        {
          String curStyleName = curExtStyleDecl.get(j).getProperty().getName();
          String newStyleName = newStyleDecl.get(i).getName();
          if ( String.Equals( curStyleName, newStyleName, StringComparison.OrdinalIgnoreCase ) )
          {
            int curSpecificity = curExtStyleDecl.get(j).getSelectorSpecificity();
            // Ties go to the new property, so of two equally specific rules the later one wins. A
            // replaced property is removed and re-added at the end, which keeps the size
            // unchanged, so the check below appends nothing extra.
            if ( newSpecificity >= curSpecificity )
            {
              curExtStyleDecl = curExtStyleDecl.remove(j);
              curExtStyleDecl = curExtStyleDecl.add( ExtendedProperty.create( newStyleDecl.get(i), newSpecificity ) );
            }
            break;
          }
        }
        // j equals the size only when the inner loop found no property with that name.
        if ( j ==curExtStyleDecl.size() )
        {
          curExtStyleDecl = curExtStyleDecl.add( ExtendedProperty.create( newStyleDecl.get(i), newSpecificity ) );
        }
      }
      return curExtStyleDecl;
    }

    public static StyleDeclaration convertToStyleDeclaration( ExtendedStyleDeclaration extStyleDecl )
    {
      StyleDeclaration styleDecl = new StyleDeclaration();
      for ( int i = 0; i < extStyleDecl.size(); i++ )
      {
        styleDecl = styleDecl.add(extStyleDecl.get(i).getProperty());
      }
      return styleDecl;
    }
  }
}
