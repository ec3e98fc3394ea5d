/*
 * Pairs an enabled flag with a required ActionsEnabled in an immutable value. create and
 * setActions reject a null actions object, and both setters return a new instance instead of
 * changing the receiver. eq compares the flag directly and actions through ActionsEnabled.eq.
 * GetHashCode folds in the same two fields and caches the result in the hash field.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Enabled : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 55059233;
        /// <summary>
        /// Cached hash where 0 means not yet computed, so GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly bool enabled;
        private readonly genrap.logic.intf.types.ActionsEnabled actions;

        private Enabled(bool enabled, genrap.logic.intf.types.ActionsEnabled actions) {
            this.enabled=enabled;
            this.actions=actions;
        }

        /// <summary>
        /// The ensure(true) always passes. Only actions is actually checked, since a bool cannot be
        /// null.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.Enabled create(bool enabled,
                                                                   genrap.logic.intf.types.ActionsEnabled actions) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(actions != null);
            return new genrap.ui.appLogic.mgrs.types.Enabled(enabled, actions);
        }

        public virtual bool getEnabled() {
            return enabled;
        }

        public virtual genrap.logic.intf.types.ActionsEnabled getActions() {
            return actions;
        }

        /// <summary>
        /// Returns a new Enabled with the flag replaced and the same actions reference.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.Enabled setEnabled(bool enabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.Enabled(enabled, actions);
        }

        public virtual genrap.ui.appLogic.mgrs.types.Enabled setActions(genrap.logic.intf.types.ActionsEnabled actions) {
            schema.runtime.err.SchemaException.ensure(actions != null);
            return new genrap.ui.appLogic.mgrs.types.Enabled(enabled, actions);
        }

        public override bool Equals(Object obj) {
            return obj is Enabled && eq((Enabled)obj);
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.Enabled obj) {
            if(obj==null) {
                return false;
            }

            if(this==obj) {
                return true;
            }

            // The flag is compared first, so actions are compared only when the flags already
            // agree.
            return eqEnabled(this, obj) && eqActions(this, obj);
        }        

        private static bool eqEnabled(genrap.ui.appLogic.mgrs.types.Enabled o1, genrap.ui.appLogic.mgrs.types.Enabled o2) {
            bool t1 = o1.getEnabled();
            bool t2 = o2.getEnabled();
            return t1 == t2;
        }

        /// <summary>
        /// Null-tolerant, although create and setActions keep actions non-null for instances built
        /// here.
        /// </summary>
        private static bool eqActions(genrap.ui.appLogic.mgrs.types.Enabled o1, genrap.ui.appLogic.mgrs.types.Enabled o2) {
            genrap.logic.intf.types.ActionsEnabled t1 = o1.getActions();
            genrap.logic.intf.types.ActionsEnabled t2 = o2.getActions();
            return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
        }        

        /// <summary>
        /// For example, enabled false renders as {enabled=false, actions=&lt;ActionsEnabled
        /// text&gt;}.
        /// </summary>
        public override String ToString() {
            return "{" +
                "enabled=" + (getEnabled() ? "true" : "false") + ", " +
                "actions=" + getActions() +
                "}";
        }

        public override int GetHashCode() {
            if ( hash == 0 ) {
                int h = TYPE_HASH;
                // The bool is folded in as one of two fixed constants, so the true and false
                // states XOR different values into TYPE_HASH.
                h ^= !enabled ? -281701362 : 281701361;
                // actions cannot be null here, because every construction path passes the ensure.
                h ^= actions.GetHashCode() + 729491885;
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Shallow copy: the J# clone helper runs first and its result is dropped.
            // base.MemberwiseClone then returns an instance sharing the flag, the actions
            // reference and any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
