/*
 * Models the outcome of a server choice as a tagged value with three cases: connect with a
 * ServerConnectStruct, offline with a bare Server, or none with no payload. The tag lives in
 * variant and the payload in value. Payload cases go through a constructor that rejects null.
 * mkConnect builds the struct and wraps it in one step. Callers pick the case with isConnect,
 * isOffline or isNone and read the payload with the matching as method, which checks the tag
 * first.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public partial class ServerResult: schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// The tag numbers also feed the hash seed, so renumbering them changes every hash value.
        /// </summary>
        private const int VARIANT_CONNECT = 0;
        private const int VARIANT_OFFLINE = 1;
        private const int VARIANT_NONE = 2;

        private readonly int variant;
        private readonly object value;
                    
        // ------------- constructor & factories ----------------
        ServerResult(int variant) {
            this.variant = variant;
            this.value = null;
        }
         ServerResult(int variant, object value) {
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        public static ServerResult createConnect(ServerConnectStruct value) {
            return new ServerResult(VARIANT_CONNECT, value);
        }
        public static ServerResult createOffline(genrap.odl.intf.types.server.Server value) {
            return new ServerResult(VARIANT_OFFLINE, value);
        }
        /// <summary>
        /// One shared none instance, which lets eq on two nones succeed at the reference check.
        /// </summary>
        private static readonly ServerResult CONST_NONE = new ServerResult(VARIANT_NONE);
        public static ServerResult createNone() {
            return CONST_NONE;
        }
        /// <summary>
        /// If server is null, this fails inside ServerConnectStruct.create before any ServerResult
        /// is made.
        /// </summary>
        public static ServerResult mkConnect(genrap.odl.intf.types.server.Server server, bool retrieveMetaData) {
            return createConnect(ServerConnectStruct.create(server, retrieveMetaData));
        }
        // ------------- variants support methods ----------------
        public virtual bool isConnect() {
            return (this.variant == VARIANT_CONNECT);
        }
        public virtual ServerConnectStruct asConnect() {
            // Rejects any tag other than connect, so the cast below only runs on a
            // ServerConnectStruct payload.
            SchemaException.ensure(isConnect());
            return (ServerConnectStruct) this.value;
        }
        public virtual bool isOffline() {
            return (this.variant == VARIANT_OFFLINE);
        }
        public virtual genrap.odl.intf.types.server.Server asOffline() {
            SchemaException.ensure(isOffline());
            return (genrap.odl.intf.types.server.Server) this.value;
        }
        public virtual bool isNone() {
            return (this.variant == VARIANT_NONE);
        }
        public virtual void match() {
            if (isConnect()) {
                return;
            } else if (isOffline()) {
                return;
            } else if (isNone()) {
                return;
            }
            // Reached only if variant holds a tag that none of the factories produce.
            throw Err.errM(this);
        }
        /// <summary>
        /// Calls the as method of the current case so the payload cast is checked. None is a no-op,
        /// and the results are discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isConnect()) {
                asConnect();
            } else if (isOffline()) {
                asOffline();
            } else if (isNone()) {
            } else {
                throw Err.errM(this);
            }
            return;
        }
        // ------------- toString() ----------------
        public override string ToString() {
            if (isConnect()) {
                return new java.lang.StringBuffer().append("connect(").append((object) asConnect()).append(")").ToString();
            } else if (isOffline()) {
                return new java.lang.StringBuffer().append("offline(").append((object) asOffline()).append(")").ToString();
            } else if (isNone()) {
                return "none";
            }
            throw SchemaException.err();
        }
        // ------------- equality methods ----------------
        public virtual bool eq(ServerResult obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // Connect payloads are compared through ServerConnectStruct.Equals, which forwards to
            // its eq. Offline payloads use Server's Equals.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (((obj.value != null) && this.value.Equals(obj.value)))));
        }
        public override bool Equals(object obj) {
            return ((obj is ServerResult) && this.eq(((ServerResult) obj)));
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seeds are: connect (0) gives 1601, offline (1) gives 1523, and none (2)
                // gives 2*(-77)+1601 = 1447. None then XORs in TYPE_HASH, since it has no payload.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h ^= ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
                } else {
                    h ^= TYPE_HASH;
                }
                // A computed zero becomes TYPE_HASH, so the cached value is never mistaken for the
                // uncomputed state.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 2032302432;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
