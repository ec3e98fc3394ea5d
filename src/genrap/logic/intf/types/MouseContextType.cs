/*
 * Models one entry of a mouse context menu as a three-way tagged value: a separator (variant 0),
 * an action wrapping a MouseContextActionType (variant 1), or a submenu wrapping a
 * MouseContextSubmenu (variant 2). A submenu holds a MouseContextTypeArr of these entries, so
 * menus can nest to any depth. The separator is one shared instance, while action and submenu
 * entries are allocated per call. Tag tests, checked accessors, string form, equality and the
 * cached hash follow the same pattern as MouseContextActionType.
 */
using vjsharp = com.ms.vjsharp;

namespace genrap.logic.intf.types
{
    using lang = com.ms.vjsharp.lang;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MouseContextType : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1801809980;
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Payload for variants 1 and 2, and null only for the separator.
        /// </summary>
        private readonly object value;
        private MouseContextType(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used by createAction and createSubMenu; a null payload fails the SchemaException.ensure
        /// check.
        /// </summary>
        private MouseContextType(int variant, System.Object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        private static readonly MouseContextType CONST_SEPARATOR = new MouseContextType(0);

        public static MouseContextType createSeparator()
        {
            return CONST_SEPARATOR;
        }

        public static MouseContextType createAction(MouseContextActionType value)
        {
            return new MouseContextType(1, value);
        }

        public static MouseContextType createSubMenu(MouseContextSubmenu value)
        {
            return new MouseContextType(2, value);
        }

        /// <summary>
        /// Builds a submenu entry in one step. The null checks on type and actions happen in
        /// MouseContextSubmenu.create before the entry is wrapped.
        /// </summary>
        public static MouseContextType mkSubMenu(SubmenuType type, MouseContextTypeArr actions)
        {
            return MouseContextType.createSubMenu(MouseContextSubmenu.create(type, actions));
        }

        public virtual System.Boolean isSeparator()
        {
            return this.variant == 0;
        }

        public virtual System.Boolean isAction()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Checks the tag before casting, so it fails on a separator or submenu instead of
        /// returning the wrong object.
        /// </summary>
        public virtual MouseContextActionType asAction()
        {
            schema.runtime.err.SchemaException.ensure(this.isAction());
            return ((MouseContextActionType)this.value);
        }

        public virtual System.Boolean isSubMenu()
        {
            return this.variant == 2;
        }

        public virtual MouseContextSubmenu asSubMenu()
        {
            schema.runtime.err.SchemaException.ensure(this.isSubMenu());
            return ((MouseContextSubmenu)this.value);
        }
        public virtual void match()
        {
            if (this.isSeparator())
            {
            }
            else if (this.isAction())
            {
            }
            else if (this.isSubMenu())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Only the action and submenu branches do anything: each calls its accessor, so that
        /// accessor's tag check runs. A tag outside 0 to 2 throws through Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isSeparator())
            {
            }
            else if (this.isAction())
            {
                this.asAction();
            }
            else if (this.isSubMenu())
            {
                this.asSubMenu();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// A separator renders as separator, while action(...) and subMenu(...) embed the payload's
        /// string form. A nested submenu therefore prints recursively through MouseContextSubmenu
        /// and MouseContextTypeArr.
        /// </summary>
        public override System.String ToString()
        {
            if (this.isSeparator())
            {
                return "separator";
            }
            else if (this.isAction())
            {
                return new System.Text.StringBuilder().Append("action(").Append(this.asAction()).Append(")").ToString();
            }
            else if (this.isSubMenu())
            {
                return new System.Text.StringBuilder().Append("subMenu(").Append(this.asSubMenu()).Append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Two action entries that wrap equal MouseContextActionType values are equal even when
        /// they are different objects, because the payloads are compared with Equals.
        /// </summary>
        public virtual System.Boolean eq(MouseContextType obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            else if ((this.variant == obj.variant && ((this.value == null ? obj.value == null : this.value.Equals(obj.value)))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override System.Boolean Equals(System.Object obj)
        {
            return obj is MouseContextType && this.eq(((MouseContextType)obj));
        }

        public override System.Int32 GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seeds for separator, action and submenu are 1601, 1 * -78 + 1601 = 1523 and
                // 2 * -77 + 1601 = 1447. The separator then XORs in TYPE_HASH, and the others XOR
                // in their payload's hash.
                System.Int32 h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= this.value is string ? lang.StringImpl.hashCode((string)this.value) : lang.ObjectImpl.hashCode(this.value);
                }
                else
                {
                    h ^= MouseContextType.TYPE_HASH;
                }
                // Zero stays reserved for the not-computed state, so a computed zero is stored as
                // TYPE_HASH.
                this.hash = h == 0 ? MouseContextType.TYPE_HASH : h;
            }
            return this.hash;
        }
        #region Support for cloning

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            MouseContextType clone = (MouseContextType)base.MemberwiseClone();

            lang.ObjectImpl.clone(this);

            return clone;
        }
        #endregion
    }
}
