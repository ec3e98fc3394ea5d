/*
 * Describes a database connection target as an immutable value made of two strings and two nested
 * option objects, all four of them required. create and the set methods check each argument
 * non-null with SchemaException.ensure and return new instances. eq, ToString and the cached
 * GetHashCode all walk the fields in the same order.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

namespace genrap.config {
    public class DatabaseServer : ImmObject {
        private const int TYPE_HASH = 337948862;
        
        /// <summary>
        /// Hash cache where zero marks not yet computed; it is the only field written after
        /// construction.
        /// </summary>
        private int hash = 0;
        
        private readonly System.String address;
        
        private readonly System.String database;
        
        private readonly SQLLogin login;
        
        private readonly SQLCommands commands;
        
        /// <summary>
        /// Private and unchecked; every instance comes through create or a set method, which check
        /// all four arguments.
        /// </summary>
        private DatabaseServer(System.String address, System.String database, SQLLogin login, SQLCommands commands) : base() {
            this.address = address;
            this.database = database;
            this.login = login;
            this.commands = commands;
        }
        
        /// <summary>
        /// Every parameter is checked non-null, unlike the option-only checks in similar factories,
        /// because GetHashCode dereferences all four fields.
        /// </summary>
        public static DatabaseServer create(System.String address, System.String database, SQLLogin login, SQLCommands commands) {
            SchemaException.ensure(!(address == null));
            SchemaException.ensure(!(database == null));
            SchemaException.ensure(!(login == null));
            SchemaException.ensure(!(commands == null));
            return new DatabaseServer(address, database, login, commands);
        }
        
        public virtual System.String getAddress() {
            return address;
        }
        
        public virtual System.String getDatabase() {
            return database;
        }
        
        public virtual SQLLogin getLogin() {
            return login;
        }
        
        public virtual SQLCommands getCommands() {
            return commands;
        }
        
        /// <summary>
        /// Returns a copy with only the address replaced; the login and commands objects are shared
        /// by reference with the receiver.
        /// </summary>
        public virtual DatabaseServer setAddress(System.String address) {
            SchemaException.ensure(!(address == null));
            return new DatabaseServer(address, this.database, this.login, this.commands);
        }
        
        public virtual DatabaseServer setDatabase(System.String database) {
            SchemaException.ensure(!(database == null));
            return new DatabaseServer(this.address, database, this.login, this.commands);
        }
        
        public virtual DatabaseServer setLogin(SQLLogin login) {
            SchemaException.ensure(!(login == null));
            return new DatabaseServer(this.address, this.database, login, this.commands);
        }
        
        public virtual DatabaseServer setCommands(SQLCommands commands) {
            SchemaException.ensure(!(commands == null));
            return new DatabaseServer(this.address, this.database, this.login, commands);
        }
        
        public override bool Equals(object obj) {
            return ((obj is DatabaseServer) && this.eq(((DatabaseServer) (obj))));
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise the four
        /// comparers run in field order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(DatabaseServer obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqAddress(this, obj) && eqDatabase(this, obj) && eqLogin(this, obj) && eqCommands(this, obj));
        }
        
        private static bool eqAddress(DatabaseServer o1, DatabaseServer o2) {
            System.String v1 = o1.getAddress();
            System.String v2 = o2.getAddress();
            // Both null gives true and one null gives false; otherwise String.Equals compares
            // ordinally, so values differing only in letter case are unequal.
            return (!(v1 == null) ? (!(v2 == null) && System.String.Equals(v1, v2)) : (v2 == null));
        }
        
        private static bool eqDatabase(DatabaseServer o1, DatabaseServer o2) {
            System.String v1 = o1.getDatabase();
            System.String v2 = o2.getDatabase();
            return (!(v1 == null) ? (!(v2 == null) && System.String.Equals(v1, v2)) : (v2 == null));
        }
        
        private static bool eqLogin(DatabaseServer o1, DatabaseServer o2) {
            SQLLogin v1 = o1.getLogin();
            SQLLogin v2 = o2.getLogin();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        private static bool eqCommands(DatabaseServer o1, DatabaseServer o2) {
            SQLCommands v1 = o1.getCommands();
            SQLCommands v2 = o2.getCommands();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("address=");
            // The strings use the string overload of append, while login and commands are cast to
            // object so their own string forms are written.
            buf.append(this.getAddress());
            buf.append(", ");
            buf.append("database=");
            buf.append(this.getDatabase());
            buf.append(", ");
            buf.append("login=");
            buf.append((object) this.getLogin());
            buf.append(", ");
            buf.append("commands=");
            buf.append((object) this.getCommands());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Each field adds a fixed offset to its own hash and XORs the result into h, starting from
        /// TYPE_HASH. A mix equal to 0 stores 337948862 instead, keeping zero free as the marker
        /// for not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.address) + 743603364));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.database) + 290080459));
                h = (h ^ (this.login.GetHashCode() + -1602143207));
                h = (h ^ (this.commands.GetHashCode() + -2101919784));
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
    }
}
