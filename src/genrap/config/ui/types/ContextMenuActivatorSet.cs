/*
 * Pairs a context menu type with its menu-item activators as an immutable record. create and both
 * setters reject null parts and return new instances, so an existing pair is never modified. eq
 * compares the menu by variant and the activators through their own eq. GetHashCode combines the
 * two parts' hashes and caches the result on first use.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContextMenuActivatorSet : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = 308775867;

        /// <summary>
        /// Caches the hash code, with 0 meaning it has not been computed yet. Both other fields are
        /// readonly, so a cached value stays valid.
        /// </summary>
        private int hash;
        private readonly ContextMenuType menu;
        private readonly MenuItemActivators activators;
        private ContextMenuActivatorSet(ContextMenuType menu, MenuItemActivators activators) {
            hash = 0;
            this.menu = menu;
            this.activators = activators;
        }

        public static ContextMenuActivatorSet create(ContextMenuType menu, MenuItemActivators activators) {
            SchemaException.ensure(menu != null);
            SchemaException.ensure(activators != null);
            return new ContextMenuActivatorSet(menu, activators);
        }

        public virtual ContextMenuType getMenu() {
            return menu;
        }

        public virtual MenuItemActivators getActivators() {
            return activators;
        }

        /// <summary>
        /// Returns a new pair that keeps the current activators and leaves this instance untouched.
        /// </summary>
        public virtual ContextMenuActivatorSet setMenu(ContextMenuType menu) {
            SchemaException.ensure(menu != null);
            return new ContextMenuActivatorSet(menu, activators);
        }

        public virtual ContextMenuActivatorSet setActivators(MenuItemActivators activators) {
            SchemaException.ensure(activators != null);
            return new ContextMenuActivatorSet(menu, activators);
        }

        public override bool Equals(object obj) {
            return ((obj is ContextMenuActivatorSet) && eq((ContextMenuActivatorSet)obj));
        }

        public virtual bool eq(ContextMenuActivatorSet obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Two pairs are equal only when both parts are equal. The menu is checked first, so a
            // different menu returns false without comparing the activators.
            return (eqMenu(this, obj) && eqActivators(this, obj));
        }

        /// <summary>
        /// Two null parts count as equal, and a single null part makes the pair unequal. Otherwise
        /// the result comes from ContextMenuType.eq, which compares variants.
        /// </summary>
        private static bool eqMenu(ContextMenuActivatorSet o1, ContextMenuActivatorSet o2) {
            ContextMenuType v1 = o1.getMenu();
            ContextMenuType v2 = o2.getMenu();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if ((v2 == null) || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqActivators(ContextMenuActivatorSet o1, ContextMenuActivatorSet o2) {
            MenuItemActivators v1 = o1.getActivators();
            MenuItemActivators v2 = o2.getActivators();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if ((v2 == null) || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("menu=");
            s.append(getMenu());
            s.append(", ");
            s.append("activators=");
            s.append(getActivators());
            s.append("}");
            return s.ToString();
        }

        /// <summary>
        /// Each part's hash is offset by its own constant before being XORed into TYPE_HASH. A zero
        /// result is replaced by TYPE_HASH, because 0 would mark the cache as empty again.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int r = TYPE_HASH;
                r ^= menu.GetHashCode() + -605850961;
                r ^= activators.GetHashCode() + -53233330;
                hash = (r == 0) ? TYPE_HASH : r;
            }
            return hash;
        }
    }
}
