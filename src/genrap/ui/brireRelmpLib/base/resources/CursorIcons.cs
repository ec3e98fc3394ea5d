/*
 * Integer indices 0 to 3 naming cursor icons: one reverse cursor and three vertical rewinder
 * variants.
 */
namespace genrap.ui.brireRelmpLib.@base.resources {
    public class CursorIcons {
        public const int REVERSE_CURSOR = 0;
        public const int VERTIC_REWINDER = 1;
        public const int VERTICAL_UP_REWINDER = 2;
        public const int VERTICAL_DOWN_REWINDER = 3;
    }
}
