/*
 * Immutable value holding a database file name and a server name, both required to be non-null.
 * create validates its arguments and builds the value. setDbFileName and setServerName return new
 * instances with one field swapped and leave the receiver unchanged. Equality compares both
 * strings, ToString renders them as {dbFileName=..., serverName=...}, and GetHashCode computes its
 * result once and caches it.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class LotusDatabaseServer : ImmObject {
        private readonly string dbFileName;
        private readonly string serverName;

        private const int TYPE_HASH = 1613659149;
        /// <summary>
        /// Lazily filled hash cache; the constructor resets it to 0, which marks it as not yet
        /// computed.
        /// </summary>
        private int hash;

        private LotusDatabaseServer(string dbFileName, string serverName) {
            this.hash = 0;
            this.dbFileName = dbFileName;
            this.serverName = serverName;
        }

        public static LotusDatabaseServer create(string dbFileName, string serverName) {
            // Both names must be non-null, but empty strings are not rejected, so create("", "")
            // succeeds.
            SchemaException.ensure(dbFileName != null);
            SchemaException.ensure(serverName != null);
            return new LotusDatabaseServer(dbFileName, serverName);
        }

        public virtual string getDbFileName() {
            return this.dbFileName;
        }

        public virtual string getServerName() {
            return this.serverName;
        }

        public virtual LotusDatabaseServer setDbFileName(string dbFileName) {
            SchemaException.ensure(dbFileName != null);
            return new LotusDatabaseServer(dbFileName, this.serverName);
        }

        public virtual LotusDatabaseServer setServerName(string serverName) {
            SchemaException.ensure(serverName != null);
            return new LotusDatabaseServer(this.dbFileName, serverName);
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public override bool Equals(object obj) {
            return obj is LotusDatabaseServer && eq((LotusDatabaseServer)obj);
        }

        public virtual bool eq(LotusDatabaseServer obj) {
            if (obj == null) {
                return false;
            }
            // Reference identity skips the field comparisons.
            if (this == obj) {
                // shortcut
                return true;
            }

            // The file name is compared first; the server name is checked only when the file names
            // match.
            return eqDbFileName(this, obj) && eqServerName(this, obj);
        }

        private static bool eqDbFileName(LotusDatabaseServer o1, LotusDatabaseServer o2) {
            String o1x = o1.getDbFileName();
            String o2x = o2.getDbFileName();
            // String Equals is case-sensitive, so names that differ only in case are unequal.
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        private static bool eqServerName(LotusDatabaseServer o1, LotusDatabaseServer o2) {
            String o1x = o1.getServerName();
            String o2x = o2.getServerName();
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("dbFileName=");
            buf.Append(this.getDbFileName());
            buf.Append(", ");
            buf.Append("serverName=");
            buf.Append(this.getServerName());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int value = TYPE_HASH;
                // String fields are hashed with StringImpl.hashCode rather than GetHashCode. A
                // null field would contribute only its offset constant.
                value = value ^ ((this.dbFileName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.dbFileName) : 0) + -1978926571);
                value = value ^ ((this.serverName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.serverName) : 0) + 374400446);
                // A zero result is replaced by TYPE_HASH so the cache is never left holding its
                // unset marker.
                this.hash = value != 0 ? value : TYPE_HASH;
            }
            return this.hash;
        }

        #endregion

    }
}
