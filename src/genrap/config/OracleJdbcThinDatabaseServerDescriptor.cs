/*
 * Holds an immutable pair of address and database strings and serves as the thin case of
 * OracleDatabaseServerDescriptor. create and the setters reject nulls and return new instances, so
 * a built value does not change. eq compares both strings by value and Equals forwards to it.
 * GetHashCode caches an XOR mix of the two string hashes, and ToString prints {address=...,
 * database=...}.
 */
using genrap.config;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class OracleJdbcThinDatabaseServerDescriptor : ImmObject {
        /// <summary>
        /// Seed of the hash mix and fallback for a zero mix. The per-field offsets below match
        /// those of OracleClientDetailedDescriptor, so for the same strings only this seed
        /// separates the two types' hashes.
        /// </summary>
        private const int TYPE_HASH = -372628289;
        /*final*/ private readonly string address;
        /*final*/ private readonly string database;
        /*transient*/ private int hash;
        
        /// <summary>
        /// Private, so every instance comes through a factory or a setter that has already run the
        /// null checks.
        /// </summary>
        private OracleJdbcThinDatabaseServerDescriptor(string address, string database) {
            this.address = address;
            this.database = database;
        }
        
        public static OracleJdbcThinDatabaseServerDescriptor create(string address, string database) {
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            return new OracleJdbcThinDatabaseServerDescriptor(address, database);
        }
        
        public virtual string getAddress() {
            return address;
        }
        
        public virtual string getDatabase() {
            return database;
        }
        
        /// <summary>
        /// Returns a new descriptor with the address replaced and the database kept.
        /// </summary>
        public virtual OracleJdbcThinDatabaseServerDescriptor setAddress(string address) {
            SchemaException.ensure(address != null);
            return new OracleJdbcThinDatabaseServerDescriptor(address, this.database);
        }
        
        /// <summary>
        /// Returns a new descriptor with the database replaced and the address kept.
        /// </summary>
        public virtual OracleJdbcThinDatabaseServerDescriptor setDatabase(string database) {
            SchemaException.ensure(database != null);
            return new OracleJdbcThinDatabaseServerDescriptor(this.address, database);
        }
        
        public override bool Equals(object obj) {
            return obj is OracleJdbcThinDatabaseServerDescriptor && this.eq((OracleJdbcThinDatabaseServerDescriptor) obj);
        }
        
        /// <summary>
        /// Null is unequal, the same reference is equal, and otherwise the address and then the
        /// database decide.
        /// </summary>
        public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqAddress(this, obj) && eqDatabase(this, obj);
        }
        
        /// <summary>
        /// Null-aware string comparison: two nulls match, a single null fails, and otherwise
        /// String.Equals decides.
        /// </summary>
        private static bool eqAddress(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2) {
            string a = o1.getAddress();
            string b = o2.getAddress();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Applies the same null-aware rule as eqAddress, but to the database.
        /// </summary>
        private static bool eqDatabase(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2) {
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
        /// Yields text such as {address=a, database=b}, which appears inside jdbcThin(...) in the
        /// outer descriptor's text.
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
            // Zero in hash means not yet computed, and the first call fills it.
            if (hash == 0) {
                int result = TYPE_HASH;
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364);
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459);
                // A zero mix is stored as TYPE_HASH so the check above is not repeated on every
                // call.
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
