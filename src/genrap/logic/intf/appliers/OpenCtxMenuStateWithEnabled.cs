/*
 * Pairs an ActionsEnabled value with an OpenContextMenuState as one immutable value. Both parts
 * must be non-null: create and each setter check them, and the private constructor is reached only
 * through those paths. Setters copy the untouched part into a new instance. Equality requires both
 * parts to match by their own eq methods. The hash combines both part hashes with a type constant
 * and is cached after the first call.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using genrap.logic.intf.types;
    
    
    ///<summary>
    /// TYPE OpenCtxMenuStateWithEnabled
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenCtxMenuStateWithEnabled : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 388183238;
        
        /// <summary>
        /// Cached hash, zero meaning not yet computed; each new instance from a setter recomputes
        /// its own.
        /// </summary>
        private int hash = 0;
        
        private readonly ActionsEnabled actionsEnabled;
        
        private readonly OpenContextMenuState menuState;
        
        /// <summary>
        /// Does no checks of its own; callers have already rejected null.
        /// </summary>
        private OpenCtxMenuStateWithEnabled(ActionsEnabled actionsEnabled, OpenContextMenuState menuState) {
            this.actionsEnabled = actionsEnabled;
            this.menuState = menuState;
        }
        
        public static OpenCtxMenuStateWithEnabled create(ActionsEnabled actionsEnabled, OpenContextMenuState menuState) {
            SchemaException.ensure(actionsEnabled != null);
            SchemaException.ensure(menuState != null);
            return new OpenCtxMenuStateWithEnabled(actionsEnabled, menuState);
        }
        
        public virtual ActionsEnabled getActionsEnabled() {
            return this.actionsEnabled;
        }
        
        public virtual OpenContextMenuState getMenuState() {
            return this.menuState;
        }
        
        /// <summary>
        /// Replaces only actionsEnabled; menuState is carried over from the receiver into the new
        /// instance.
        /// </summary>
        public virtual OpenCtxMenuStateWithEnabled setActionsEnabled(ActionsEnabled actionsEnabled) {
            SchemaException.ensure(actionsEnabled != null);
            return new OpenCtxMenuStateWithEnabled(actionsEnabled, this.menuState);
        }
        
        /// <summary>
        /// Replaces only menuState; actionsEnabled is carried over from the receiver.
        /// </summary>
        public virtual OpenCtxMenuStateWithEnabled setMenuState(OpenContextMenuState menuState) {
            SchemaException.ensure(menuState != null);
            return new OpenCtxMenuStateWithEnabled(this.actionsEnabled, menuState);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is OpenCtxMenuStateWithEnabled)
                        && this.eq(((OpenCtxMenuStateWithEnabled)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(OpenCtxMenuStateWithEnabled obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // actionsEnabled is compared first, and menuState only when that matches.
            return ((((OpenCtxMenuStateWithEnabled.eqActionsEnabled(this, obj)
                        && OpenCtxMenuStateWithEnabled.eqMenuState(this, obj))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// One null and one non-null part are unequal, two nulls are equal, and otherwise the
        /// parts' own eq decides.
        /// </summary>
        private static bool eqActionsEnabled(OpenCtxMenuStateWithEnabled o1, OpenCtxMenuStateWithEnabled o2) {
            ActionsEnabled a = o1.getActionsEnabled();
            ActionsEnabled b = o2.getActionsEnabled();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        private static bool eqMenuState(OpenCtxMenuStateWithEnabled o1, OpenCtxMenuStateWithEnabled o2) {
            OpenContextMenuState a = o1.getMenuState();
            OpenContextMenuState b = o2.getMenuState();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        /// <summary>
        /// Renders as {actionsEnabled=..., menuState=...}, using each part's own text.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("actionsEnabled=");
            sb.append(this.getActionsEnabled());
            sb.append(", ");
            sb.append("menuState=");
            sb.append(this.getMenuState());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = OpenCtxMenuStateWithEnabled.TYPE_HASH;
                // Each part's hash is shifted by its own constant and XORed into the running
                // value; both parts are non-null by construction.
                hash = (hash ^ (this.actionsEnabled.GetHashCode() + 1254632660));
                hash = (hash ^ (this.menuState.GetHashCode() + 0-774129886));
                // A computed zero is replaced with TYPE_HASH so the zero marker keeps meaning "not
                // computed".
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
