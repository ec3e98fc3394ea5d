/*
 * Describes a context menu's state: it is either open at a position with a Menu or closed. Whether
 * it is open depends only on whether a menu is held, and a closed instance uses -1 for both
 * coordinates.
 */
using java.lang;

using zalvoza.ocean.datatypes;
using ocean.common;

namespace genrap.ui.compLib.@base
{
    public class ContextMenu
    {

        public static ContextMenu createOpened(int x, int y, Menu menu) {
            return new ContextMenu(x, y, menu);
        }

        public static ContextMenu createClosed() {
            return new ContextMenu(-1, -1, null);
        }

        private ContextMenu(int x, int y, Menu menuOrNull)
        {
            this.x = x;
            this.y = y;
            this.menuOrNull = menuOrNull;
        }

        public virtual int getX()
        {
            return x;
        }

        public virtual int getY()
        {
            return this.y;
        }

        public virtual bool isOpened()
        {
            return this.menuOrNull != null;
        }

        public virtual bool isClosed()
        {
            return this.menuOrNull == null;
        }

        /// <summary>
        /// Err.ensure is given isOpened(), so callers should check isOpened() before asking for the
        /// menu.
        /// </summary>
        public virtual Menu asOpened()
        {
            Err.ensure(this.isOpened());
            Menu menu = this.menuOrNull;
            Err.errN(menu);
            return menu;
        }

        private readonly Menu menuOrNull;
        private readonly int y;
        private readonly int x;
    }
}
