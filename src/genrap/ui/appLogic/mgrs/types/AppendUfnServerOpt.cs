/*
 * Represents an optional AppendUfnServer as an immutable tagged value, either a server case
 * carrying one or none. The tag is stored in variant and the payload in value, which only the
 * server case sets. The single none instance is created by the static constructor and shared by
 * every createNone call. createServer and mkServer allocate a new server case on each call.
 * Equality compares the tag and then the payload, and the hash is computed on first use and
 * cached.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AppendUfnServerOpt : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = - 745558707;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt CONST_NONE;
        
        /// <summary>
        /// Tag values are 0 for server and 1 for none.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Null for none, and a non-null AppendUfnServer for server.
        /// </summary>
        private readonly object value;
        
        private AppendUfnServerOpt(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// A null payload fails SchemaException.ensure, so a server case always carries a value.
        /// </summary>
        private AppendUfnServerOpt(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt createServer(genrap.ui.appLogic.mgrs.types.AppendUfnServer value) {
            return new genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt(0, value);
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt createNone() {
            return genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.CONST_NONE;
        }
        
        /// <summary>
        /// Builds the AppendUfnServer through its create method, so a null dbServerOpt is rejected
        /// before the wrapper is made.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt mkServer(genrap.ufn.intf.types.DatabaseServerOption dbServerOpt, bool offline) {
            return genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.createServer(genrap.ui.appLogic.mgrs.types.AppendUfnServer.create(dbServerOpt, offline));
        }
        
        public virtual bool isServer() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails the ensure check unless the tag is 0, so callers should test isServer first.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AppendUfnServer asServer() {
            schema.runtime.err.SchemaException.ensure(this.isServer());
            return ((genrap.ui.appLogic.mgrs.types.AppendUfnServer)(value));
        }
        
        public virtual bool isNone() {
            return variant == 1;
        }
        
        /// <summary>
        /// Throws the error built by ocean.common.Err.errM for a tag other than 0 or 1, and the
        /// private constructors never set such a tag.
        /// </summary>
        public virtual void match() {
            if (!this.isServer() && !this.isNone()) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// For the server case it also unpacks through asServer, which checks the tag again and
        /// casts the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isServer()) {
                this.asServer();
            }
            else {
                if (!this.isNone()) {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        public override string ToString() {
            if (this.isServer()) {
                // Wraps the server's own text, for example server({dbServerOpt=...,
                // offline=false}).
                return new StringBuffer().append("server(").append(((object)(this.asServer()))).append(")")
                        .ToString();
            }
            if (this.isNone()) {
                return "none";
            }
            // Reached only for an unknown tag.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            // Server payloads are compared with AppendUfnServer.Equals, which compares both of its
            // fields.
            return (obj.value != null) && value.Equals(obj.value);
        }
        
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt)(obj)));
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // The tag term is 1601 for server and 1*(-78)+1601 = 1523 for none.
                int h = ((variant * (variant - 79)) 
                            + 1601);
                if (value == null) {
                    // Only the none case reaches this branch, because server payloads are never
                    // null.
                    h ^= genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.TYPE_HASH;
                }
                else {
                    h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                // Zero becomes TYPE_HASH so the cached value never looks like not computed.
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the base shallow copy, and the copy shares the payload
            // reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the shared none instance once, so createNone always returns the same object.
        /// </summary>
        static AppendUfnServerOpt() {
            genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt.CONST_NONE = new genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt(1);
        }
    }
}
