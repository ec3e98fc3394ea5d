/*
 * An immutable record of four strings (address, database, user and an optional password) that the
 * schema runtime can build and read field by field. Instances come only from create, which rejects
 * null for the first three fields. Each set method returns a new copy with one field replaced.
 * Equality and the cached hash are computed over all four fields. Constr assembles an instance
 * from a fixed-order stream of field constructors through FieldsConstr, and FieldsTraverser
 * exposes the same four fields by index 0 to 3 in that same order.
 */
namespace genrap.fileformatold.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatabaseServer : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DatabaseServer));
        public const string TYPE_NAME = "DatabaseServer";
        /// <summary>
        /// Seed for GetHashCode, and also the stored value whenever the mixed result comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 337948862;
        /// <summary>
        /// Cached hash code; zero means it has not been computed yet. Caching is possible because
        /// every other field is readonly.
        /// </summary>
        private int hash;
        private readonly string address;
        private readonly string database;
        private readonly string user;
        private readonly string password;
        /// <summary>
        /// Performs no checks, so callers must go through create or a set method, which apply the
        /// non-null rules first.
        /// </summary>
        private DatabaseServer(string address, string database, string user, string password){
            this.hash = 0;
            this.address = address;
            this.database = database;
            this.user = user;
            this.password = password;
        }
        /// <summary>
        /// Address, database and user must be non-null, or SchemaException.ensure rejects the call;
        /// only the password may be null, which means it is absent.
        /// </summary>
        public static DatabaseServer create(string address, string database, string user, string passwordOrNull){
            schema.runtime.err.SchemaException.ensure(address != null);
            schema.runtime.err.SchemaException.ensure(database != null);
            schema.runtime.err.SchemaException.ensure(user != null);
            return new DatabaseServer(address, database, user, passwordOrNull);
        }
        public virtual string getAddress(){
            return this.address;
        }
        public virtual string getDatabase(){
            return this.database;
        }
        public virtual string getUser(){
            return this.user;
        }
        /// <summary>
        /// May return null, because the password is the one optional field.
        /// </summary>
        public virtual string tryGetPassword(){
            return this.password;
        }
        /// <summary>
        /// Each set method builds a fresh instance rather than changing this one, so existing
        /// references stay unchanged and the new copy starts with an uncomputed hash.
        /// </summary>
        public virtual DatabaseServer setAddress(string address){
            schema.runtime.err.SchemaException.ensure(address != null);
            return new DatabaseServer(address, this.database, this.user, this.password);
        }
        public virtual DatabaseServer setDatabase(string database){
            schema.runtime.err.SchemaException.ensure(database != null);
            return new DatabaseServer(this.address, database, this.user, this.password);
        }
        public virtual DatabaseServer setUser(string user){
            schema.runtime.err.SchemaException.ensure(user != null);
            return new DatabaseServer(this.address, this.database, user, this.password);
        }
        /// <summary>
        /// A null argument is accepted here and yields a copy with no password.
        /// </summary>
        public virtual DatabaseServer setPassword(string passwordOrNull){
            return new DatabaseServer(this.address, this.database, this.user, passwordOrNull);
        }
        /// <summary>
        /// Accepts any object, and returns false for a non-DatabaseServer or null before delegating
        /// to eq.
        /// </summary>
        public override bool Equals(object obj){
            return (obj is DatabaseServer) && this.eq((DatabaseServer)obj);
        }
        /// <summary>
        /// A reference-equal argument short-circuits to true; otherwise all four fields must match,
        /// checked in declaration order and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(DatabaseServer obj){
            if ((obj == null)) {
                return false;
            }
            if ((((object)this) == ((object)obj))) {
                return true;
            }
            return ((((eqAddress(this, obj) && eqDatabase(this, obj)) && eqUser(this, obj)) && eqPassword(this, obj)));
        }
        private static bool eqAddress(DatabaseServer o1, DatabaseServer o2){
            string v1 = o1.getAddress();
            string v2 = o2.getAddress();
            // Treats two nulls as equal and one null as unequal. Here that only matters for the
            // password, because create keeps the other fields non-null.
            return (v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        private static bool eqDatabase(DatabaseServer o1, DatabaseServer o2){
            string v1 = o1.getDatabase();
            string v2 = o2.getDatabase();
            return (v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        private static bool eqUser(DatabaseServer o1, DatabaseServer o2){
            string v1 = o1.getUser();
            string v2 = o2.getUser();
            return (v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        private static bool eqPassword(DatabaseServer o1, DatabaseServer o2){
            string v1 = o1.tryGetPassword();
            string v2 = o2.tryGetPassword();
            return (v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        public override string ToString(){
            java.lang.StringBuffer rez = new java.lang.StringBuffer();
            rez.append("{");
            rez.append("address=");
            rez.append(this.getAddress());
            rez.append(", ");
            rez.append("database=");
            rez.append(this.getDatabase());
            rez.append(", ");
            rez.append("user=");
            rez.append(this.getUser());
            rez.append(", ");
            rez.append("password=");
            rez.append(this.tryGetPassword());
            rez.append("}");
            return rez.ToString();
        }
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's string hash plus a fixed per-field
        /// offset. An absent password contributes just its offset. Because zero marks the cache as
        /// empty, a result of zero is replaced by TYPE_HASH, so the computation runs at most once
        /// per instance.
        /// </summary>
        public override int GetHashCode(){
            if ((this.hash == 0)) {
                int rez = TYPE_HASH;
                rez = (rez ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.address) + 743603364));
                rez = (rez ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.database) + 290080459));
                rez = (rez ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461));
                rez = (rez ^ ((this.password != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741) : (-282398741)));
                this.hash = (((rez != 0)) ? (rez) : (TYPE_HASH));
            }
            return this.hash;
        }
        /// <summary>
        /// The traverser reads this instance through its getters, so it reflects the fields as they
        /// were when the instance was created.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(){
            return new schema.runtime.accessors.traversers.SchemaTraverser(new DatabaseServer.FieldsTraverser(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static DatabaseServer.Constr constructor(){
            return new DatabaseServer.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// A one-shot builder. Fields must be supplied through asUntyped in the order address,
        /// database, user, password; done must then be called, and only after that can dispose
        /// return the finished DatabaseServer.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Number of field constructors handed out or skipped so far, from 0 to 4. It also
            /// tells disposePrevious which field is still pending.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by FieldsConstr.done. dispose requires it, and a second done call is rejected.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Holds the constructor of the field currently being filled. It is cleared once its
            /// value has been copied into the matching ...Val field.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull;
            private string addressVal;
            private string databaseVal;
            private string userVal;
            private string passwordVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.addressConstrOrNull = null;
                this.databaseConstrOrNull = null;
                this.userConstrOrNull = null;
                this.passwordConstrOrNull = null;
            }
            /// <summary>
            /// Each call wraps this builder in a new FieldsConstr, and all of them share this
            /// builder's state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(){
                return new schema.runtime.accessors.constructors.UntypedConstr(new DatabaseServer.Constr.FieldsConstr(this));
            }
            /// <summary>
            /// Fails unless done has run. create then rejects a missing address, database or user,
            /// so the password is the only field that can be left unset.
            /// </summary>
            public virtual DatabaseServer dispose(){
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return DatabaseServer.create(this.addressVal, this.databaseVal, this.userVal, this.passwordVal);
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone(){
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString(){
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
                private DatabaseServer.Constr owner;
                /// <summary>
                /// Completes the field started by the previous nextFieldConstr call. The value of
                /// next names that field one-based: 1 is address, 4 is password. With next at 0
                /// nothing has been started. Case 4 tolerates a null constructor because
                /// skipNextOptField leaves the password without one.
                /// </summary>
                private void disposePrevious(){
                    switch (this.owner.next) {
                        case 0:
                            return;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.addressConstrOrNull != null);
                            // Takes the finished value as a string and drops the constructor. A
                            // later call for the same case would then fail its ensure instead of
                            // reading the value twice.
                            this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
                            this.owner.addressConstrOrNull = null;
                            return;
                        case 2:
                            schema.runtime.err.SchemaException.ensure(this.owner.databaseConstrOrNull != null);
                            this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
                            this.owner.databaseConstrOrNull = null;
                            return;
                        case 3:
                            schema.runtime.err.SchemaException.ensure(this.owner.userConstrOrNull != null);
                            this.owner.userVal = this.owner.userConstrOrNull.dispose().asString();
                            this.owner.userConstrOrNull = null;
                            return;
                        case 4:
                            if ((this.owner.passwordConstrOrNull != null)) {
                                this.owner.passwordVal = this.owner.passwordConstrOrNull.dispose().asString();
                                this.owner.passwordConstrOrNull = null;
                            }
                            return;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the pending field and then opens the next one. For example, on the
                /// second call next is 1: address is captured, a database constructor is created,
                /// and next becomes 2. A fifth call finds next at 4 and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr(){
                    this.disposePrevious();
                    // The post-increment means the switch picks the field at the old value of
                    // next, while disposePrevious on the following call sees the new value.
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.addressConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.addressConstrOrNull);
                        case 1:
                            this.owner.databaseConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.databaseConstrOrNull);
                        case 2:
                            this.owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.userConstrOrNull);
                        case 3:
                            this.owner.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.passwordConstrOrNull);
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Only the password, at position 3, may be skipped. Skipping it leaves passwordVal
                /// null and advances next to 4, so done's later disposePrevious finds no
                /// constructor and keeps the null. Any other position throws, although only after
                /// the pending field has been finished.
                /// </summary>
                public virtual void skipNextOptField(){
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 3:
                            this.owner.passwordVal = null;
                            return ;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Always throws, because no field of this type has a default value; this matches
                /// isDefault returning false for every index.
                /// </summary>
                public virtual void skipNextDefField(){
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that all four positions have been consumed, through either
                /// nextFieldConstr or skipNextOptField, and that done has not run before. It
                /// finalizes the password and then marks the builder ready for dispose.
                /// </summary>
                public virtual void done(){
                    schema.runtime.err.SchemaException.ensure(!(this.owner.isDone));
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldsConstr(DatabaseServer.Constr owner){
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone(){
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString(){
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private DatabaseServer owner;
            /// <summary>
            /// Indices 0 to 2 always yield a string value. Index 3 yields null when the password is
            /// absent, which is how a reader sees the optional field as missing. Any other index
            /// throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex){
                switch (fieldIndex) {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getAddress()));
                    case 1:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getDatabase()));
                    case 2:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getUser()));
                    case 3:
                        return (this.owner.tryGetPassword() == null) ? (null) : (new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetPassword())));
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex){
                return false;
            }
            public FieldsTraverser(DatabaseServer owner){
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone(){
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString(){
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
