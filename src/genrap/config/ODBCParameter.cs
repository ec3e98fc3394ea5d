/*
 * Holds an immutable pair of key and value strings, and create rejects null for either. The
 * setters do not change this pair; each returns a new pair, so the hash cached on first use stays
 * valid. eq compares both strings by value and Equals forwards to it. GetHashCode mixes both
 * string hashes, so pairs that are equal under eq hash alike. ToString renders the pair as
 * {key=..., value=...}.
 */
using genrap.config;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class ODBCParameter : ImmObject {
        /// <summary>
        /// Starting value of the hash mix, and also the value stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -474057869;
        /*transient*/ private int hash;
        /*final*/ private readonly string key;
        /*final*/ private readonly string value;
        
        /// <summary>
        /// Private, so every instance is built by create or a setter, and those run the null checks
        /// first.
        /// </summary>
        private ODBCParameter(string key, string value) {
            this.key = key;
            this.value = value;
        }
        
        public static ODBCParameter create(string key, string value) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(value != null);
            return new ODBCParameter(key, value);
        }
        
        public virtual string getKey() {
            return key;
        }
        
        public virtual string getValue() {
            return value;
        }
        
        /// <summary>
        /// Copy-on-write: returns a new pair with the new key and the current value, and this
        /// instance keeps its own key.
        /// </summary>
        public virtual ODBCParameter setKey(string key) {
            SchemaException.ensure(key != null);
            return new ODBCParameter(key, this.value);
        }
        
        public virtual ODBCParameter setValue(string value) {
            SchemaException.ensure(value != null);
            return new ODBCParameter(this.key, value);
        }
        
        public override bool Equals(object obj) {
            return obj is ODBCParameter && this.eq((ODBCParameter) obj);
        }
        
        public virtual bool eq(ODBCParameter obj) {
            if (obj == null) {
                return false;
            }
            // The same reference is equal without comparing any strings.
            if ((object) this == (object) obj) {
                return true;
            }
            return eqKey(this, obj) && eqValue(this, obj);
        }
        
        /// <summary>
        /// Null-aware string comparison: two nulls match, a single null does not, and otherwise
        /// String.Equals decides.
        /// </summary>
        private static bool eqKey(ODBCParameter o1, ODBCParameter o2) {
            string a = o1.getKey();
            string b = o2.getKey();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Applies the same null-aware rule as eqKey, but to the value.
        /// </summary>
        private static bool eqValue(ODBCParameter o1, ODBCParameter o2) {
            string a = o1.getValue();
            string b = o2.getValue();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("key=");
            buf.append(getKey());
            buf.append(", ");
            buf.append("value=");
            buf.append(getValue());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            // A computed mix of zero is replaced by TYPE_HASH, so the zero marker does not stick
            // and the work is not redone on every call.
            if (hash == 0) {
                int result = TYPE_HASH;
                // Each field hash gets its own offset before the XOR, so key and value feed the
                // mix differently and swapping them generally changes the result.
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903);
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
