/*
 * Wraps a single non-null FullConfig, held as fConf, in an immutable value. create and setFConf
 * check for null, and setFConf builds a new instance rather than changing this one. Equality
 * defers to FullConfig.eq, and the hash is derived from the config's hash and cached after the
 * first call.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.config;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    ///<summary>
    /// TYPE OpenConfigAppCmd
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenConfigAppCmd : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 2073060549;
        
        /// <summary>
        /// Cached hash; zero marks it as not yet computed.
        /// </summary>
        private int hash = 0;
        
        private readonly FullConfig fConf;
        
        private OpenConfigAppCmd(FullConfig fConf) {
            this.fConf = fConf;
        }
        
        public static OpenConfigAppCmd create(FullConfig fConf) {
            SchemaException.ensure(fConf != null);
            return new OpenConfigAppCmd(fConf);
        }
        
        public virtual FullConfig getFConf() {
            return this.fConf;
        }
        
        /// <summary>
        /// Returns a new command holding only the given config; nothing of the receiver carries
        /// over, since it has no other field.
        /// </summary>
        public virtual OpenConfigAppCmd setFConf(FullConfig fConf) {
            SchemaException.ensure(fConf != null);
            return new OpenConfigAppCmd(fConf);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is OpenConfigAppCmd)
                        && this.eq(((OpenConfigAppCmd)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(OpenConfigAppCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((((OpenConfigAppCmd.eqFConf(this, obj))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// Null on both sides counts as equal; because create and setFConf enforce non-null, this
        /// comes down to FullConfig.eq.
        /// </summary>
        private static bool eqFConf(OpenConfigAppCmd o1, OpenConfigAppCmd o2) {
            FullConfig a = o1.getFConf();
            FullConfig b = o2.getFConf();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("fConf=");
            sb.append(this.getFConf());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = OpenConfigAppCmd.TYPE_HASH;
                // fConf is non-null by construction, so its hash is read without a check; the
                // offset constant is added before the XOR with TYPE_HASH.
                hash = (hash ^ (this.fConf.GetHashCode() + 0-1608987302));
                // A zero result would be indistinguishable from the not-computed marker, so
                // TYPE_HASH is stored instead.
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
