/*
 * Wraps one non-null FullConfig, held as config, in an immutable value. Null is refused by both
 * create and setConfig, and setConfig returns a fresh instance, leaving this one as it was. Two
 * commands are equal when their configs are equal by FullConfig.eq. The hash is built from the
 * config's hash on first use and then kept.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.config;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    ///<summary>
    /// TYPE OpenConfigCmd
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenConfigCmd : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 0-177257650;
        
        /// <summary>
        /// Zero here means the hash has not been computed yet.
        /// </summary>
        private int hash = 0;
        
        private readonly FullConfig config;
        
        private OpenConfigCmd(FullConfig config) {
            this.config = config;
        }
        
        public static OpenConfigCmd create(FullConfig config) {
            SchemaException.ensure(config != null);
            return new OpenConfigCmd(config);
        }
        
        public virtual FullConfig getConfig() {
            return this.config;
        }
        
        /// <summary>
        /// Builds a new command from the given config alone; the receiver contributes nothing,
        /// since config is its only field.
        /// </summary>
        public virtual OpenConfigCmd setConfig(FullConfig config) {
            SchemaException.ensure(config != null);
            return new OpenConfigCmd(config);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is OpenConfigCmd)
                        && this.eq(((OpenConfigCmd)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(OpenConfigCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((((OpenConfigCmd.eqConfig(this, obj))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// Null handling is symmetric, though every instance built through create or setConfig
        /// holds a non-null config.
        /// </summary>
        private static bool eqConfig(OpenConfigCmd o1, OpenConfigCmd o2) {
            FullConfig a = o1.getConfig();
            FullConfig b = o2.getConfig();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("config=");
            sb.append(this.getConfig());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = OpenConfigCmd.TYPE_HASH;
                // The config's hash, shifted by a fixed offset, is XORed into TYPE_HASH; no null
                // check is needed because config is never null.
                hash = (hash ^ (this.config.GetHashCode() + 1615711378));
                // Storing zero would trigger a recompute on every call, so TYPE_HASH takes its
                // place.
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
