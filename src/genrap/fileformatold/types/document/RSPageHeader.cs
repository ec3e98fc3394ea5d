/*
 * Immutable page-header value that pairs an always flag with a required RSContent header, plus
 * schema plumbing to read it and build it field by field. FieldTraverser exposes field 0 (always)
 * and field 1 (header) by index. Constr and its FieldConstr receive the two fields strictly in
 * that order and turn each finished sub-constructor into a value. Only after done() does dispose()
 * pass them to create. Equality, string form and a lazily cached hash all derive from the same two
 * fields.
 */
namespace genrap.fileformatold.types.document {
    using System;
    using System.Text;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using ocean.common;

    public class RSPageHeader : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSPageHeader));
                
        public const System.String TYPE_NAME = "RSPageHeader";
        private const int TYPE_HASH = 1828098845;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once
        /// filled the cache is reused.
        /// </summary>
        private int hash;

        private readonly bool always;
        private readonly genrap.fileformatold.types.document.RSContent header;

        private RSPageHeader(bool always, genrap.fileformatold.types.document.RSContent header) {
            this.hash = 0;

            this.always = always;
            this.header = header;
        }

        /// <summary>
        /// The header must be non-null, which is checked through SchemaException.ensure.
        /// GetHashCode and FieldTraverser rely on this rule when they call into the header without
        /// a null test.
        /// </summary>
        public static genrap.fileformatold.types.document.RSPageHeader create(bool always, genrap.fileformatold.types.document.RSContent header) {
            schema.runtime.err.SchemaException.ensure(true);

            schema.runtime.err.SchemaException.ensure(header != null);

            return new RSPageHeader(always, header);
        }

        public virtual bool getAlways() {
            return always;
        }

        public virtual genrap.fileformatold.types.document.RSContent getHeader() {
            return header;
        }

        /// <summary>
        /// Copy-on-write: this returns a fresh instance with only always replaced, so existing
        /// references and their cached hash stay valid.
        /// </summary>
        public virtual genrap.fileformatold.types.document.RSPageHeader setAlways(bool always) {
            schema.runtime.err.SchemaException.ensure(true);

            return new RSPageHeader(always, header);
        }

        /// <summary>
        /// Uses the same copy pattern, and applies the same non-null check on the header as create.
        /// </summary>
        public virtual genrap.fileformatold.types.document.RSPageHeader setHeader(genrap.fileformatold.types.document.RSContent header) {
            schema.runtime.err.SchemaException.ensure(header != null);

            return new RSPageHeader(always, header);
        }

        public override bool Equals(System.Object obj) {
            return (obj is genrap.fileformatold.types.document.RSPageHeader) && eq((genrap.fileformatold.types.document.RSPageHeader) obj);
        }

        public virtual bool eq(genrap.fileformatold.types.document.RSPageHeader obj) {
            if (obj == null) {
                return false;
            }

            if (((System.Object)(this)) == ((System.Object)(obj))) {
                return true;
            }

            return eqAlways(this, obj) && eqHeader(this, obj);
        }

        private static bool eqAlways(genrap.fileformatold.types.document.RSPageHeader o1, genrap.fileformatold.types.document.RSPageHeader o2) {
            bool u1 = o1.getAlways();
            bool u2 = o2.getAlways();
            return u1 == u2;
        }

        /// <summary>
        /// The comparison treats two null headers as equal and null against non-null as unequal.
        /// Otherwise it delegates to RSContent.eq.
        /// </summary>
        private static bool eqHeader(genrap.fileformatold.types.document.RSPageHeader o1, genrap.fileformatold.types.document.RSPageHeader o2) {            
            genrap.fileformatold.types.document.RSContent obj = o1.getHeader();
            genrap.fileformatold.types.document.RSContent obj2 = o2.getHeader();
            return ((obj == null) ? (obj2 == null) : ((obj2 != null) && obj.eq(obj2)));
        }

        public override System.String ToString() {
            StringBuilder __result = new StringBuilder();

            __result.Append("{");

            __result.Append("always=");
            __result.Append(getAlways() ? "true" : "false");
            __result.Append(", ");
            __result.Append("header=");
            __result.Append((System.Object) getHeader());
            __result.Append("}");

            return __result.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH, XORs in one constant chosen by the flag, then XORs in the
        /// header's hash offset by another constant. If the result is 0, TYPE_HASH is stored
        /// instead, since 0 would mark the cache as empty and force recomputation on every call.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;

                h ^= (always ? 1555946335 : -1555946336);
                h ^= (header.GetHashCode() + 1749232605);
                
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            
            return hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }

        public static genrap.fileformatold.types.document.RSPageHeader.Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// Mutable builder driven by the schema runtime. next counts fields begun (0, 1 or 2). The
        /// ConstrOrNull fields hold the sub-constructor of the field being filled, and the Val
        /// fields hold finished values.
        /// </summary>
        public class Constr {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr alwaysConstrOrNull;
            private genrap.fileformatold.types.document.RSContent.Constr headerConstrOrNull;
            private bool alwaysVal;
            private genrap.fileformatold.types.document.RSContent headerVal;

            public Constr() {
                this.next = 0;
                this.isDone = false;

                this.alwaysConstrOrNull = null;
                this.headerConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Valid only after FieldConstr.done(). The final values still pass through create, so
            /// a missing header fails there.
            /// </summary>
            public virtual genrap.fileformatold.types.document.RSPageHeader dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);

                return genrap.fileformatold.types.document.RSPageHeader.create(this.alwaysVal, this.headerVal);
            }

            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                private genrap.fileformatold.types.document.RSPageHeader.Constr this_Constr;

                /// <summary>
                /// Finishes the field begun most recently, at index next - 1. A value of -1 means
                /// nothing has begun; 0 turns the SimpleConstr into a bool via asBool; 1 disposes
                /// the RSContent builder. Each slot is then cleared so no builder is disposed
                /// twice.
                /// </summary>
                private void disposePrevious() {
                    switch (this_Constr.next - 1) {
                        case -1:
                            break;

                        case 0:
                            schema.runtime.err.SchemaException.ensure(this_Constr.alwaysConstrOrNull != null);

                            this_Constr.alwaysVal = this_Constr.alwaysConstrOrNull.dispose().asBool();
                            this_Constr.alwaysConstrOrNull = null;

                            break;

                        case 1:
                            schema.runtime.err.SchemaException.ensure(this_Constr.headerConstrOrNull != null);

                            this_Constr.headerVal = this_Constr.headerConstrOrNull.dispose();
                            this_Constr.headerConstrOrNull = null;

                            break;

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// First call (next 0) finishes nothing, hands out a SimpleConstr for always, and
                /// sets next to 1. Second call finalizes always, hands out an RSContent builder,
                /// and sets next to 2. A third call finalizes header and then throws. Each returned
                /// builder must be filled before the next call.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (this_Constr.next++) {
                        case 0:
                            this_Constr.alwaysConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this_Constr.alwaysConstrOrNull);

                        case 1:
                            this_Constr.headerConstrOrNull = genrap.fileformatold.types.document.RSContent.constructor();
                            return this_Constr.headerConstrOrNull.asUntyped();

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Neither field is optional, so every call ends in the throw, after the previous
                /// field has been finalized and next advanced.
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    switch (this_Constr.next++) {
                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default value, so skipping is always rejected; isDefault below
                /// reports false for the same reason.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Requires both fields to have been begun and done() not yet called. Finalizing
                /// the last field here is what makes headerVal available to dispose.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(!this_Constr.isDone);

                    schema.runtime.err.SchemaException.ensure(this_Constr.next == 2);

                    disposePrevious();

                    this_Constr.isDone = true;
                }

                public FieldConstr(genrap.fileformatold.types.document.RSPageHeader.Constr this_Constr) {
                    this.this_Constr = this_Constr;

                    if (this_Constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(this_Constr);
                    }
                }
            }
        }

        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private genrap.fileformatold.types.document.RSPageHeader this_RSPageHeader;

            /// <summary>
            /// Index 0 wraps the flag as a bool SimpleVal. Index 1 delegates to the header's own
            /// traverser without a null test, relying on create's rule. Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this_RSPageHeader.getAlways()));

                    case 1:
                        return this_RSPageHeader.getHeader().traverser();

                    default:

                        throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(genrap.fileformatold.types.document.RSPageHeader this_RSPageHeader) {
                this.this_RSPageHeader = this_RSPageHeader;

                if (this_RSPageHeader == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(this_RSPageHeader);
                }
            }
        }
    }
}
