/*
 * RelQty is an immutable value with four payload-free variants, "one", "oneOrNone", "many" and
 * "unknownVariant", stored as the integers 0 to 3 in one readonly field. Instances come from four
 * shared static constants through the create methods, or from the schema runtime through a Constr
 * builder. The builder is driven in a fixed order: constructor(), then asUntyped(), then one
 * untypedVariantConstr(name) call, then done(), then dispose() to get the constant.
 * VariantTraverserImpl goes the other way and reports a value's variant name, using the same
 * strings the builder accepts.
 */
namespace genrap.fileformat.types.expr {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelQty : schema.runtime.datatypes.ImmObject {
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                // -1 means no variant has been picked yet. done() rejects this value through its
                // default branch.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new VariantConstrImpl around this same builder, so every wrapper
            /// shares chosen and resultOrNull.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.RelQty.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails with a SchemaException until done() has stored a result. After that, each call
            /// returns the same shared constant.
            /// </summary>
            public virtual genrap.fileformat.types.expr.RelQty dispose() {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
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
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.expr.RelQty.Constr owner;

                /// <summary>
                /// No RelQty variant carries a value, so asking for a typed variant constructor
                /// always throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void untypedVariantConstr(System.String variantName) {
                    // A variant can be picked only once per builder. A second call, even with the
                    // same name, fails this check.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    // Names are matched exactly. For example, "many" sets chosen to 2, which
                    // done() later turns into createMany().
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "one")) {
                        this.owner.chosen = 0;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "oneOrNone")) {
                        this.owner.chosen = 1;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "many")) {
                        this.owner.chosen = 2;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
                        this.owner.chosen = 3;
                    }
                    else {
                        // An unrecognised name throws and leaves chosen at -1.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                public virtual void done() {
                    // Guards against running done() twice on one builder.
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen) {
                        case 0:
                        {
                            this.owner.resultOrNull = genrap.fileformat.types.expr.RelQty.createOne();
                            break;
                        }
                        case 1:
                        {
                            this.owner.resultOrNull = genrap.fileformat.types.expr.RelQty.createOneOrNone();
                            break;
                        }
                        case 2:
                        {
                            this.owner.resultOrNull = genrap.fileformat.types.expr.RelQty.createMany();
                            break;
                        }
                        case 3:
                        {
                            this.owner.resultOrNull = genrap.fileformat.types.expr.RelQty.createUnknownVariant();
                            break;
                        }
                        // Reached when no variant was picked (chosen still -1), so done() before
                        // untypedVariantConstr fails.
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// A non-null owner returns at once. A null owner is passed on to
                /// ObjectImpl.getClass instead.
                /// </summary>
                public VariantConstrImpl(RelQty.Constr owner) {
                    this.owner = owner;
                    if (owner != null) {
                        return;
                    }
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override System.String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }


            private System.Int32 chosen;
            private RelQty resultOrNull;
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            /// <summary>
            /// Always null, because none of the variants has a nested value to traverse.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                return null;
            }

            /// <summary>
            /// Returns the same strings that untypedVariantConstr accepts, so a name read here can
            /// be fed back into a builder to rebuild an equal value.
            /// </summary>
            public virtual System.String getVariantName() {
                if (this.owner.isOne()) {
                    return "one";
                }
                if (this.owner.isOneOrNone()) {
                    return "oneOrNone";
                }
                if (this.owner.isMany()) {
                    return "many";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                // Reached only if variant is outside 0 to 3.
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantTraverserImpl(RelQty owner) {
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
            private RelQty owner;
        }


        /// <summary>
        /// Schema descriptor for this type, built from its runtime Type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelQty));
        public const System.String TYPE_NAME = "RelQty";
        private const System.Int32 TYPE_HASH = -1850802307;
        /// <summary>
        /// One shared instance per variant. The create methods hand these out, so equal values are
        /// usually the same object, but eq still compares the variant field.
        /// </summary>
        private static readonly RelQty CONST_ONE = new RelQty(0);
        private static readonly RelQty CONST_ONEORNONE = new RelQty(1);
        private static readonly RelQty CONST_MANY = new RelQty(2);
        private static readonly RelQty CONST_UNKNOWNVARIANT = new RelQty(3);

        private readonly System.Int32 variant;

        /// <summary>
        /// Private, so within this class only the four static constants call it, with the values 0
        /// to 3.
        /// </summary>
        private RelQty(System.Int32 variant) {
            this.variant = variant;
        }

        public static RelQty createOne() {
            return genrap.fileformat.types.expr.RelQty.CONST_ONE;
        }

        public static RelQty createOneOrNone() {
            return genrap.fileformat.types.expr.RelQty.CONST_ONEORNONE;
        }

        public static RelQty createMany() {
            return genrap.fileformat.types.expr.RelQty.CONST_MANY;
        }

        public static RelQty createUnknownVariant() {
            return genrap.fileformat.types.expr.RelQty.CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Walks the four variant tests in order. Every branch is empty, so for a valid value it
        /// only confirms the variant. For any variant outside 0 to 3 it throws the error built by
        /// ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isOne()) {
            }
            else if (this.isOneOrNone()) {
            }
            else if (this.isMany()) {
            }
            else if (this.isUnknownVariant()) {
            }
            else {
                throw ocean.common.Err.errM((System.Object)this);
            }
        }

        public virtual System.Boolean isOne() {
            return this.variant == 0;
        }

        public virtual System.Boolean isOneOrNone() {
            return this.variant == 1;
        }

        public virtual System.Boolean isMany() {
            return this.variant == 2;
        }

        public virtual System.Boolean isUnknownVariant() {
            return this.variant == 3;
        }

        public override System.String ToString() {
            if (this.isOne()) {
                return "one";
            }
            if (this.isOneOrNone()) {
                return "oneOrNone";
            }
            if (this.isMany()) {
                return "many";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// A null argument gives false, and otherwise the variant integers are compared.
        /// </summary>
        public virtual System.Boolean eq(RelQty obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override System.Boolean Equals(System.Object obj) {
            // A non-RelQty argument, or null, fails the type test and gives false before eq is
            // reached.
            return obj is RelQty && this.eq((RelQty)obj);
        }

        public override System.Int32 GetHashCode() {
            // Since ^ binds more loosely than +, this is (v*(v-79)+1601) XOR the TYPE_HASH
            // literal. For v=0,1,2,3 the left part is 1601, 1523, 1447 and 1373, all distinct, so
            // the four variants get four different hashes.
            return this.variant * (this.variant - 79) + 1601 ^ -1850802307;
        }

        /// <summary>
        /// Each call wraps a new VariantTraverserImpl that reads this instance's variant.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.RelQty.VariantTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RelQty.Constr constructor() {
            return new RelQty.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
