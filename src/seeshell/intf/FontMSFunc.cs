/*
 * Declares a lookup of font metrics by name, bold and italic, which returns scale, ascent,
 * descent, character width and font name.
 */
using System;
using seeshell.intf;

using ocean.common;

namespace seeshell.intf
{
  public interface  FontMSFunc
  {
    public interface FontMFunc {
      int getScale();
      int getAscent();
      int getDescent();
      double getWidth(char ch);
      String getFontName();
    }

    FontMSFunc.FontMFunc getFontMetrics(String font, bool bold, bool italic);
  }
}
