/*
 * Holds one file-system path string as an immutable schema record and lets the schema runtime
 * build and read it. Building starts with constructor(), which gives a Constr; asUntyped wraps it
 * in a FieldConstr that hands out one string constructor through nextFieldConstr, then done()
 * stores the result and Constr.dispose() turns it into an FSPath through create. Reading goes the
 * other way: traverser() wraps a FieldTraverser whose tryGetField(0) yields the path as a string
 * value. The builder's next, isDone, pathConstrOrNull and pathVal are shared state that
 * FieldConstr changes, so the calls must come in the order nextFieldConstr, done, dispose.
 */
namespace genrap.fileformat.types.config {
    //////////////////////////////////////////////////////////////////////
    /// schema FSPath ////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;

    /// <summary>
    /// Immutable wrapper around a single non-null path string. The path itself is not checked; an
    /// empty string is accepted.
    /// </summary>
    public class FSPath : ImmObject {
        /// <summary>
        /// Built once from the type object when the class is initialized, and shared by every
        /// instance.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(FSPath));
        public const string TYPE_NAME = "FSPath";
        /// <summary>
        /// Seeds the hash and also replaces a computed hash of zero, so the cache always ends up
        /// non-zero.
        /// </summary>
        private const int TYPE_HASH = 2083173010;
        /// <summary>
        /// Not readonly because GetHashCode writes it on first use; zero means the hash has not
        /// been computed yet.
        /// </summary>
        private int hash;
        private readonly string path;

        /// <summary>
        /// Does no null check itself; create and setPath, the only callers shown, both check before
        /// calling it.
        /// </summary>
        private FSPath(string path) {
            this.hash = 0;
            this.path = path;
        }

        /// <summary>
        /// Null is rejected here, so a built instance never holds a null path.
        /// </summary>
        public static FSPath create(string path) {
            SchemaException.ensure(path != null);
            return new FSPath(path);
        }

        public virtual string getPath() {
            return this.path;
        }

        /// <summary>
        /// Builds a new instance from the argument alone, because path is the only field.
        /// </summary>
        public virtual FSPath setPath(string path) {
            SchemaException.ensure(path != null);
            return new FSPath(path);
        }

        public override bool Equals(object obj) {
            // The is test is false for null, so Equals(null) returns false before eq is reached.
            return obj is FSPath && this.eq((FSPath)obj);
        }

        public virtual bool eq(FSPath obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return FSPath.eqPath(this, obj);
        }

        /// <summary>
        /// The null branches cannot be reached for instances built through create or setPath, but
        /// they keep the comparison null-safe anyway.
        /// </summary>
        private static bool eqPath(FSPath o1, FSPath o2) {
            string string1 = o1.getPath();
            string string2 = o2.getPath();
            // Compares content, not references: two separate instances built from equal
            // "docs/a.txt" strings reach StringImpl.equals and return true.
            return string1 == null ? string2 == null : string2 != null && StringImpl.equals(string1, (object)string2);
        }

        public override string ToString() {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("path=");
            stringBuffer.append(this.getPath());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Lazily cached like the other records: zero means "not computed yet", so a computed zero
        /// is replaced by TYPE_HASH. Equal path strings always give equal hashes, which matches
        /// eqPath.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int num = FSPath.TYPE_HASH;
                // With StringImpl.hashCode(path) written as h, the cached value is 2083173010 ^ (h
                // - 605765259), unless that comes out as zero.
                num ^= StringImpl.hashCode(this.path) + -605765259;
                this.hash = num != 0 ? num : FSPath.TYPE_HASH;
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser() {
            // Each call wraps a new FieldTraverser around this instance; since the path never
            // changes, every traverser reads the same value.
            return new SchemaTraverser(new FSPath.FieldTraverser(this));
        }

        [JavaFlags(25)]
        public static FSPath.Constr constructor() {
            return new FSPath.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // base.MemberwiseClone makes a shallow copy, so the clone shares the same path string
            // and cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Single-field builder: exactly one nextFieldConstr call is needed before done().
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Counts calls to nextFieldConstr and skipNextOptField; a successful build leaves it
            /// at exactly 1.
            /// </summary>
            private int next;
            /// <summary>
            /// Set only by done(); dispose() refuses to build until it is true.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Non-null only between nextFieldConstr and the disposePrevious call that finishes it.
            /// </summary>
            private SimpleConstr pathConstrOrNull;
            /// <summary>
            /// Stays null until disposePrevious reads the finished string into it.
            /// </summary>
            private string pathVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.pathConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                // Each call makes a new FieldConstr, but every one of them changes this same
                // Constr, so two untyped views share one counter and one result.
                return new UntypedConstr(new FSPath.Constr.FieldConstr(this));
            }

            /// <summary>
            /// The ensure in create rejects pathVal if the string constructor produced null.
            /// </summary>
            public virtual FSPath dispose() {
                SchemaException.ensure(this.isDone);
                // After done(), each call builds a new FSPath from the same stored string.
                return FSPath.create(this.pathVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private FSPath.Constr owner;

                public FieldConstr(FSPath.Constr owner) {
                    this.owner = owner;
                    if (owner == null) ObjectImpl.getClass(owner);
                }

                /// <summary>
                /// Index 0 stores the path string. Any later index is an error, because the record
                /// has only one field.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(null != this.owner.pathConstrOrNull);
                            // The SimpleConstr must already have been filled with a string by the
                            // caller before this reads it.
                            this.owner.pathVal = this.owner.pathConstrOrNull.dispose().asString();
                            // Clearing the constructor means a second disposePrevious at this
                            // index fails the ensure instead of reading the value again; a
                            // nextFieldConstr call after done() fails this way.
                            this.owner.pathConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr() {
                    FSPath.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int i;
                    // Post-increment: the first call sees i = 0 and leaves next at 1. A second
                    // call first stores the path, then sees i = 1, leaves next at 2 and throws, so
                    // done() will then fail its count check.
                    this.owner.next = (i = this.owner.next) + 1;
                    switch (i) {
                        case 0:
                            // Kept on the builder so that disposePrevious can finish it later; the
                            // caller fills the wrapped copy it gets back.
                            self.owner.pathConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(self.owner.pathConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The path is required, so skipping it always throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    FSPath.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int i;
                    // next is changed before the throw, so the builder is left one step ahead and
                    // done() can no longer pass.
                    this.owner.next = (i = this.owner.next) + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField() {
                    // No field has a default value, so this throws at once and leaves the builder
                    // state unchanged.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires exactly one field to have been requested, and can only run once.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    FSPath.Constr.FieldConstr self = this;
                    // XOR with true negates isDone, so this passes only while done() has not yet
                    // finished.
                    SchemaException.ensure(this.owner.isDone ^ c);
                    // next = 0 means the path was never requested, and next = 2 comes only after a
                    // failed second request; both fail here.
                    SchemaException.ensure(1 == this.owner.next);
                    self.disposePrevious();
                    // Set only after disposePrevious succeeds, so a failure there leaves the
                    // builder not done and dispose() still refuses.
                    this.owner.isDone = true;
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        public class FieldTraverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private FSPath owner;

            public FieldTraverser(FSPath owner) {
                this.owner = owner;
                if (owner == null) ObjectImpl.getClass(owner);
            }

            /// <summary>
            /// Index 0 is the path; anything else throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        // Wraps the current path as a string value each time it is called; no
                        // value is cached.
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getPath()));
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual bool isDefault(int fieldIndex) {
                // Returns false for any index, including ones that tryGetField would reject,
                // without checking the index.
                return false;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
