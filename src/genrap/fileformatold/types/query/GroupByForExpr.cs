/*
 * Represents an immutable value that holds exactly one of two alternatives: a ForEntity (variant
 * 0, named "forEntity") or an IterGroupExpr (variant 1, named "iterGroupExt"). An integer tag
 * records which alternative is present, and the value sits in a single object field. The static
 * factories build either alternative directly. The nested Constr builds one step by step for a
 * schema-driven reader: a variant is chosen once through VariantConstrImpl, the nested constructor
 * it returns is filled, done() wraps that result, and dispose() hands it back.
 * VariantTraverserImpl goes the other way, reporting the variant name and the held value's
 * traverser.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.query {
    public class GroupByForExpr : ImmObject {
        public const string TYPE_NAME = "GroupByForExpr";
        public static readonly Schema SCHEMA = Schema.parseBuiltIn("DtD2JGgFtM3bblPp2jKubA");

        /// <summary>
        /// Used as the hash when the computed hash would be 0.
        /// </summary>
        private const int TYPE_HASH = -1419620760;
        /// <summary>
        /// Lazily computed hash. A value of 0 means it has not been computed yet.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Tag is 0 for forEntity and 1 for iterGroupExt. The is/as accessors, the builder's switch
        /// and the traverser all depend on these two numbers.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Private, so a tag is only ever paired with its matching type by the factories below. A
        /// null value throws SchemaException.
        /// </summary>
        private GroupByForExpr(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static GroupByForExpr createForEntity(ForEntity value) {
            return new GroupByForExpr(0, value);
        }
        public static GroupByForExpr createIterGroupExt(IterGroupExpr value) {
            return new GroupByForExpr(1, value);
        }
        /// <summary>
        /// Builds the inner ForEntity from its parts first, then wraps it as variant 0.
        /// mkIterGroupExt does the same for an IterGroupExpr.
        /// </summary>
        public static GroupByForExpr mkForEntity(DomainExpr domain, ValueExprWithText filter) {
            return createForEntity(ForEntity.create(domain, filter));
        }
        public static GroupByForExpr mkIterGroupExt(int @ref, ValueExpr filter) {
            return createIterGroupExt(IterGroupExpr.create(@ref, filter));
        }

        public virtual bool isForEntity() {
            return variant == 0;
        }
        /// <summary>
        /// Throws SchemaException unless the tag is 0, so callers test isForEntity first;
        /// asIterGroupExt works the same way for tag 1.
        /// </summary>
        public virtual ForEntity asForEntity() {
            SchemaException.ensure(isForEntity());
            return (ForEntity)value;
        }
        public virtual bool isIterGroupExt() {
            return variant == 1;
        }
        public virtual IterGroupExpr asIterGroupExt() {
            SchemaException.ensure(isIterGroupExt());
            return (IterGroupExpr)value;
        }

        /// <summary>
        /// Only checks that the tag is one of the two known variants, throwing through Err.errM
        /// otherwise. matchUnpack also calls the matching accessor.
        /// </summary>
        public virtual void match() {
            if (isForEntity()) {
            } else if (isIterGroupExt()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual void matchUnpack() {
            if (isForEntity()) {
                asForEntity();
            } else if (isIterGroupExt()) {
                asIterGroupExt();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Prints the variant name wrapped around the held value's own text.
        /// </summary>
        public override String ToString() {
            if (isForEntity()) {
                return "forEntity(" + asForEntity() + ")";
            } else if (isIterGroupExt()) {
                return "iterGroupExt(" + asIterGroupExt() + ")";
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Returns false for a null argument and true for the same reference without comparing
        /// values. Otherwise the tags must match and the held values must be equal by Equals.
        /// </summary>
        public virtual bool eq(GroupByForExpr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (variant == obj.variant
                    && (value != null ? obj.value != null && value.Equals(obj.value) : obj.value == null)) {
                return true;
            }
            return false;
        }

        public override bool Equals(Object obj) {
            return obj is GroupByForExpr && eq((GroupByForExpr)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds the hash from the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
                // gives 1*(1-79)+1601 = 1523. The held value's hash is then XORed in.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= value.GetHashCode();
                } else {
                    result ^= TYPE_HASH;
                }
                // A stored 0 would look uncomputed and be recalculated on every call, so a result
                // of 0 is stored as TYPE_HASH instead.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// Single-use builder: chosen stays -1 until a variant is picked, and resultOrNull stays
        /// null until done() runs.
        /// </summary>
        public class Constr {
            private ForEntity.Constr forEntityConstr;
            private IterGroupExpr.Constr iterGroupExtConstr;
            private int chosen;
            private GroupByForExpr resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                forEntityConstr = null;
                iterGroupExtConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
            /// Returns the built value; throws unless done() has completed.
            /// </summary>
            public virtual GroupByForExpr dispose() {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class VariantConstrImpl : VariantConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr constr;

                /// <summary>
                /// Allowed once per builder. Records the tag, creates the nested constructor for
                /// that variant and returns its untyped view, which the caller fills before calling
                /// done(). Any other name throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    SchemaException.ensure(constr.chosen == -1);
                    if (variantName.Equals("forEntity")) {
                        constr.chosen = 0;
                        constr.forEntityConstr = ForEntity.constructor();
                        return constr.forEntityConstr.asUntyped();
                    } else if (variantName.Equals("iterGroupExt")) {
                        constr.chosen = 1;
                        constr.iterGroupExtConstr = IterGroupExpr.constructor();
                        return constr.iterGroupExtConstr.asUntyped();
                    } else {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Checks that no variant has been chosen yet and then throws in every case, so
                /// each variant has to be built through typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(constr.chosen == -1);
                    throw SchemaException.err();
                }
                /// <summary>
                /// Disposes the chosen nested constructor and wraps its value under the same tag.
                /// Throws if a result already exists or if no variant was chosen.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(constr.resultOrNull == null);
                    switch (constr.chosen) {
                        case 0: {
                                constr.resultOrNull = GroupByForExpr.createForEntity(constr.forEntityConstr.dispose());
                                break;
                            }
                        case 1: {
                                constr.resultOrNull = GroupByForExpr.createIterGroupExt(constr.iterGroupExtConstr.dispose());
                                break;
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                public VariantConstrImpl(Constr outer) {
                    constr = outer;
                }
            }

        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class VariantTraverserImpl : VariantTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GroupByForExpr owner;

            /// <summary>
            /// Hands back the held value's traverser, so a walk descends straight into whichever
            /// alternative is present.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if (owner.isForEntity()) {
                    return owner.asForEntity().traverser();
                }
                if (owner.isIterGroupExt()) {
                    return owner.asIterGroupExt().traverser();
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Returns the same names that typedVariantConstr accepts.
            /// </summary>
            public virtual String getVariantName() {
                if (owner.isForEntity()) {
                    return "forEntity";
                }
                if (owner.isIterGroupExt()) {
                    return "iterGroupExt";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(GroupByForExpr outer) {
                owner = outer;
            }
        }

    }
}
