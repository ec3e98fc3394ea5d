/*
 * Represents an immutable group item that is either an expression (variant 0, a ValueExpr, named
 * "expr") or an entity path (variant 1, a LinkPath, named "entity"). The tag and the held value
 * are fixed at creation by createExpr or createEntity. The is/as pairs let callers test the tag
 * and then cast, and the as accessors throw on the wrong tag. The nested Constr builds an item for
 * a schema-driven reader: it picks one variant name, fills the nested constructor it returns and
 * calls done(). VariantTraverserImpl reports that same name and descends into the held value.
 * Equality compares tag and value, and the hash is computed once and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.query {
    public class GroupItem : ImmObject {
        public const string TYPE_NAME = "GroupItem";
        public static readonly Schema SCHEMA = Schema.parseBuiltIn("_k-9SHCAjPMTy8TFsvb-ZQ");

        /// <summary>
        /// Used as the hash whenever the computed hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 520662546;
        /// <summary>
        /// A value of 0 marks the hash as not yet computed.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Tag is 0 for expr and 1 for entity. The accessors, done() and the traverser all test
        /// these two numbers.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Reached only through createExpr and createEntity, which fix the tag to the value's type.
        /// A null value throws SchemaException.
        /// </summary>
        private GroupItem(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static GroupItem createExpr(ValueExpr value) {
            return new GroupItem(0, value);
        }
        public static GroupItem createEntity(LinkPath value) {
            return new GroupItem(1, value);
        }

        public virtual bool isExpr() {
            return variant == 0;
        }
        /// <summary>
        /// Throws SchemaException when the item is an entity, so callers test isExpr first.
        /// </summary>
        public virtual ValueExpr asExpr() {
            SchemaException.ensure(isExpr());
            return (ValueExpr)value;
        }
        public virtual bool isEntity() {
            return variant == 1;
        }
        /// <summary>
        /// Throws SchemaException when the item is an expression, so callers test isEntity first.
        /// </summary>
        public virtual LinkPath asEntity() {
            SchemaException.ensure(isEntity());
            return (LinkPath)value;
        }

        /// <summary>
        /// Does nothing for a known tag and throws through Err.errM otherwise.
        /// </summary>
        public virtual void match() {
            if (isExpr()) {
            } else if (isEntity()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but also calls the accessor for the tag, which checks the tag a second time.
        /// </summary>
        public virtual void matchUnpack() {
            if (isExpr()) {
                asExpr();
            } else if (isEntity()) {
                asEntity();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Prints "expr(...)" or "entity(...)" around the held value's text.
        /// </summary>
        public override String ToString() {
            if (isExpr()) {
                return "expr(" + asExpr() + ")";
            } else if (isEntity()) {
                return "entity(" + asEntity() + ")";
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the item is equal only
        /// when both tag and held value match by Equals.
        /// </summary>
        public virtual bool eq(GroupItem obj) {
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
            return obj is GroupItem && eq((GroupItem)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds the hash from the tag: expr gives 0*(0-79)+1601 = 1601 and entity gives
                // 1*(1-79)+1601 = 1523. The held value's hash is then XORed in.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= value.GetHashCode();
                } else {
                    result ^= TYPE_HASH;
                }
                // Storing 0 would make every later call recompute, so a zero result is stored as
                // TYPE_HASH instead.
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
        /// Single-use builder: chosen is -1 until a variant name arrives, and resultOrNull is null
        /// until done() succeeds.
        /// </summary>
        public class Constr {
            private ValueExpr.Constr exprConstr;
            private LinkPath.Constr entityConstr;
            private int chosen;
            private GroupItem resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                exprConstr = null;
                entityConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
            /// Returns the finished item; throws if done() has not run.
            /// </summary>
            public virtual GroupItem dispose() {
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
                /// Accepts only "expr" or "entity", and only once per builder. Records the tag and
                /// returns the untyped view of a fresh nested constructor for the caller to fill.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    SchemaException.ensure(constr.chosen == -1);
                    if (variantName.Equals("expr")) {
                        constr.chosen = 0;
                        constr.exprConstr = ValueExpr.constructor();
                        return constr.exprConstr.asUntyped();
                    } else if (variantName.Equals("entity")) {
                        constr.chosen = 1;
                        constr.entityConstr = LinkPath.constructor();
                        return constr.entityConstr.asUntyped();
                    } else {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Throws whether or not a variant was chosen, so items can only be built through
                /// typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(constr.chosen == -1);
                    throw SchemaException.err();
                }
                /// <summary>
                /// Disposes the nested constructor for the chosen tag and wraps its value. Throws
                /// if a result already exists or if no variant was chosen.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(constr.resultOrNull == null);
                    switch (constr.chosen) {
                        case 0: {
                                constr.resultOrNull = GroupItem.createExpr(constr.exprConstr.dispose());
                                break;
                            }
                        case 1: {
                                constr.resultOrNull = GroupItem.createEntity(constr.entityConstr.dispose());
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
            private GroupItem owner;

            /// <summary>
            /// Descends into the held value's traverser; an unknown tag throws.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if (owner.isExpr()) {
                    return owner.asExpr().traverser();
                }
                if (owner.isEntity()) {
                    return owner.asEntity().traverser();
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Returns the names that typedVariantConstr accepts.
            /// </summary>
            public virtual String getVariantName() {
                if (owner.isExpr()) {
                    return "expr";
                }
                if (owner.isEntity()) {
                    return "entity";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(GroupItem outer) {
                owner = outer;
            }
        }

    }
}
