/*
 * Represents a database server as an immutable record of three required values: an address string,
 * a database name and an SQLDotnetLogin. create and each setter reject null and return a new
 * instance, and equality compares all three fields. The hash is computed lazily and cached.
 * Construction through Constr hands out field constructors in the fixed order address, database,
 * login. A counter tracks which pending constructor to finish next, and StructTraverserImpl reads
 * the fields back by the same indexes 0 to 2.
 */
namespace genrap.fileformat.types.ufn
{
    using System;
    using System.ComponentModel;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLDotnetDatabaseServer: schema.runtime.datatypes.ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(SQLDotnetDatabaseServer));

        public const String TYPE_NAME = "SQLDotnetDatabaseServer";
        /// <summary>
        /// Seed of the hash mix, and the stored value whenever the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1797247936;
        
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;
        private readonly System.String address;
        private readonly System.String database;
        private readonly SQLDotnetLogin login;
        
        private SQLDotnetDatabaseServer(System.String address, System.String database, SQLDotnetLogin login)
        {
            this.hash = 0;
            this.address = address;
            this.database = database;
            this.login = login;
        }
        
        /// <summary>
        /// The only public way to build an instance directly. All three values must be non-null, or
        /// SchemaException.ensure fails.
        /// </summary>
        public static SQLDotnetDatabaseServer create(System.String address, System.String database, SQLDotnetLogin login)
        {
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            SchemaException.ensure(login != null);
            return new SQLDotnetDatabaseServer(address, database, login);
        }
        
        public virtual System.String getAddress()
        {
            return address;
        }
        
        public virtual System.String getDatabase()
        {
            return database;
        }
        
        public virtual SQLDotnetLogin getLogin()
        {
            return login;
        }
        
        /// <summary>
        /// Like the other setters, this checks the new value for null and copies the two unchanged
        /// fields into a new instance. The new instance starts with an uncomputed hash.
        /// </summary>
        public virtual SQLDotnetDatabaseServer setAddress(System.String address)
        {
            SchemaException.ensure(address != null);
            return new SQLDotnetDatabaseServer(address, database, login);
        }
        
        public virtual SQLDotnetDatabaseServer setDatabase(System.String database)
        {
            SchemaException.ensure(database != null);
            return new SQLDotnetDatabaseServer(address, database, login);
        }
        
        public virtual SQLDotnetDatabaseServer setLogin(SQLDotnetLogin login)
        {
            SchemaException.ensure(login != null);
            return new SQLDotnetDatabaseServer(address, database, login);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is SQLDotnetDatabaseServer) && eq((SQLDotnetDatabaseServer)obj));
        }
        
        /// <summary>
        /// Returns false for null, takes a shortcut for the same reference, and otherwise requires
        /// address, database and login all to match.
        /// </summary>
        public virtual bool eq(SQLDotnetDatabaseServer obj)
        {
            if (obj == null)
                return false;
            else if (ReferenceEquals(this, obj))
                return true;
            else
                return eqAddress(this, obj) && eqDatabase(this, obj) && eqLogin(this, obj);
        }
        
        private static bool eqAddress(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
        {
            System.String v1 = o1.getAddress();
            System.String v2 = o2.getAddress();
            // Two nulls count as equal, one null against a value counts as different, and
            // otherwise string equality decides.
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }
        
        private static bool eqDatabase(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
        {
            System.String v1 = o1.getDatabase();
            System.String v2 = o2.getDatabase();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }
        
        private static bool eqLogin(SQLDotnetDatabaseServer o1, SQLDotnetDatabaseServer o2)
        {
            SQLDotnetLogin v1 = o1.getLogin();
            SQLDotnetLogin v2 = o2.getLogin();
            // Uses the login's eq method for value comparison rather than reference identity.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        
        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("address=");
            buf.append(getAddress());
            buf.append(", ");
            buf.append("database=");
            buf.append(getDatabase());
            buf.append(", ");
            buf.append("login=");
            buf.append((Object)getLogin());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Adds a per-field constant to each field's hash and XORs the results into TYPE_HASH. The
        /// result is computed on first call and then reused. This relies on login being non-null,
        /// which create and setLogin enforce.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int k = TYPE_HASH;
                k ^= 743603364 + StringImpl.hashCode(address);
                k ^= 290080459 + StringImpl.hashCode(database);
                k ^= -1602143207 + login.GetHashCode();
                // If the mix happens to be zero, TYPE_HASH is stored instead, so the zero "not
                // computed" marker never sticks and the hash is not recomputed on every call.
                hash = k != 0 ? k : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }
        
        [JavaFlags(0x19)]
        public static SQLDotnetDatabaseServer.Constr constructor()
        {
            return new SQLDotnetDatabaseServer.Constr();
        }
        
        /// <summary>
        /// Collects the three field values through nested constructors. dispose passes them to
        /// create, so any field left unset makes dispose fail the null checks.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr
        {
            /// <summary>
            /// Count of field constructors handed out so far. Its value minus one is the index of
            /// the field still pending, and 3 means all fields were requested.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Pending constructors for the three fields. Each one is cleared once its value has
            /// been taken out.
            /// </summary>
            private SimpleConstr addressConstrOrNull;
            private SimpleConstr databaseConstrOrNull;
            private SQLDotnetLogin.Constr loginConstrOrNull;
            /// <summary>
            /// Finished values, filled in by disposePrevious as each field is completed.
            /// </summary>
            private System.String addressVal;
            private System.String databaseVal;
            private SQLDotnetLogin loginVal;
            
            [JavaFlags(0x2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.addressConstrOrNull = null;
                this.databaseConstrOrNull = null;
                this.loginConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Requires done to have run, then builds the server from the collected values.
            /// </summary>
            public virtual SQLDotnetDatabaseServer dispose()
            {
                SchemaException.ensure(isDone);
                return SQLDotnetDatabaseServer.create(addressVal, databaseVal, loginVal);
            }
            
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		    [JavaFlags(0x20)]
		    [InnerAttribute()]
		    public class StructConstrImpl: StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
			    [JavaFlags(0x8002)]
			    private Constr owner;

                public StructConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// Finishes the field whose constructor was handed out last and stores its value.
                /// Index -1 means no field has been requested yet, and any index past 2 fails.
                /// </summary>
                private void disposePrevious()
                {
                    // For example, after two nextFieldConstr calls next is 2, so case 1 finishes
                    // the database field.
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(owner.addressConstrOrNull != null);
                            owner.addressVal = owner.addressConstrOrNull.dispose().asString();
                            owner.addressConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(owner.databaseConstrOrNull != null);
                            owner.databaseVal = owner.databaseConstrOrNull.dispose().asString();
                            owner.databaseConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(owner.loginConstrOrNull != null);
                            owner.loginVal = owner.loginConstrOrNull.dispose();
                            owner.loginConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Closes the previous field, then hands out the constructor for field next and
                /// advances the counter. A fourth call fails in the default branch.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    StructConstrImpl o = this;
                    o.disposePrevious();
                    // Post-increment: the switch sees the old value, and owner.next already points
                    // past the field being returned.
                    switch (owner.next++)
                    {
                        case 0:
                            owner.addressConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.addressConstrOrNull);
                        case 1:
                            owner.databaseConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.databaseConstrOrNull);
                        case 2:
                            // Login is a structured value, so it gets its own Constr rather than a
                            // simple string constructor.
                            owner.loginConstrOrNull = SQLDotnetLogin.constructor();
                            return owner.loginConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Finishes the previous field and advances past the current one, then always
                /// throws, so no field of this record can be skipped as optional.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    StructConstrImpl o = this;
                    o.disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Always throws, which matches isDefault reporting no field as having a default.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Valid only once and only after all three fields were requested. It then finishes
                /// the login field and marks the owner done.
                /// </summary>
                public virtual void done()
                {
                    const bool x = true;
                    StructConstrImpl o = this;
                    SchemaException.ensure(owner.isDone ^ x);
                    // Requires exactly three nextFieldConstr calls, so a record missing a field is
                    // rejected here rather than in dispose.
                    SchemaException.ensure(owner.next == 3);
                    o.disposePrevious();
                    owner.isDone = true;
                }
            }
        }
        
		[InnerAttribute()]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(0x20)]
		public class StructTraverserImpl: StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private SQLDotnetDatabaseServer owner;
            
            public StructTraverserImpl(SQLDotnetDatabaseServer owner)
            {
                this.owner = owner;
            }
            
            /// <summary>
            /// Index 0 gives the address and index 1 the database, each wrapped as a schema string
            /// value. Index 2 delegates to the login's own traverser, and any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(owner.getAddress()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(owner.getDatabase()));
                    case 2:
                        return owner.getLogin().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// No field of this record has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
    }
}
