/*
 * Fixed layout and history settings. The scroll and viewport values are in logical units and are
 * read by the caret-scrolling and margin helpers; the page geometry is in centimetres; the last
 * two cap history lengths.
 */
using System.Runtime.CompilerServices;

using genrap.reportschema.document;

namespace genrap.logic.appliers.helpers
{
    public class Config
    {
        /// <summary>
        /// Gap kept between the caret and the view edge when LogicConverter scrolls horizontally.
        /// </summary>
        public static readonly long SCROLL_HORIZONTAL_SPACE = 32768;
        public static readonly long SCROLL_VERTICAL_SPACE = 32768;
        public static readonly long VIEWPORT_MARGIN = 16384;

        public const double PAGE_CM_WIDTH = 21;
        public const double PAGE_CM_HEIGHT = 29.7;
        public const double PAGE_CM_MARGIN = 1;
        public const double HTAB_SIZE_CM = 1.25;
        public const double HEADER_SPACE_CM = 1.5;
        public const double FOOTER_SPACE_CM = 1.5;
        public static readonly RSPageOrient PAGE_ORIENT;

        public const int MAX_HISTORY_SIZE = 10;
        public const int MAX_SERV_HISTORY_SIZE = 100;
    }
}
