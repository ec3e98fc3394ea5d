/*
 * Stores an immutable triple: an OracleDatabaseServerDescriptor, a user string and an SQLCommands
 * value. create and the setters require all three to be non-null, and each setter returns a new
 * triple with one part replaced. eq compares the descriptor, then the user, then the commands, and
 * stops at the first mismatch. The descriptor and commands are compared through their own eq
 * methods and the user by string value. GetHashCode mixes the three part hashes once and caches
 * the result, and ToString nests the parts' text inside {descriptor=..., user=..., commands=...}.
 */
using genrap.config;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class OracleDatabaseServer : ImmObject {
        /// <summary>
        /// Seed of the cached hash, and its fallback when the mix is zero.
        /// </summary>
        private const int TYPE_HASH = 1862757852;
        /*final*/ private readonly OracleDatabaseServerDescriptor descriptor;
        /*final*/ private readonly string user;
        /*final*/ private readonly SQLCommands commands;
        /*transient*/ private int hash;
        
        /// <summary>
        /// Stores the parts as given; the null checks live in create and the setters.
        /// </summary>
        private OracleDatabaseServer(OracleDatabaseServerDescriptor descriptor, string user, SQLCommands commands) {
            this.descriptor = descriptor;
            this.user = user;
            this.commands = commands;
        }
        
        public static OracleDatabaseServer create(OracleDatabaseServerDescriptor descriptor, string user, SQLCommands commands) {
            SchemaException.ensure(descriptor != null);
            SchemaException.ensure(user != null);
            SchemaException.ensure(commands != null);
            return new OracleDatabaseServer(descriptor, user, commands);
        }
        
        public virtual OracleDatabaseServerDescriptor getDescriptor() {
            return descriptor;
        }
        
        public virtual string getUser() {
            return user;
        }
        
        public virtual SQLCommands getCommands() {
            return commands;
        }
        
        /// <summary>
        /// Returns a new server with the descriptor swapped and the user and commands carried over.
        /// </summary>
        public virtual OracleDatabaseServer setDescriptor(OracleDatabaseServerDescriptor descriptor) {
            SchemaException.ensure(descriptor != null);
            return new OracleDatabaseServer(descriptor, this.user, this.commands);
        }
        
        /// <summary>
        /// Returns a new server with only the user replaced.
        /// </summary>
        public virtual OracleDatabaseServer setUser(string user) {
            SchemaException.ensure(user != null);
            return new OracleDatabaseServer(this.descriptor, user, this.commands);
        }
        
        public virtual OracleDatabaseServer setCommands(SQLCommands commands) {
            SchemaException.ensure(commands != null);
            return new OracleDatabaseServer(this.descriptor, this.user, commands);
        }
        
        public override bool Equals(object obj) {
            return obj is OracleDatabaseServer && this.eq((OracleDatabaseServer) obj);
        }
        
        public virtual bool eq(OracleDatabaseServer obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            // && short-circuits, so the commands are compared only when the descriptor and the
            // user already match.
            return eqDescriptor(this, obj) && eqUser(this, obj) && eqCommands(this, obj);
        }
        
        /// <summary>
        /// Delegates to OracleDatabaseServerDescriptor.eq, which compares the tag and the wrapped
        /// value.
        /// </summary>
        private static bool eqDescriptor(OracleDatabaseServer o1, OracleDatabaseServer o2) {
            OracleDatabaseServerDescriptor a = o1.getDescriptor();
            OracleDatabaseServerDescriptor b = o2.getDescriptor();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.eq(b)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Compares the user strings by value, with the same null rule as the other helpers.
        /// </summary>
        private static bool eqUser(OracleDatabaseServer o1, OracleDatabaseServer o2) {
            string a = o1.getUser();
            string b = o2.getUser();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.Equals(b)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Uses the same null handling as the other helpers; the comparison itself is
        /// SQLCommands.eq.
        /// </summary>
        private static bool eqCommands(OracleDatabaseServer o1, OracleDatabaseServer o2) {
            SQLCommands a = o1.getCommands();
            SQLCommands b = o2.getCommands();
            if (a == null) {
                if (b != null) return false;
            } else {
                if (b == null || !a.eq(b)) return false;
            }
            return true;
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("descriptor=");
            buf.append(getDescriptor());
            buf.append(", ");
            buf.append("user=");
            buf.append(getUser());
            buf.append(", ");
            buf.append("commands=");
            // The commands appear through their own ToString.
            buf.append(getCommands());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // Calls each part's own GetHashCode, so the descriptor's cached hash is reused;
                // each part hash gets its own offset before the XOR.
                result = result ^ (((OracleDatabaseServerDescriptor) descriptor).GetHashCode() + 1452143807);
                result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461);
                result = result ^ (((SQLCommands) commands).GetHashCode() + -2101919784);
                // Zero is replaced by TYPE_HASH so the cache check above holds.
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
