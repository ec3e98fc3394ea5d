/*
 * Holds an immutable record of a database server connection: an address, a database name, a user,
 * an optional password and a nested SQLCommands value. The constructor is private, so instances
 * come only from create, from the setters (which copy every other field into a new instance) or
 * from the nested Constr, whose dispose also goes through create; the four required fields are
 * therefore non-null in every instance. Constr.asUntyped hands out a FieldConstr that builds the
 * fields one at a time in index order 0 to 4, and FieldTraverser reads them back by the same
 * indices, so the two must keep the same field order.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.ufn
{
    public class DB2DatabaseServer : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(DB2DatabaseServer));
        public const String TYPE_NAME = "DB2DatabaseServer";
        /// <summary>
        /// Seed for GetHashCode and also the value stored when the computed hash comes out as 0.
        /// </summary>
        const int TYPE_HASH = 901356850;
        /// <summary>
        /// Lazily filled cache for GetHashCode; 0 means not yet computed, and every new instance,
        /// including each one a setter returns, starts at 0.
        /// </summary>
        int hash;
        readonly String address;
        readonly String database;
        readonly String user;
        /// <summary>
        /// The only field allowed to be null; create and setPassword both accept null here.
        /// </summary>
        readonly String password;
        readonly SQLCommands commands;
        DB2DatabaseServer(String address_, String database_, String user_, String password_, SQLCommands commands_)
        {
            this.hash = 0;
            this.address = address_;
            this.database = database_;
            this.user = user_;
            this.password = password_;
            this.commands = commands_;
        }
        /// <summary>
        /// Rejects a null address, database, user or commands through SchemaException.ensure before
        /// building; only the password may be null.
        /// </summary>
        public static DB2DatabaseServer create(String address, String database, String user, String passwordOrNull, SQLCommands commands)
        {
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            SchemaException.ensure(user != null);
            SchemaException.ensure(commands != null);
            return new DB2DatabaseServer(address, database, user, passwordOrNull, commands);
        }
        public virtual String getAddress()
        {
            return address;
        }
        public virtual String getDatabase()
        {
            return database;
        }
        public virtual String getUser()
        {
            return user;
        }
        /// <summary>
        /// Returns null when no password was set, which is why the name starts with "try".
        /// </summary>
        public virtual String tryGetPassword()
        {
            return password;
        }
        public virtual SQLCommands getCommands()
        {
            return commands;
        }
        /// <summary>
        /// Each setter returns a new instance rather than changing this one, and applies the same
        /// null check as create to its argument.
        /// </summary>
        public virtual DB2DatabaseServer setAddress(String address)
        {
            SchemaException.ensure(address != null);
            return new DB2DatabaseServer(address, this.database, this.user, this.password, this.commands);
        }
        public virtual DB2DatabaseServer setDatabase(String database)
        {
            SchemaException.ensure(database != null);
            return new DB2DatabaseServer(this.address, database, this.user, this.password, this.commands);
        }
        public virtual DB2DatabaseServer setUser(String user)
        {
            SchemaException.ensure(user != null);
            return new DB2DatabaseServer(this.address, this.database, user, this.password, this.commands);
        }
        /// <summary>
        /// Passing null gives an instance without a password; there is no check because the field
        /// is optional.
        /// </summary>
        public virtual DB2DatabaseServer setPassword(String passwordOrNull)
        {
            return new DB2DatabaseServer(this.address, this.database, this.user, passwordOrNull, this.commands);
        }
        public virtual DB2DatabaseServer setCommands(SQLCommands commands)
        {
            SchemaException.ensure(commands != null);
            return new DB2DatabaseServer(this.address, this.database, this.user, this.password, commands);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is DB2DatabaseServer && this.eq((DB2DatabaseServer)obj);
        }
        /// <summary>
        /// Returns false for null, true for the same reference, and otherwise compares the five
        /// fields in declaration order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(DB2DatabaseServer obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (((object)this == (object)obj))
            {
                return true;
            }
            return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj) && eqCommands(this, obj);
        }
        static bool eqAddress(DB2DatabaseServer o1, DB2DatabaseServer o2)
        {
            String o1_address = o1.getAddress();
            String o2_address = o2.getAddress();
            // Null-aware comparison: two nulls are equal, one null is not, and two strings use
            // ordinal String.Equals, so case differences count.
            return ((o1_address) == null ? (o2_address) == null : ((o2_address) != null && o1_address.Equals(o2_address)));
        }
        static bool eqDatabase(DB2DatabaseServer o1, DB2DatabaseServer o2)
        {
            String o1_database = o1.getDatabase();
            String o2_database = o2.getDatabase();
            return ((o1_database) == null ? (o2_database) == null : ((o2_database) != null && o1_database.Equals(o2_database)));
        }
        static bool eqUser(DB2DatabaseServer o1, DB2DatabaseServer o2)
        {
            String o1_user = o1.getUser();
            String o2_user = o2.getUser();
            return ((o1_user) == null ? (o2_user) == null : ((o2_user) != null && o1_user.Equals(o2_user)));
        }
        static bool eqPassword(DB2DatabaseServer o1, DB2DatabaseServer o2)
        {
            String o1_password = o1.tryGetPassword();
            String o2_password = o2.tryGetPassword();
            return ((o1_password) == null ? (o2_password) == null : ((o2_password) != null && o1_password.Equals(o2_password)));
        }
        static bool eqCommands(DB2DatabaseServer o1, DB2DatabaseServer o2)
        {
            SQLCommands o1_commands = o1.getCommands();
            SQLCommands o2_commands = o2.getCommands();
            // Nested values are compared with SQLCommands.eq, so equality goes down through the
            // whole commands value.
            return ((o1_commands) == null ? (o2_commands) == null : ((o2_commands) != null && (o1_commands).eq(o2_commands)));
        }
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("address=");
            buf.Append(this.getAddress());
            buf.Append(", ");
            buf.Append("database=");
            buf.Append(this.getDatabase());
            buf.Append(", ");
            buf.Append("user=");
            buf.Append(this.getUser());
            buf.Append(", ");
            buf.Append("password=");
            // An absent password is written as the text "null"; the other fields are non-null by
            // the create checks, and commands is appended through its own ToString.
            buf.Append(this.tryGetPassword() ?? "null");
            buf.Append(", ");
            buf.Append("commands=");
            buf.Append(this.getCommands());
            buf.Append("}");
            return buf.ToString();
        }
        public override int GetHashCode()
        {
            // The hash is computed once and then served from the cache, which is sound because no
            // field can change after construction.
            if ((this.hash == 0))
            {
                int result = DB2DatabaseServer.TYPE_HASH;
                // No null checks on address, database, user or commands, because create and the
                // setters never let them be null.
                result = (result ^ ((this.address).GetHashCode() + 743603364));
                result = (result ^ ((this.database).GetHashCode() + 290080459));
                result = (result ^ ((this.user).GetHashCode() - 605599461));
                // An absent password still shifts the hash by a fixed constant, so instances with
                // and without a password mix differently.
                result = (result ^ (this.password != null ? (this.password).GetHashCode() - 282398741 : -282398741));
                result = (result ^ ((this.commands).GetHashCode() - 2101919784));
                // A result of 0 would look like an empty cache and be recomputed on every call, so
                // it is replaced by TYPE_HASH; e.g. if the XORs cancel to 0 the stored hash
                // becomes 901356850.
                this.hash = (result == 0 ? DB2DatabaseServer.TYPE_HASH : result);
            }
            return this.hash;
        }
        /// <summary>
        /// Wraps a FieldTraverser so generic schema code can read the fields by index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new DB2DatabaseServer.FieldTraverser(this));
        }
        public static DB2DatabaseServer.Constr constructor()
        {
            return new DB2DatabaseServer.Constr();
        }
        /// <summary>
        /// Step-by-step builder driven through FieldConstr: each field gets its own child
        /// constructor, whose result is copied into the matching Val field once the next field is
        /// requested or done is called.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out; while building, field next-1 is the one whose
            /// child constructor is still open.
            /// </summary>
            int next;
            bool isDone;
            SimpleConstr addressConstrOrNull;
            SimpleConstr databaseConstrOrNull;
            SimpleConstr userConstrOrNull;
            SimpleConstr passwordConstrOrNull;
            SQLCommands.Constr commandsConstrOrNull;
            String addressVal;
            String databaseVal;
            String userVal;
            String passwordVal;
            SQLCommands commandsVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.addressConstrOrNull = null;
                this.databaseConstrOrNull = null;
                this.userConstrOrNull = null;
                this.passwordConstrOrNull = null;
                this.commandsConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new DB2DatabaseServer.Constr.FieldConstr(this));
            }
            /// <summary>
            /// Only valid after FieldConstr.done; create then re-checks the required fields, so any
            /// required value left null makes this throw.
            /// </summary>
            public virtual DB2DatabaseServer dispose()
            {
                SchemaException.ensure(this.isDone);
                return DB2DatabaseServer.create(this.addressVal, this.databaseVal, this.userVal, this.passwordVal, this.commandsVal);
            }
            public class FieldConstr : StructConstr
            {
                DB2DatabaseServer.Constr owner;
                /// <summary>
                /// Closes the child constructor of field next-1 and stores its value. Example:
                /// after the second nextFieldConstr call next is 2, so the third call first
                /// disposes the database constructor (case 1) and clears it.
                /// </summary>
                void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.addressConstrOrNull != null);
                            this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
                            this.owner.addressConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.databaseConstrOrNull != null);
                            this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
                            this.owner.databaseConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(this.owner.userConstrOrNull != null);
                            this.owner.userVal = this.owner.userConstrOrNull.dispose().asString();
                            this.owner.userConstrOrNull = null;
                            break;
                        case 3:
                            // A skipped password never got a constructor, so a null here means the
                            // field was skipped and passwordVal already holds null.
                            if (this.owner.passwordConstrOrNull == null)
                            {
                                break;
                            }
                            this.owner.passwordVal = this.owner.passwordConstrOrNull.dispose().asString();
                            this.owner.passwordConstrOrNull = null;
                            break;
                        case 4:
                            SchemaException.ensure(this.owner.commandsConstrOrNull != null);
                            this.owner.commandsVal = this.owner.commandsConstrOrNull.dispose();
                            this.owner.commandsConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Closes the previous field, then opens a child constructor for field next and
                /// advances next; requesting more than five fields throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: the switch sees the old index, and next already points at
                    // the following field when the child constructor is returned.
                    switch ((this.owner.next)++)
                    {
                        case 0:
                            this.owner.addressConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.addressConstrOrNull);
                        case 1:
                            this.owner.databaseConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.databaseConstrOrNull);
                        case 2:
                            this.owner.userConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.userConstrOrNull);
                        case 3:
                            this.owner.passwordConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.passwordConstrOrNull);
                        case 4:
                            this.owner.commandsConstrOrNull = SQLCommands.constructor();
                            // Commands is a nested struct, so its own Constr is handed out as an
                            // untyped constructor instead of a SimpleConstr.
                            return this.owner.commandsConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Only field 3, the password, can be skipped; it is stored as null and next moves
                /// past it, and any other index throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch ((this.owner.next)++)
                    {
                        case 3:
                            this.owner.passwordVal = null;
                            return;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field of this type has a default value.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Calling done twice throws, and it requires exactly five fields to have been
                /// handed out or skipped before it closes the last one.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 5);
                    // Commands, the last field, has no later request to close it, so this call
                    // stores commandsVal.
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(DB2DatabaseServer.Constr owner_)
                {
                    this.owner = owner_;
                    if (owner_ == null) throw new NullReferenceException();
                }
            }
        }
        public class FieldTraverser : StructTraverser
        {
            DB2DatabaseServer owner;
            /// <summary>
            /// Returns a traverser for field fieldIndex, with indices matching the order
            /// FieldConstr builds them; indices outside 0 to 4 throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getAddress()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getDatabase()));
                    case 2:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getUser()));
                    case 3:
                        // Returns null rather than a traverser when the password is absent, which
                        // is how callers see that the optional field is missing.
                        return (this.owner.tryGetPassword() == null ? (SchemaTraverser)null : new SchemaTraverser(SimpleVal.createString(this.owner.tryGetPassword())));
                    case 4:
                        return this.owner.getCommands().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            /// <summary>
            /// Always false, as no field of this type has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(DB2DatabaseServer owner_)
            {
                this.owner = owner_;
                if (owner_ == null) throw new NullReferenceException();
            }
        }
    }
}
