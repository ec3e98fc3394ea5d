/*
 * Holds an immutable record of four strings for a database server setting: address, database, user
 * and an optional password. It has value equality, a cached hash and a text form that hides the
 * password. Instances come from create or from the set methods, and each set method returns a new
 * object while the receiver stays unchanged. Create and the first three setters reject null for
 * the required fields, so only the password can be null. The nested Constr builds an instance
 * field by field through StructConstrImpl, which must be driven in field order 0 to 3 and finished
 * with done before Constr.dispose returns the result; StructTraverserImpl reads the fields back by
 * the same indices, so both index orders must stay in step.
 */
namespace genrap.fileformat.types.ufn
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLJavaDatabaseServer : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SQLJavaDatabaseServer));
        public const string TYPE_NAME = "SQLJavaDatabaseServer";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -361880146;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed; this is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;
        private readonly string address;
        private readonly string database;
        private readonly string user;
        /// <summary>
        /// May be null. The other three fields are non-null in every instance built through create,
        /// the setters or Constr, since each of those paths checks them.
        /// </summary>
        private readonly string password;

        /// <summary>
        /// Does no checking, so callers in this class must validate the required fields first. It
        /// starts hash at zero, so the first GetHashCode call computes it.
        /// </summary>
        private SQLJavaDatabaseServer(string address, string database, string user, string password)
        {
            this.hash = 0;
            this.address = address;
            this.database = database;
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when address, database or user is null. A null
        /// password is accepted and marks the password as absent.
        /// </summary>
        public static SQLJavaDatabaseServer create(string address, string database, string user, string passwordOrNull)
        {
            schema.runtime.err.SchemaException.ensure(address != null);
            schema.runtime.err.SchemaException.ensure(database != null);
            schema.runtime.err.SchemaException.ensure(user != null);
            return new SQLJavaDatabaseServer(address, database, user, passwordOrNull);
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

        public virtual string tryGetPassword()
        {
            return this.password;
        }

        /// <summary>
        /// Like the other setters, returns a fresh copy with one field replaced and applies the
        /// same null rule as create. The copy's hash cache starts at zero, so a cached hash is
        /// never carried over to different contents.
        /// </summary>
        public virtual SQLJavaDatabaseServer setAddress(string address)
        {
            schema.runtime.err.SchemaException.ensure(address != null);
            return new SQLJavaDatabaseServer(address, this.database, this.user, this.password);
        }

        public virtual SQLJavaDatabaseServer setDatabase(string database)
        {
            schema.runtime.err.SchemaException.ensure(database != null);
            return new SQLJavaDatabaseServer(this.address, database, this.user, this.password);
        }

        public virtual SQLJavaDatabaseServer setUser(string user)
        {
            schema.runtime.err.SchemaException.ensure(user != null);
            return new SQLJavaDatabaseServer(this.address, this.database, user, this.password);
        }

        /// <summary>
        /// The only setter that accepts null; passing null clears the password.
        /// </summary>
        public virtual SQLJavaDatabaseServer setPassword(string passwordOrNull)
        {
            return new SQLJavaDatabaseServer(this.address, this.database, this.user, passwordOrNull);
        }

        public  override bool Equals(object obj)
        {
            // The type test comes first, so null and objects of any other type compare unequal
            // without reaching eq.
            return obj is SQLJavaDatabaseServer && this.eq((SQLJavaDatabaseServer)obj);
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it compares
        /// all four fields in order with short-circuiting, so the first differing field ends the
        /// check.
        /// </summary>
        public virtual bool eq(SQLJavaDatabaseServer obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
        }

        /// <summary>
        /// Null-aware string comparison: two nulls are equal, a single null is not, and two
        /// non-null strings go to StringImpl.equals. The same pattern is repeated in eqDatabase,
        /// eqUser and eqPassword.
        /// </summary>
        private static bool eqAddress(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
        {
            string s1 = o1.getAddress();
            string s2 = o2.getAddress();
            bool res;
            if (s1 == null)
                res = s2 == null;
            else
                res = (s2 != null && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
            return res;
        }

        private static bool eqDatabase(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
        {
            string s1 = o1.getDatabase();
            string s2 = o2.getDatabase();
            bool res;
            if (s1 == null)
                res = s2 == null;
            else
                res = (s2 != null && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
            return res;
        }

        private static bool eqUser(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
        {
            string s1 = o1.getUser();
            string s2 = o2.getUser();
            bool res;
            if (s1 == null)
                res = s2 == null;
            else
                res = (s2 != null && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
            return res;
        }

        /// <summary>
        /// The password takes part in equality, so two records that differ only in password are
        /// unequal. An absent password equals only another absent one.
        /// </summary>
        private static bool eqPassword(SQLJavaDatabaseServer o1, SQLJavaDatabaseServer o2)
        {
            string s1 = o1.tryGetPassword();
            string s2 = o2.tryGetPassword();
            bool res;
            if (s1 == null)
                res = s2 == null;
            else
                res = (s2 != null && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
            return res;
        }

        /// <summary>
        /// Output has the form {address=a, database=d, user=u, password=p}, where a set password
        /// is shown masked rather than as its text.
        /// </summary>
        public  override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("address=");
            sb.append(this.getAddress());
            sb.append(", ");
            sb.append("database=");
            sb.append(this.getDatabase());
            sb.append(", ");
            sb.append("user=");
            sb.append(this.getUser());
            sb.append(", ");
            sb.append("password=");
            sb.append(this.tryGetPassword() != null ? "****" : "null");
            sb.append("}");
            return sb.ToString();
        }

        public  override int GetHashCode()
        {
            // Computes once and caches the result in hash. Each field's string hash, plus its own
            // constant, is XORed into TYPE_HASH; an absent password contributes its constant
            // alone.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // No null check here, because these three fields are non-null in every instance
                // made by create, the setters or Constr.
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364);
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459);
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461);
                h = h ^ (this.password != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741 : -282398741);
                // If the mix happens to be zero, TYPE_HASH is stored instead; storing zero would
                // look uncomputed and force recomputation on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a new StructTraverserImpl so that generic schema code can read the fields by
        /// index.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull;
            private string addressVal;
            private string databaseVal;
            private string userVal;
            private string passwordVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.addressConstrOrNull = null;
                this.databaseConstrOrNull = null;
                this.userConstrOrNull = null;
                this.passwordConstrOrNull = null;
            }

            /// <summary>
            /// Binds a StructConstrImpl to this builder, so the generic constructor protocol fills
            /// this object's fields.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }

            /// <summary>
            /// Valid only after done. It goes through create, so a null address, database or user
            /// left by the field builders fails here.
            /// </summary>
            public virtual SQLJavaDatabaseServer dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return SQLJavaDatabaseServer.create(this.addressVal, this.databaseVal, this.userVal, this.passwordVal);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public  override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Finishes the field opened by the previous nextFieldConstr call, at index next -
                /// 1, stores its string value and drops its builder. For example, after the call
                /// that opened database, next is 2, so case 1 runs and fills databaseVal. Case -1
                /// (next is 0) has nothing to finish, and an index above 3 is an error.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            {
                                break;
                            }

                        case 0:
                            {
                                // A required field must have been opened by nextFieldConstr,
                                // because only the password can be skipped.
                                schema.runtime.err.SchemaException.ensure(this.owner.addressConstrOrNull != null);
                                this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
                                this.owner.addressConstrOrNull = null;
                                break;
                            }

                        case 1:
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.databaseConstrOrNull != null);
                                this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
                                this.owner.databaseConstrOrNull = null;
                                break;
                            }

                        case 2:
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.userConstrOrNull != null);
                                this.owner.userVal = this.owner.userConstrOrNull.dispose().asString();
                                this.owner.userConstrOrNull = null;
                                break;
                            }

                        case 3:
                            {
                                // The password may have been skipped by skipNextOptField, which
                                // leaves no builder and passwordVal null, so this case may do
                                // nothing.
                                if (this.owner.passwordConstrOrNull != null)
                                {
                                    this.owner.passwordVal = this.owner.passwordConstrOrNull.dispose().asString();
                                    this.owner.passwordConstrOrNull = null;
                                }
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Closes the previous field, then opens a SimpleConstr for the field at next and
                /// advances next. The caller fills the returned constructor before the following
                /// call. Fields must arrive in order with address first, and asking for a fifth
                /// field throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();

                    switch (this.owner.next++)
                    {
                        case 0:
                            {
                                this.owner.addressConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.addressConstrOrNull);
                            }

                        case 1:
                            {
                                this.owner.databaseConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.databaseConstrOrNull);
                            }

                        case 2:
                            {
                                this.owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.userConstrOrNull);
                            }

                        case 3:
                            {
                                this.owner.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.passwordConstrOrNull);
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Skips a field without giving a value. Only index 3, the optional password, may
                /// be skipped; any other position throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();

                    switch (this.owner.next++)
                    {
                        case 3:
                            {
                                this.owner.passwordVal = null;
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// This type has no fields with a default value, so skipping one is always an
                /// error.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Allowed once, and only when all four fields have been opened or skipped (next is
                /// 4). It then closes any open password builder and marks the owner done so
                /// Constr.dispose may run. Example: after three nextFieldConstr calls,
                /// skipNextOptField and done, next has gone from 0 to 4, case 3 finds no builder,
                /// and the password stays null.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructConstrImpl(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public  override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private SQLJavaDatabaseServer server;

            /// <summary>
            /// Uses the same index order as Constr (0 address, 1 database, 2 user, 3 password) and
            /// wraps each field as a string value. Other indices throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {

                switch (fieldIndex)
                {
                    case 0:
                        {
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.server.getAddress()));
                        }

                    case 1:
                        {
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.server.getDatabase()));
                        }

                    case 2:
                        {
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.server.getUser()));
                        }

                    case 3:
                        {
                            // An absent password is reported as a null traverser, meaning the
                            // optional field is missing, rather than as a string value.
                            if (this.server.tryGetPassword() == null)
                                return null;
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.server.tryGetPassword()));
                        }

                    default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }

                }

            }

            /// <summary>
            /// No field of this type has a default, which matches skipNextDefField in the builder.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public StructTraverserImpl(SQLJavaDatabaseServer a)
            {
                this.server = a;
                if (a == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public  override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

    }
}
