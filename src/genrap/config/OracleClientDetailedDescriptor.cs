/*
 * Holds an immutable pair of address and database strings, and create and the setters reject null
 * for either. Each setter builds a new instance with one field replaced. eq compares both strings
 * by value and Equals delegates to it. GetHashCode caches an XOR mix of the two string hashes, so
 * equal descriptors hash alike. ToString prints {address=..., database=...}, and
 * OracleClientDescriptor embeds that text in its own.
 */
using genrap.config;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class OracleClientDetailedDescriptor : ImmObject {
        /// <summary>
        /// Seed of the hash mix, and the fallback when the mix is zero.
        /// </summary>
        private const int TYPE_HASH = 508489512;
        /*final*/ private readonly string address;
        /*final*/ private readonly string database;
        /*transient*/ private int hash;
        
        /// <summary>
        /// Private: create and the setters are the only ways in, and they run the null checks.
        /// </summary>
        private OracleClientDetailedDescriptor(string address, string database) {
            this.address = address;
            this.database = database;
        }
        
        public static OracleClientDetailedDescriptor create(string address, string database) {
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            return new OracleClientDetailedDescriptor(address, database);
        }
        
        public virtual string getAddress() {
            return address;
        }
        
        public virtual string getDatabase() {
            return database;
        }
        
        /// <summary>
        /// Returns a fresh descriptor, so any reference to this one still sees the old address.
        /// </summary>
        public virtual OracleClientDetailedDescriptor setAddress(string address) {
            SchemaException.ensure(address != null);
            return new OracleClientDetailedDescriptor(address, this.database);
        }
        
        public virtual OracleClientDetailedDescriptor setDatabase(string database) {
            SchemaException.ensure(database != null);
            return new OracleClientDetailedDescriptor(this.address, database);
        }
        
        public override bool Equals(object obj) {
            return obj is OracleClientDetailedDescriptor && this.eq((OracleClientDetailedDescriptor) obj);
        }
        
        public virtual bool eq(OracleClientDetailedDescriptor obj) {
            if (obj == null) {
                return false;
            }
            // Identity shortcut that comes before the string comparisons.
            if ((object) this == (object) obj) {
                return true;
            }
            return eqAddress(this, obj) && eqDatabase(this, obj);
        }
        
        /// <summary>
        /// Two nulls match, a single null does not, and otherwise String.Equals decides; eqDatabase
        /// applies the same rule to the database.
        /// </summary>
        private static bool eqAddress(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2) {
            string a = o1.getAddress();
            string b = o2.getAddress();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        private static bool eqDatabase(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2) {
            string a = o1.getDatabase();
            string b = o2.getDatabase();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Yields text such as {address=a, database=b}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("address=");
            buf.append(getAddress());
            buf.append(", ");
            buf.append("database=");
            buf.append(getDatabase());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // Each field has its own offset, so identical strings in both fields do not simply
                // cancel out in the XOR.
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364);
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459);
                // Zero is replaced by TYPE_HASH so the cache check above does not recompute on
                // every call.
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
