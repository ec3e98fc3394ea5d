/*
 * Represents one of four states as an immutable tagged value. An integer variant picks the state,
 * and only the online state (variant 0) carries a payload, an OperationStatus. The three
 * payload-free states are shared singletons returned by their factories, while createOnline builds
 * a fresh instance on each call. Callers test the state with the is-methods and reach the payload
 * through asOnline, which asserts the variant first. Equality, hashing and text form all branch on
 * the same variant and payload, and the hash is computed once and cached in the instance.
 */
namespace genrap.logic.intf.appliers {
    
    using System;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types;
    
    
    ///<summary>
    /// TYPE ODDLState
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLState : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed into the hash of payload-free states, and stored as the hash whenever the computed
        /// one comes out zero.
        /// </summary>
        private const int TYPE_HASH = 0-326234764;
        
        /// <summary>
        /// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// Shared instances for the payload-free states, so each factory call returns the same
        /// object and eq's reference check settles them at once.
        /// </summary>
        private static readonly ODDLState CONST_RETRIEVING = new ODDLState(1);
        
        private static readonly ODDLState CONST_OFFLINE = new ODDLState(2);
        
        private static readonly ODDLState CONST_NODATASOURCE = new ODDLState(3);
        
        /// <summary>
        /// 0 online, 1 retrieving, 2 offline, 3 noDataSource; the constructors are private, so the
        /// factories keep it within these values.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        private ODDLState(int variant) {
            this.variant = variant;
            this.value = null;
        }
        
        private ODDLState(int variant, object value) {
            // An online state without a payload is rejected here, so asOnline never returns null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ODDLState createOnline(OperationStatus value) {
            return new ODDLState(0, ((object)(value)));
        }
        
        public static ODDLState createRetrieving() {
            return CONST_RETRIEVING;
        }
        
        public static ODDLState createOffline() {
            return CONST_OFFLINE;
        }
        
        public static ODDLState createNoDataSource() {
            return CONST_NODATASOURCE;
        }
        
        public virtual bool isOnline() {
            return ((this.variant != 0 ? 0 : 1)
                        != 0);
        }
        
        public virtual OperationStatus asOnline() {
            // SchemaException.ensure throws for any other state before the cast, so a caller must
            // test isOnline first.
            SchemaException.ensure(this.isOnline());
            return ((OperationStatus)(this.value));
        }
        
        public virtual bool isRetrieving() {
            return ((this.variant == 1 ? 1 : 0) != 0);
        }
        
        public virtual bool isOffline() {
            return ((this.variant == 2 ? 1 : 0) != 0);
        }
        
        public virtual bool isNoDataSource() {
            return ((this.variant == 3 ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Walks the states in order and does nothing for any known one; the final throw is reached
        /// only by a variant outside 0–3.
        /// </summary>
        public virtual void match() {
            if (this.isOnline()) {
                ;
            }
            else {
                if (this.isRetrieving()) {
                    ;
                }
                else {
                    if (this.isOffline()) {
                        ;
                    }
                    else {
                        if (this.isNoDataSource()) {
                            ;
                        }
                        else {
                            throw Err.errM(this);
                        }
                    }
                }
            }
        }
        
        public virtual void matchUnpack() {
            if (this.isOnline()) {
                // Unlike match, the online branch reads the payload through asOnline, whose
                // assertion holds because isOnline was just checked.
                this.asOnline();
            }
            else {
                if (this.isRetrieving()) {
                    ;
                }
                else {
                    if (this.isOffline()) {
                        ;
                    }
                    else {
                        if (this.isNoDataSource()) {
                            ;
                        }
                        else {
                            throw Err.errM(this);
                        }
                    }
                }
            }
        }
        
        public override string ToString() {
            if (this.isOnline()) {
                // Online renders as "online(" followed by the payload's text and ")"; the other
                // states render as their bare names.
                return new StringBuffer().append("online(").append(this.asOnline()).append(")").ToString();
            }
            else {
                if (this.isRetrieving()) {
                    return "retrieving";
                }
                else {
                    if (this.isOffline()) {
                        return "offline";
                    }
                    else {
                        if (this.isNoDataSource()) {
                            return "noDataSource";
                        }
                        else {
                            throw SchemaException.err();
                        }
                    }
                }
            }
        }
        
        public virtual bool eq(ODDLState obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The same variant with equal payloads makes two states equal; the payload-free states
            // both hold null, so they match on variant alone.
            if ((this.variant == obj.variant)) {
                if ((this.value == null)) {
                    return (obj.value == null);
                }
                return ((obj.value != null)
                            && this.value.Equals(obj.value));
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((((obj is ODDLState)
                        && this.eq(((ODDLState)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Worked numbers: variant 1 gives 1*(1-79)+1601 = 1523, variant 2 gives 1447,
                // variant 3 gives 1373, and online gives 1601 before the payload hash is mixed in.
                int hash = this.variant * (this.variant - 79) + 1601;
                if ((this.value != null)) {
                    {
                        object o = this.value;
                        // The hash helper is chosen by the payload's runtime type: StringImpl for
                        // strings, ObjectImpl for everything else.
                        hash = hash ^ ((((o is string)!=false) ? StringImpl.hashCode(((string)o)) : ObjectImpl.hashCode(o)));
                    }
                }
                else {
                    hash = hash ^ TYPE_HASH;
                }
                // A zero result would look uncomputed, so TYPE_HASH is stored in its place and the
                // cache still takes hold.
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
