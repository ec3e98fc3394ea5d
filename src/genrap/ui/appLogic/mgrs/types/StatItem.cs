/*
 * Holds an immutable pair made of a non-null string key and a halt flag, with set methods that
 * return changed copies. Equality compares the key by string content and halt by value. The hash
 * mixes both fields and is cached on first use.
 */
namespace genrap.ui.appLogic.mgrs.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StatItem : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1382027175;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly string key;
        
        private readonly bool halt;
        
        private StatItem(string key, bool halt) {
            this.hash = 0;
            this.key = key;
            this.halt = halt;
        }
        
        /// <summary>
        /// Rejects a null key; halt may be either value.
        /// </summary>
        public static StatItem create(string key, bool halt) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.err.SchemaException.ensure(true);
            return new StatItem(key, halt);
        }
        
        public virtual string getKey() {
            return this.key;
        }
        
        public virtual bool getHalt() {
            return this.halt;
        }
        
        /// <summary>
        /// Returns a copy with the new key and the same halt, leaving the receiver unchanged;
        /// setHalt does the same for the flag.
        /// </summary>
        public virtual StatItem setKey(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new StatItem(key, this.halt);
        }
        
        public virtual StatItem setHalt(bool halt) {
            schema.runtime.err.SchemaException.ensure(true);
            return new StatItem(this.key, halt);
        }
        
        public override bool Equals(object obj) {
            return ((obj is StatItem) 
                        && this.eq(((StatItem)(obj))));
        }
        
        /// <summary>
        /// Equal on the same reference, or when both the key and halt match.
        /// </summary>
        public virtual bool eq(StatItem obj) {
            if (obj == null) {
                return false;
            }
            if (((object)(this)) == ((object)(obj))) {
                return true;
            }
            if (StatItem.eqKey(this, obj) 
                        && StatItem.eqHalt(this, obj)) {
                return true;
            }
            return false;
        }
        
        private static bool eqKey(StatItem o1, StatItem o2) {
            string x1 = o1.getKey();
            string x2 = o2.getKey();
            if ((x1 == null) 
                        && (x2 == null)) {
                return true;
            }
            if ((x1 != null) 
                        && (x2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(x1, x2)) {
                return true;
            }
            return false;
        }
        
        private static bool eqHalt(StatItem o1, StatItem o2) {
            bool x1 = o1.getHalt();
            bool x2 = o2.getHalt();
            if (x1 == x2) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Renders as {key=..., halt=true} or {key=..., halt=false}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("halt=");
            sb.append(this.getHalt());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the offset key hash into TYPE_HASH, then XORs in one of two constants chosen by
        /// halt, and caches the result; a zero result is stored as TYPE_HASH so the cache check
        /// still sees it as computed.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int r = TYPE_HASH;
                r = r ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495);
                r = r ^ (this.halt ? -606003823 : 606003822);
                this.hash = (r != 0) ? r : TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
