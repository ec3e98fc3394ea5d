/*
 * Looks up a FontM by font name, bold and italic. A FontM reports integer scale, ascent, descent
 * and per-character width, plus whether a character can be displayed and its font name.
 */
using com.ms.vjsharp.cor;
using System;

namespace genrap.geom.fontms
{
    [JavaInterface]
    public interface FontMS
    {
        FontMS.FontM getFontMetrics(String font, bool bold, bool italic);

        [JavaInterface]
        [JavaFlags(1545)]
        public interface FontM
        {
            int getScale();

            int getAscent();

            int getDescent();

            int getWidth(char ch);

            bool canDisplay(char ch);

            String getFontName();
        }
    }
}
