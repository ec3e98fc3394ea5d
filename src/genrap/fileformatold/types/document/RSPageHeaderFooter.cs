/*
 * Immutable pair of an optional page header and an optional page footer, both RSPageHeader values,
 * with schema plumbing to traverse and build it. Absence is stored as null throughout. Equality
 * treats null as equal only to null, the hash mixes in a fixed constant for a missing side,
 * ToString prints "null", and FieldTraverser returns no traverser. Constr and FieldConstr take
 * field 0 (header) then field 1 (footer); each is either filled through an RSPageHeader builder or
 * skipped with skipNextOptField, and dispose() hands the results to create once done() has run.
 */
namespace genrap.fileformatold.types.document {
    using System;
    using System.Text;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using ocean.common;

    public class RSPageHeaderFooter : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSPageHeaderFooter));
                
        public const System.String TYPE_NAME = "RSPageHeaderFooter";
        private const int TYPE_HASH = 206875416;

        private int hash;

        private readonly genrap.fileformatold.types.document.RSPageHeader header;
        private readonly genrap.fileformatold.types.document.RSPageHeader footer;

        private RSPageHeaderFooter(genrap.fileformatold.types.document.RSPageHeader header, genrap.fileformatold.types.document.RSPageHeader footer) {
            this.hash = 0;

            this.header = header;
            this.footer = footer;
        }

        /// <summary>
        /// Performs no checks: either or both arguments may be null, and null means that side is
        /// absent.
        /// </summary>
        public static genrap.fileformatold.types.document.RSPageHeaderFooter create(genrap.fileformatold.types.document.RSPageHeader headerOrNull, genrap.fileformatold.types.document.RSPageHeader footerOrNull) {

            return new RSPageHeaderFooter(headerOrNull, footerOrNull);
        }

        public virtual genrap.fileformatold.types.document.RSPageHeader tryGetHeader() {
            return header;
        }

        public virtual genrap.fileformatold.types.document.RSPageHeader tryGetFooter() {
            return footer;
        }

        /// <summary>
        /// Returns a new instance with only the header replaced; passing null removes it. The
        /// original keeps its values and its cached hash.
        /// </summary>
        public virtual genrap.fileformatold.types.document.RSPageHeaderFooter setHeader(genrap.fileformatold.types.document.RSPageHeader headerOrNull) {
            return new RSPageHeaderFooter(headerOrNull, footer);
        }

        public virtual genrap.fileformatold.types.document.RSPageHeaderFooter setFooter(genrap.fileformatold.types.document.RSPageHeader footerOrNull) {
            return new RSPageHeaderFooter(header, footerOrNull);
        }

        public override bool Equals(System.Object obj) {
            return (obj is genrap.fileformatold.types.document.RSPageHeaderFooter) && eq((genrap.fileformatold.types.document.RSPageHeaderFooter) obj);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise both sides must
        /// match under the null-aware comparisons below.
        /// </summary>
        public virtual bool eq(genrap.fileformatold.types.document.RSPageHeaderFooter obj) {
            if (obj == null) {
                return false;
            }

            if (((System.Object)(this)) == ((System.Object)(obj))) {
                return true;
            }

            return eqHeader(this, obj) && eqFooter(this, obj);
        }

        /// <summary>
        /// Null against null counts as equal and null against a present header as unequal. Two
        /// present headers are compared with RSPageHeader.eq.
        /// </summary>
        private static bool eqHeader(genrap.fileformatold.types.document.RSPageHeaderFooter o1, genrap.fileformatold.types.document.RSPageHeaderFooter o2) {            
            genrap.fileformatold.types.document.RSPageHeader obj = o1.tryGetHeader();
            genrap.fileformatold.types.document.RSPageHeader obj2 = o2.tryGetHeader();
            return ((obj == null) ? (obj2 == null) : ((obj2 != null) && obj.eq(obj2)));
        }

        private static bool eqFooter(genrap.fileformatold.types.document.RSPageHeaderFooter o1, genrap.fileformatold.types.document.RSPageHeaderFooter o2) {            
            genrap.fileformatold.types.document.RSPageHeader obj = o1.tryGetFooter();
            genrap.fileformatold.types.document.RSPageHeader obj2 = o2.tryGetFooter();
            return ((obj == null) ? (obj2 == null) : ((obj2 != null) && obj.eq(obj2)));
        }

        public override System.String ToString() {
            StringBuilder __result = new StringBuilder();

            __result.Append("{");

            __result.Append("header=");
            // The ?? fallback writes the text null for an absent side. For example, an instance
            // with neither side prints {header=null, footer=null}.
            __result.Append((System.Object) tryGetHeader() ?? "null");
            __result.Append(", ");
            __result.Append("footer=");
            __result.Append((System.Object) tryGetFooter() ?? "null");
            __result.Append("}");

            return __result.ToString();
        }

        /// <summary>
        /// Each side contributes its hash plus a side-specific constant, or the bare constant when
        /// absent. For example, with both sides absent, h is TYPE_HASH ^ the first constant ^ the
        /// second. A computed 0 is replaced by TYPE_HASH so that 0 keeps meaning not cached.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;

                h ^= (((header != null) ? (header.GetHashCode() + 1749232605) : 1749232605));
                h ^= (((footer != null) ? (footer.GetHashCode() + 1701641963) : 1701641963));

                hash = ((h != 0) ? h : TYPE_HASH);
            }
            
            return hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }

        public static genrap.fileformatold.types.document.RSPageHeaderFooter.Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// next counts fields handled so far. The ConstrOrNull slots hold the builder of a field
        /// still being filled. The Val slots stay null unless a builder was disposed into them,
        /// which is how a skipped field ends up absent.
        /// </summary>
        public class Constr {
            private int next;
            private bool isDone;
            private genrap.fileformatold.types.document.RSPageHeader.Constr headerConstrOrNull;
            private genrap.fileformatold.types.document.RSPageHeader.Constr footerConstrOrNull;
            private genrap.fileformatold.types.document.RSPageHeader headerVal;
            private genrap.fileformatold.types.document.RSPageHeader footerVal;

            public Constr() {
                this.next = 0;
                this.isDone = false;

                this.headerConstrOrNull = null;
                this.footerConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }

            public virtual genrap.fileformatold.types.document.RSPageHeaderFooter dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);

                return genrap.fileformatold.types.document.RSPageHeaderFooter.create(this.headerVal, this.footerVal);
            }

            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                private genrap.fileformatold.types.document.RSPageHeaderFooter.Constr this_Constr;

                /// <summary>
                /// A slot may hold no builder here, because skipNextOptField advances next without
                /// creating one. The null test then leaves the value null instead of failing.
                /// </summary>
                private void disposePrevious() {
                    switch (this_Constr.next - 1) {
                        case -1:
                            break;

                        case 0:
                            if (this_Constr.headerConstrOrNull != null) {
                                this_Constr.headerVal = this_Constr.headerConstrOrNull.dispose();
                                this_Constr.headerConstrOrNull = null;
                            }

                            break;

                        case 1:
                            if (this_Constr.footerConstrOrNull != null) {
                                this_Constr.footerVal = this_Constr.footerConstrOrNull.dispose();
                                this_Constr.footerConstrOrNull = null;
                            }

                            break;

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Call 1 (next 0) returns a header builder and sets next to 1. Call 2 finishes
                /// that builder into headerVal and returns a footer builder, setting next to 2.
                /// Mixing is allowed: the header can be skipped and then this called for the
                /// footer.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (this_Constr.next++) {
                        case 0:
                            this_Constr.headerConstrOrNull = genrap.fileformatold.types.document.RSPageHeader.constructor();
                            return this_Constr.headerConstrOrNull.asUntyped();

                        case 1:
                            this_Constr.footerConstrOrNull = genrap.fileformatold.types.document.RSPageHeader.constructor();
                            return this_Constr.footerConstrOrNull.asUntyped();

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes any previous field, then marks the current one absent by nulling its
                /// value and advancing next without a builder. A third index throws. For example,
                /// skip, skip, then done() leads dispose() to create(null, null).
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    switch (this_Constr.next++) {
                        case 0:
                            this_Constr.headerVal = null;
                            break;

                        case 1:
                            this_Constr.footerVal = null;
                            break;

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Requires exactly two fields handled, built or skipped, and no earlier done().
                /// Finalizes the footer builder only if one was handed out.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(!this_Constr.isDone);

                    schema.runtime.err.SchemaException.ensure(this_Constr.next == 2);

                    disposePrevious();

                    this_Constr.isDone = true;
                }

                public FieldConstr(genrap.fileformatold.types.document.RSPageHeaderFooter.Constr this_Constr) {
                    this.this_Constr = this_Constr;

                    if (this_Constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(this_Constr);
                    }
                }
            }
        }

        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private genrap.fileformatold.types.document.RSPageHeaderFooter this_RSPageHeaderFooter;

            /// <summary>
            /// An absent side yields null rather than a traverser, so callers must test the result.
            /// Present sides delegate to RSPageHeader.traverser, and any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return (this_RSPageHeaderFooter.tryGetHeader() == null) ? null : this_RSPageHeaderFooter.tryGetHeader().traverser();

                    case 1:
                        return (this_RSPageHeaderFooter.tryGetFooter() == null) ? null : this_RSPageHeaderFooter.tryGetFooter().traverser();

                    default:

                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// The fields are optional rather than defaulted, so no index is reported as default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(genrap.fileformatold.types.document.RSPageHeaderFooter this_RSPageHeaderFooter) {
                this.this_RSPageHeaderFooter = this_RSPageHeaderFooter;

                if (this_RSPageHeaderFooter == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(this_RSPageHeaderFooter);
                }
            }
        }
    }
}
