/*
 * Holds an immutable pair made of a DatabaseServerOption and an offline flag. Instances come from
 * create, which rejects a null server option. The setters return a new instance with one field
 * replaced and leave the original unchanged. Equality compares both fields through the private
 * eqDbServerOpt and eqOffline helpers, and the hash is computed on first use and cached.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AppendUfnServer : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1474401158;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Never null when the instance is built through create or setDbServerOpt, which
        /// GetHashCode relies on when it calls GetHashCode on this field.
        /// </summary>
        private readonly genrap.ufn.intf.types.DatabaseServerOption dbServerOpt;
        
        private readonly bool offline;
        
        /// <summary>
        /// Does no checks itself, because the public factory and setters run them before calling
        /// it.
        /// </summary>
        private AppendUfnServer(genrap.ufn.intf.types.DatabaseServerOption dbServerOpt, bool offline) {
            hash = 0;
            this.dbServerOpt = dbServerOpt;
            this.offline = offline;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnServer create(genrap.ufn.intf.types.DatabaseServerOption dbServerOpt, bool offline) {
            schema.runtime.err.SchemaException.ensure(!(dbServerOpt == null));
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.AppendUfnServer(dbServerOpt, offline);
        }
        
        public virtual genrap.ufn.intf.types.DatabaseServerOption getDbServerOpt() {
            return this.dbServerOpt;
        }
        
        public virtual bool getOffline() {
            return this.offline;
        }
        
        /// <summary>
        /// Rejects null the same way create does, then copies the offline flag into a new instance.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AppendUfnServer setDbServerOpt(genrap.ufn.intf.types.DatabaseServerOption dbServerOpt) {
            schema.runtime.err.SchemaException.ensure(!(dbServerOpt == null));
            return new genrap.ui.appLogic.mgrs.types.AppendUfnServer(dbServerOpt, this.offline);
        }
        
        /// <summary>
        /// Keeps the current server option, so that field stays non-null in the new instance.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AppendUfnServer setOffline(bool offline) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.AppendUfnServer(this.dbServerOpt, offline);
        }
        
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AppendUfnServer) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AppendUfnServer)(obj)));
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AppendUfnServer obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Both fields must match, and the server option is compared first so a mismatch there
            // skips the flag check.
            return genrap.ui.appLogic.mgrs.types.AppendUfnServer.eqDbServerOpt(this, obj)
                        && genrap.ui.appLogic.mgrs.types.AppendUfnServer.eqOffline(this, obj);
        }
        
        /// <summary>
        /// Two null options count as equal and one null option as unequal; otherwise the comparison
        /// is left to DatabaseServerOption.eq.
        /// </summary>
        private static bool eqDbServerOpt(genrap.ui.appLogic.mgrs.types.AppendUfnServer o1, genrap.ui.appLogic.mgrs.types.AppendUfnServer o2) {
            genrap.ufn.intf.types.DatabaseServerOption tempX = o1.getDbServerOpt();
            genrap.ufn.intf.types.DatabaseServerOption tempY = o2.getDbServerOpt();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        private static bool eqOffline(genrap.ui.appLogic.mgrs.types.AppendUfnServer o1, genrap.ui.appLogic.mgrs.types.AppendUfnServer o2) {
            bool tempX = o1.getOffline();
            bool tempY = o2.getOffline();
            return tempX == tempY;
        }
        
        /// <summary>
        /// Produces text such as {dbServerOpt=..., offline=true}, with the option printed by its
        /// own ToString.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("dbServerOpt=");
            sb.append(((object)(this.getDbServerOpt())));
            sb.append(", ");
            sb.append("offline=");
            sb.append(this.getOffline());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                int h = genrap.ui.appLogic.mgrs.types.AppendUfnServer.TYPE_HASH;
                // Shifts the option's hash by a fixed constant before mixing it into the type
                // hash.
                h ^= (this.dbServerOpt.GetHashCode() + -82090430);
                // Each flag value mixes in a different constant, so the flag always changes the
                // hash.
                h ^= (!this.offline ? -342683284 : 342683283);
                // Zero is replaced by TYPE_HASH so that zero still means not computed and the hash
                // is computed only once.
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.AppendUfnServer.TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs on this instance before the base shallow copy, and the copy
            // shares the same option reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
