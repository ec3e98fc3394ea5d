/*
 * Holds a context-help key string as an immutable value. create and setKey both reject a null key
 * and build a new instance, so an existing key is never changed. Equality compares the key
 * strings, and the hash is computed from the key on first use and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContextHelpKey : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = -735592753;

        /// <summary>
        /// Caches the hash code, with 0 meaning it has not been computed yet. It is the only field
        /// that changes after construction.
        /// </summary>
        private int hash;
        private readonly string key;
        private ContextHelpKey(string key) {
            hash = 0;
            this.key = key;
        }

        public static ContextHelpKey create(string key) {
            SchemaException.ensure(key != null);
            return new ContextHelpKey(key);
        }

        public virtual string getKey() {
            return key;
        }

        /// <summary>
        /// Returns a new instance with the given key and leaves this one unchanged. Like create, it
        /// rejects a null key.
        /// </summary>
        public virtual ContextHelpKey setKey(string key) {
            SchemaException.ensure(key != null);
            return new ContextHelpKey(key);
        }

        public override bool Equals(object obj) {
            return ((obj is ContextHelpKey) && eq((ContextHelpKey)obj));
        }

        public virtual bool eq(ContextHelpKey obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqKey(this, obj);
        }

        /// <summary>
        /// Two null keys count as equal, and a null paired with a non-null key does not. Non-null
        /// keys are compared by string content through StringImpl.equals.
        /// </summary>
        private static bool eqKey(ContextHelpKey o1, ContextHelpKey o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if ((v2 == null) || !StringImpl.equals(v1, v2)) {
                return false;
            }
            return true;
        }

        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("key=");
            s.append(getKey());
            s.append("}");
            return s.ToString();
        }

        /// <summary>
        /// If the mixed value happens to be 0, TYPE_HASH is stored instead. Otherwise the cache
        /// could never leave its "not computed" state and would be recomputed on every call.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(key) + 1227380495;
                hash = (r == 0) ? TYPE_HASH : r;
            }
            return hash;
        }
    }
}
