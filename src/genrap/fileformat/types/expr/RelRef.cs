/*
 * RelRef is an immutable value holding one required string field, relName, that create() and
 * setRelName() reject when it is null. The schema runtime builds one through Constr. asUntyped()
 * hands out a StructConstrImpl, nextFieldConstr() gives a SimpleConstr for field 0, done() reads
 * that field into relNameVal, and dispose() then calls create(). StructTraverserImpl exposes field
 * 0 as a string value for reading. Equality compares relName, and the hash is computed lazily and
 * cached in a mutable field.
 */
namespace genrap.fileformat.types.expr {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelRef : schema.runtime.datatypes.ImmObject {
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.relNameConstrOrNull = null;
            }

            /// <summary>
            /// Every StructConstrImpl made here shares this builder's counters and pending field.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.RelRef.Constr.StructConstrImpl(this));
            }

            public virtual RelRef dispose() {
                // Valid only after done(). create() then re-checks that relNameVal is non-null, so
                // a null value read from the field throws here.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RelRef.create(this.relNameVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }


            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                /// <summary>
                /// Finalises the field handed out by the previous nextFieldConstr call, which is
                /// field next-1. With next at 0 there is nothing to finalise.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            schema.runtime.err.SchemaException.ensure(this.owner.relNameConstrOrNull != null);
                            // Reads the finished field as a string and clears the pending
                            // constructor, so a later call with next still at 1 fails the null
                            // check above.
                            this.owner.relNameVal = this.owner.relNameConstrOrNull.dispose().asString();
                            this.owner.relNameConstrOrNull = null;
                            break;
                        }
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// First call: disposePrevious has nothing to do, next goes from 0 to 1, and a new
                /// SimpleConstr for relName is returned. A second call finalises relName, moves
                /// next to 2, falls to default and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                        {
                            this.owner.relNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.relNameConstrOrNull);
                        }
                        default:
                        {
                            break;
                        }
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// relName is required. This finalises any pending field and advances next, but
                /// always throws afterwards.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// The type has no defaulted fields, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done() {
                    // Requires exactly one field to have been handed out and not yet finished.
                    // Calling done() before nextFieldConstr fails the next == 1 check.
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    // disposePrevious runs after these checks, so a failed check leaves the
                    // pending relName constructor untouched.
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 1);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                /// <summary>
                /// A non-null owner returns at once. A null owner is passed on to
                /// ObjectImpl.getClass instead.
                /// </summary>
                public StructConstrImpl(RelRef.Constr owner) {
                    this.owner = owner;
                    if (owner != null) {
                        return;
                    }
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public new virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override System.String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }

                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private RelRef.Constr owner;
            }


            private System.Int32 next;
            private System.Boolean isDone;
            private schema.runtime.accessors.constructors.SimpleConstr relNameConstrOrNull;
            private System.String relNameVal;
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            /// <summary>
            /// Field 0 is relName, wrapped as a string SimpleVal. Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getRelName()));
                    }
                    default:
                    {
                        break;
                    }
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// The struct has no defaulted fields, so no index is reported as default.
            /// </summary>
            public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
                return false;
            }

            public StructTraverserImpl(RelRef owner) {
                this.owner = owner;
                if (owner != null) {
                    return;
                }
                com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RelRef owner;
        }


        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelRef));
        public const System.String TYPE_NAME = "RelRef";
        private const System.Int32 TYPE_HASH = -1850801830;
        /// <summary>
        /// Set once in the constructor. Both public entry points reject null, so it is non-null for
        /// instances they create.
        /// </summary>
        private readonly System.String relName;

        /// <summary>
        /// Cached hash code. Zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private System.Int32 hash;

        private RelRef(System.String relName) {
            this.hash = 0;
            this.relName = relName;
        }

        /// <summary>
        /// Fails with a SchemaException on null. Otherwise it always allocates a new instance.
        /// </summary>
        public static RelRef create(System.String relName) {
            schema.runtime.err.SchemaException.ensure(relName != null);
            return new RelRef(relName);
        }

        public virtual System.String getRelName() {
            return this.relName;
        }

        /// <summary>
        /// Leaves this instance unchanged and returns a new RelRef with the given name.
        /// </summary>
        public virtual RelRef setRelName(System.String relName) {
            schema.runtime.err.SchemaException.ensure(relName != null);
            return new RelRef(relName);
        }

        public override System.Boolean Equals(System.Object obj) {
            return obj is RelRef && this.eq((RelRef)obj);
        }

        public virtual System.Boolean eq(RelRef obj) {
            if (obj == null) {
                return false;
            }
            // A reference-equal shortcut skips the string comparison.
            if ((System.Object)this == obj) {
                return true;
            }
            return eqRelName(this, obj);
        }

        private static System.Boolean eqRelName(RelRef o1, RelRef o2) {
            System.String o10 = o1.getRelName();
            System.String o20 = o2.getRelName();
            // Null-tolerant comparison: two null names count as equal, and one null name against a
            // non-null name does not.
            return o10 == null ? o20 == null : o20 != null && com.ms.vjsharp.lang.StringImpl.equals(o10, o20);
        }

        /// <summary>
        /// Output has the form {relName=value}. For example, a relName of parent gives
        /// "{relName=parent}".
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("relName=");
            b.append(this.getRelName());
            b.append("}");
            return b.ToString();
        }

        public override System.Int32 GetHashCode() {
            // The hash is computed on first use only. Later calls return the cached field.
            if (this.hash == 0) {
                System.Int32 i = -1850801830;
                i ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.relName) + -1313762444;
                // A computed value of exactly 0 is replaced by the TYPE_HASH literal, so the cache
                // never looks unset and is not recomputed on each call.
                this.hash = i == 0 ? -1850801830 : i;
            }
            return this.hash;
        }

        /// <summary>
        /// Each call wraps a new StructTraverserImpl that reads this instance's relName.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.RelRef.StructTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RelRef.Constr constructor() {
            return new RelRef.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
