/*
 * Pairs a required EnvRef with a required LinkPath as a value object whose setters return new
 * instances. Instances come from create or from the step builder. constructor() gives a Constr
 * whose FieldConstr opens an EnvRef builder for field 0 and a LinkPath builder for field 1,
 * finishing each one when the next step starts. done() and Constr.dispose() then pass both results
 * to create. Neither field has a default or is optional, so both must be opened. FieldTraverser
 * exposes the same two fields by the same indexes for reading.
 */
using java.lang;
namespace genrap.fileformat.types.expr {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LinkExpr : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LinkExpr));
        public const string TYPE_NAME = "LinkExpr";
        private const int TYPE_HASH = 1258403119;
        /// <summary>
        /// Hash cache; 0 marks a hash not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.fileformat.types.expr.EnvRef envRef;
        private readonly genrap.fileformat.types.expr.LinkPath linkPath;

        private LinkExpr(genrap.fileformat.types.expr.EnvRef envRef, genrap.fileformat.types.expr.LinkPath linkPath) {
            this.hash = 0;
            this.envRef = envRef;
            this.linkPath = linkPath;
        }

        /// <summary>
        /// Both parts are required; setEnvRef and setLinkPath apply the same check to the part they
        /// replace.
        /// </summary>
        public static genrap.fileformat.types.expr.LinkExpr create(genrap.fileformat.types.expr.EnvRef envRef, genrap.fileformat.types.expr.LinkPath linkPath) {
            schema.runtime.err.SchemaException.ensure((envRef != null));
            schema.runtime.err.SchemaException.ensure((linkPath != null));
            return new genrap.fileformat.types.expr.LinkExpr(envRef, linkPath);
        }

        public virtual genrap.fileformat.types.expr.EnvRef getEnvRef() {
            return this.envRef;
        }

        public virtual genrap.fileformat.types.expr.LinkPath getLinkPath() {
            return this.linkPath;
        }

        /// <summary>
        /// New instance that shares this one's linkPath; this instance keeps its own values.
        /// </summary>
        public virtual genrap.fileformat.types.expr.LinkExpr setEnvRef(genrap.fileformat.types.expr.EnvRef envRef) {
            schema.runtime.err.SchemaException.ensure((envRef != null));
            return new genrap.fileformat.types.expr.LinkExpr(envRef, this.linkPath);
        }

        public virtual genrap.fileformat.types.expr.LinkExpr setLinkPath(genrap.fileformat.types.expr.LinkPath linkPath) {
            schema.runtime.err.SchemaException.ensure((linkPath != null));
            return new genrap.fileformat.types.expr.LinkExpr(this.envRef, linkPath);
        }

        public override bool Equals(object obj) {
            return ((obj is genrap.fileformat.types.expr.LinkExpr) && this.eq(((genrap.fileformat.types.expr.LinkExpr)(obj))));
        }

        /// <summary>
        /// A null argument is unequal and identity is equal. Otherwise both the EnvRef and the
        /// LinkPath must match under their own eq.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.LinkExpr obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((LinkExpr.eqEnvRef(this, obj)
                        && LinkExpr.eqLinkPath(this, obj)));
        }

        /// <summary>
        /// Null-aware comparison: two nulls match and one null does not, so eq is only ever called
        /// with a non-null argument.
        /// </summary>
        private static bool eqEnvRef(genrap.fileformat.types.expr.LinkExpr o1, genrap.fileformat.types.expr.LinkExpr o2) {
            genrap.fileformat.types.expr.EnvRef m1 = o1.getEnvRef();
            genrap.fileformat.types.expr.EnvRef m2 = o2.getEnvRef();
            return ((m1 == null)
                        ? (m2 == null)
                        : ((m2 != null)
                                    && m1.eq(((genrap.fileformat.types.expr.EnvRef)(m2)))));
        }

        /// <summary>
        /// LinkPath.eq compares the wrapped arrays, so paths holding equal links in the same order
        /// match.
        /// </summary>
        private static bool eqLinkPath(genrap.fileformat.types.expr.LinkExpr o1, genrap.fileformat.types.expr.LinkExpr o2) {
            genrap.fileformat.types.expr.LinkPath m1 = o1.getLinkPath();
            genrap.fileformat.types.expr.LinkPath m2 = o2.getLinkPath();
            return ((m1 == null)
                        ? (m2 == null)
                        : ((m2 != null)
                                    && m1.eq(m2)));
        }

        /// <summary>
        /// Example output: {envRef=..., linkPath=[...]}, where the path prints as a bracketed,
        /// comma-separated list.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("envRef=");
            sb.append(((object)(this.getEnvRef())));
            sb.append(", ");
            sb.append("linkPath=");
            sb.append(((object)(this.getLinkPath())));
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed on first use as TYPE_HASH XOR each part's hash plus its own constant. A zero
        /// result is swapped for TYPE_HASH so the cache does not read as empty and get recomputed
        /// on every call. The LinkPath part is its wrapped array's hash, which matches how
        /// LinkPath.eq compares.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int i = LinkExpr.TYPE_HASH;
                i ^= (this.envRef.GetHashCode() + 1672265142);
                i ^= (this.linkPath.GetHashCode() + -305319793);
                this.hash = ((i != 0)
                            ? i
                            : LinkExpr.TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Field 0 is the EnvRef and field 1 the LinkPath, the same order the builder uses.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.LinkExpr.FieldTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.expr.LinkExpr.Constr constructor() {
            return new genrap.fileformat.types.expr.LinkExpr.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Position of the next field to open; the field being finished is next - 1.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Open child builders, set while their field is in progress and cleared once it is
            /// finished.
            /// </summary>
            private genrap.fileformat.types.expr.EnvRef.Constr envRefConstrOrNull;
            private genrap.fileformat.types.expr.LinkPath.Constr linkPathConstrOrNull;
            private genrap.fileformat.types.expr.EnvRef envRefVal;
            private genrap.fileformat.types.expr.LinkPath linkPathVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.envRefConstrOrNull = null;
                this.linkPathConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.LinkExpr.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Refuses to build before done; both values then pass through create's non-null
            /// checks.
            /// </summary>
            public virtual genrap.fileformat.types.expr.LinkExpr dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return genrap.fileformat.types.expr.LinkExpr.create(this.envRefVal, this.linkPathVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.expr.LinkExpr.Constr owner;

                /// <summary>
                /// Finishes whichever field the previous step opened: none when next is 0, the
                /// EnvRef when it is 1, the LinkPath when it is 2. Neither field can be skipped, so
                /// a missing child builder is treated as an error in both cases.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure((this.owner.envRefConstrOrNull != null));
                            this.owner.envRefVal = this.owner.envRefConstrOrNull.dispose();
                            this.owner.envRefConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure((this.owner.linkPathConstrOrNull != null));
                            this.owner.linkPathVal = this.owner.linkPathConstrOrNull.dispose();
                            this.owner.linkPathConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                
                    }
                }

                /// <summary>
                /// Trace: the first call finishes nothing, opens the EnvRef builder and moves next
                /// to 1. The second stores the EnvRef, opens the LinkPath builder and moves next to
                /// 2. Any further call stores the LinkPath and then throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch ((this.owner.next++)) {
                        case 0:
                            this.owner.envRefConstrOrNull = genrap.fileformat.types.expr.EnvRef.constructor();
                            return this.owner.envRefConstrOrNull.asUntyped();
                        case 1:
                            this.owner.linkPathConstrOrNull = genrap.fileformat.types.expr.LinkPath.constructor();
                            return this.owner.linkPathConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                
                    }
                }

                /// <summary>
                /// There are no optional fields here. The previous field is finished and next is
                /// advanced, then the call throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch ((this.owner.next++)) {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    
                    }
                }

                /// <summary>
                /// Neither field has a default, so this throws at once, leaving next and any open
                /// builder as they were.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Guards against a second call and requires both fields to have been opened (next
                /// is 2). It then stores the LinkPath before marking the builder complete.
                /// </summary>
                public virtual void done() {
                    bool b = true;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ b));
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(genrap.fileformat.types.expr.LinkExpr.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.expr.LinkExpr owner;

            /// <summary>
            /// Both fields are objects, so each index hands back that part's own traverser; any
            /// other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return this.owner.getEnvRef().traverser();
                    case 1:
                        return this.owner.getLinkPath().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// No field of this type has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    default:
                        return false;
                }
            }

            public FieldTraverser(genrap.fileformat.types.expr.LinkExpr owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}
