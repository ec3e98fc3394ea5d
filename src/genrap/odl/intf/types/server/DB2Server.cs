/*
 * Holds the settings for one DB2 connection: address, database, user, password and a set of SQL
 * commands. Instances come only from create or from the set methods, and each of these checks its
 * new value before calling the private constructor. Each set method builds a new instance and
 * leaves the original unchanged. Equality compares all five fields, and GetHashCode computes its
 * hash on the first call and caches it in the hash field.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System;
    using System.Text;

    #endregion

    /// <summary>
    /// Immutable DB2 connection settings; every field is required to be non-null and the setters
    /// return copies.
    /// </summary>
    public class DB2Server : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the computed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 312064983;

        /// <summary>
        /// Not readonly because GetHashCode fills it on its first call; every new instance starts
        /// at zero, including copies made by the set methods.
        /// </summary>
        private int hash;

        private readonly string address;

        private readonly string database;

        private readonly string user;

        /// <summary>
        /// Stored as given; it takes part in eq and GetHashCode, but ToString never prints it.
        /// </summary>
        private readonly string password;

        private readonly SQLCommands commands;


        /// <summary>
        /// Performs no validation, so every caller must check its arguments for null first, as
        /// create and the set methods do.
        /// </summary>
        private DB2Server(string address, string database, string user, string password, SQLCommands commands)
        {

            this.hash = 0;
            this.address = address;
            this.database = database;
            this.user = user;
            this.password = password;
            this.commands = commands;
        }

        /// <summary>
        /// All five arguments must be non-null; this is the only public path to an instance.
        /// </summary>
        public static DB2Server create(string address, string database, string user, string password, SQLCommands commands)
        {

            // Each argument is checked before construction because the constructor accepts
            // whatever it receives.
            schema.runtime.err.SchemaException.ensure(address != null);

            schema.runtime.err.SchemaException.ensure(database != null);

            schema.runtime.err.SchemaException.ensure(user != null);

            schema.runtime.err.SchemaException.ensure(password != null);

            schema.runtime.err.SchemaException.ensure(commands != null);
            return new DB2Server(address, database, user, password, commands);
        }

        public virtual string getAddress()
        {

            return this.address;
        }

        public virtual string getDatabase()
        {

            return this.database;
        }

        public virtual string getUser()
        {

            return this.user;
        }

        public virtual string getPassword()
        {

            return this.password;
        }

        /// <summary>
        /// Returns the same SQLCommands reference this instance holds, so every copy made by the
        /// set methods shares one commands object.
        /// </summary>
        public virtual SQLCommands getCommands()
        {

            return this.commands;
        }

        /// <summary>
        /// For example, s.setAddress("h2") returns a new server with address "h2" and the other
        /// four fields of s; s keeps its old address and its cached hash.
        /// </summary>
        public virtual DB2Server setAddress(string address)
        {

            schema.runtime.err.SchemaException.ensure(address != null);

            return new DB2Server(address, this.database, this.user, this.password, this.commands);
        }

        public virtual DB2Server setDatabase(string database)
        {

            schema.runtime.err.SchemaException.ensure(database != null);
            return new DB2Server(this.address, database, this.user, this.password, this.commands);
        }

        public virtual DB2Server setUser(string user)
        {

            schema.runtime.err.SchemaException.ensure(user != null);

            return new DB2Server(this.address, this.database, user, this.password, this.commands);
        }

        public virtual DB2Server setPassword(string password)
        {

            schema.runtime.err.SchemaException.ensure(password != null);

            return new DB2Server(this.address, this.database, this.user, password, this.commands);
        }

        public virtual DB2Server setCommands(SQLCommands commands)
        {

            schema.runtime.err.SchemaException.ensure(commands != null);

            return new DB2Server(this.address, this.database, this.user, this.password, commands);
        }

        public override bool Equals(object obj)
        {

            // A null obj fails the is test, so Equals(null) returns false without calling eq.
            return obj is DB2Server && this.eq((DB2Server)obj);
        }

        public virtual bool eq(DB2Server obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            // A reference match returns true at once and skips the field comparisons.
            if (this == obj)
            {

                return true;
            }


            // Every field takes part in equality, password included; the checks stop at the first
            // field that differs.
            return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj) && eqCommands(this, obj);
        }

        private static bool eqAddress(DB2Server o1, DB2Server o2)
        {

            string address1 = o1.getAddress();

            string address2 = o2.getAddress();

            // The null branches allow for nulls, but create and the set methods never let one in,
            // so this reduces to string.Equals, which is ordinal and case-sensitive: "Host" and
            // "host" are not equal.
            return address1 == null ? address2 == null : address2 != null && address1.Equals(address2);
        }

        private static bool eqDatabase(DB2Server o1, DB2Server o2)
        {

            string database1 = o1.getDatabase();

            string database2 = o2.getDatabase();

            return database1 == null ? database2 == null : database2 != null && database1.Equals(database2);
        }

        private static bool eqUser(DB2Server o1, DB2Server o2)
        {

            string user1 = o1.getUser();

            string user2 = o2.getUser();

            return user1 == null ? user2 == null : user2 != null && user1.Equals(user2);
        }


        private static bool eqPassword(DB2Server o1, DB2Server o2)
        {

            string password1 = o1.getPassword();

            string password2 = o2.getPassword();

            // Compares the password text exactly, so two servers that differ only in password are
            // unequal.
            return password1 == null ? password2 == null : password2 != null && password1.Equals(password2);
        }

        private static bool eqCommands(DB2Server o1, DB2Server o2)
        {

            SQLCommands commands1 = o1.getCommands();

            SQLCommands commands2 = o2.getCommands();

            // Uses SQLCommands.eq instead of Equals, so how commands are compared depends on that
            // method.
            return commands1 == null ? commands2 == null : commands2 != null && commands1.eq(commands2);
        }


        /// <exclude/>
        public override string ToString()
        {

            StringBuilder sb = new StringBuilder();

            // Produces text such as {address=h, database=d, user=u, password=****, commands=...}.
            sb.Append("{");


            sb.Append("address=");

            sb.Append(this.getAddress());

            sb.Append(", ");

            sb.Append("database=");

            sb.Append(this.getDatabase());

            sb.Append(", ");

            sb.Append("user=");

            sb.Append(this.getUser());

            sb.Append(", ");

            sb.Append("password=");

            // The password is masked in the text output.
            sb.Append("****");

            sb.Append(", ");

            sb.Append("commands=");
            // Append(object) inserts the commands object's ToString text.
            sb.Append(this.getCommands());

            sb.Append("}");

            return sb.ToString();
        }


        /// <exclude/>
        public override int GetHashCode()
        {

            // The hash is computed once and cached; zero means "not yet computed".
            if (this.hash == 0)
            {

                // Each field's term is XORed into the seed, so a change in any one field changes
                // h1.
                int h1 = TYPE_HASH;

                // Each field gets its own offset, so swapping two equal-length values between
                // fields still changes the hash.
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.address) + 743603364);
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.database) + 290080459);
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461);
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741);
                // Relies on commands being non-null, as create and setCommands enforce.
                h1 ^= (this.commands.GetHashCode() + -2101919784);
                // A computed zero is stored as TYPE_HASH to keep the cache test working.
                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }
            // Every call after the first returns the cached value without reading the fields
            // again, which is valid only because the fields are readonly.
            return this.hash;
        }

    }
}
