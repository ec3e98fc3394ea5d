/*
 * Wraps a single non-null value of genrap.fileformat.types.config.Configuration in an immutable
 * object with value equality, a cached hash and a string form. It also exposes that value to the
 * schema runtime in two directions. The nested traverser walks the one field by handing out the
 * inner value's own traverser. The nested Constr builds an instance field by field: asUntyped
 * wraps it in a StructConstrImpl, nextFieldConstr opens a child builder for the inner value, and
 * done finalizes that child. Only after that does dispose create the wrapper, and calls out of
 * this order fail through SchemaException.
 */
using System;

namespace genrap.fileformat {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Configuration : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Configuration));
        public const string TYPE_NAME = "Configuration";
        private const int TYPE_HASH = -1563253546;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.fileformat.types.config.Configuration config;
        private Configuration(genrap.fileformat.types.config.Configuration config) {
            hash = 0;
            this.config = config;
        }
        /// <summary>
        /// Rejects null through SchemaException.ensure. setConfig applies the same check and
        /// returns a new wrapper rather than changing this one.
        /// </summary>
        public static Configuration create(genrap.fileformat.types.config.Configuration config) {
            schema.runtime.err.SchemaException.ensure(config != null);
            return new Configuration(config);
        }
        public virtual genrap.fileformat.types.config.Configuration getConfig() {
            return this.config;
        }
        public virtual Configuration setConfig(genrap.fileformat.types.config.Configuration config) {
            schema.runtime.err.SchemaException.ensure(config != null);
            return new Configuration(config);
        }
        public override bool Equals(object obj) {
            return obj is Configuration && eq((Configuration) obj);
        }
        public virtual bool eq(Configuration obj) {
            if (obj == null) {
                return false;
            }
            if (System.Object.ReferenceEquals(this, obj)) {
                return true;
            }
            return eqConfig(this, obj);
        }
        /// <summary>
        /// Equality rests entirely on the inner value's eq, with two nulls counting as equal.
        /// </summary>
        static private bool eqConfig(Configuration o1, Configuration o2) {
            genrap.fileformat.types.config.Configuration x = o1.getConfig();
            genrap.fileformat.types.config.Configuration y = o2.getConfig();
            return x == null ? y == null : y != null && x.eq(y);
        }
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("config=");
            b.append((object) getConfig());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Caches the hash on the first call. The inner value's hash plus a constant is XORed into
        /// TYPE_HASH, and a zero result becomes TYPE_HASH so that zero keeps meaning not yet
        /// computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int res = TYPE_HASH;
                res = res ^ (this.config.GetHashCode() + 1615711378);
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Each call returns a new traverser over this instance, whose only field has index 0.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new Configuration.StructTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private genrap.fileformat.types.config.Configuration.Constr configConstrOrNull;
            private genrap.fileformat.types.config.Configuration configVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.configConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new Configuration.Constr.StructConstrImpl(this));
            }
            /// <summary>
            /// Requires done to have run. After that it can be called more than once, and each call
            /// creates a new wrapper from the same configVal.
            /// </summary>
            public virtual Configuration dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return Configuration.create(configVal);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr constr;
                public StructConstrImpl(Constr constr) {
                    this.constr = constr;
                    if (constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                }
                /// <summary>
                /// Finalizes the most recently started field, whose index is next - 1. At -1
                /// nothing has started yet. At 0 the open child builder must exist; it is disposed
                /// into configVal and cleared. Any larger index throws, since this type has one
                /// field.
                /// </summary>
                private void disposePrevious() {
                    switch (constr.next - 1) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(constr.configConstrOrNull != null);
                            constr.configVal = constr.configConstrOrNull.dispose();
                            constr.configConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Finalizes the previous field, then advances next before opening a child builder.
                /// Only index 0 is valid, so the first call returns the inner value's untyped
                /// builder. A second call disposes that child and then throws, leaving next at 2.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    int index = constr.next;
                    constr.next = index + 1;
                    switch (index) {
                        case 0: {
                                constr.configConstrOrNull = genrap.fileformat.types.config.Configuration.constructor();
                                return constr.configConstrOrNull.asUntyped();
                            }

                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// This type has no optional field, so after the same finalize-and-advance steps
                /// every call throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    int index = constr.next;
                    constr.next = index + 1;
                    switch (index) {

                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// No field has a default value, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that done has not run yet and that exactly one field was started (next
                /// == 1). disposePrevious then turns the open child builder into configVal before
                /// isDone is set and lets dispose proceed. A valid sequence is nextFieldConstr
                /// (next goes 0 to 1), filling the child, then done.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(constr.isDone ^ true);
                    schema.runtime.err.SchemaException.ensure(constr.next == 1);
                    disposePrevious();
                    constr.isDone = true;
                }
            }
        }
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Configuration configuration;
            public StructTraverserImpl(Configuration configuration) {
                this.configuration = configuration;
                if (configuration == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(configuration);
                }
            }
            /// <summary>
            /// Index 0 returns the inner value's traverser; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return configuration.getConfig().traverser();
                        }

                    default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// Always returns false, because the only field has no default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
        }
    }
}
