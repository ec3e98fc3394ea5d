/*
 * Models a relation quantity as one of three payload-free tags, each backed by a single shared
 * instance. The factory methods and the builder's done step all hand back those same instances. A
 * Constr builds a value from text through its VariantsConstr view: untypedVariantConstr records
 * one name, done resolves it to the constant, and dispose returns it, in that order.
 * RelQtyXTraverser goes the other way and reports the tag name to generic walkers, with no payload
 * behind it.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.types;
using ocean.common;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformatold.types.erschema
{
    /// <summary>
    /// Closed three-way enumeration: one (0), oneOrNone (1), many (2). The private constructor and
    /// the shared constants keep the variant in that range.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelQty : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RelQty));
        public const System.String TYPE_NAME = "RelQty";

        /// <summary>
        /// XORed into every GetHashCode result, so all three kinds share this seed.
        /// </summary>
        private const int TYPE_HASH = -1850802307;

        /// <summary>
        /// Shared singletons, so each quantity kind is a single instance and the factory methods
        /// never allocate.
        /// </summary>
        private static readonly RelQty CONST_ONE = new RelQty(0);
        private static readonly RelQty CONST_ONEORNONE = new RelQty(1);
        private static readonly RelQty CONST_MANY = new RelQty(2);

        /// <summary>
        /// Holds 0, 1 or 2. It is readonly and set only in the constructor, so an instance never
        /// changes its kind.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// There is no range check here. The only callers shown are the three static constants,
        /// which pass 0, 1 and 2.
        /// </summary>
        private RelQty(int variant)
        {
            {
                this.variant = variant;
            }
        }

        /// <summary>
        /// Each factory returns the same instance on every call, so two values from createOne are
        /// also reference-equal. eq does not rely on this.
        /// </summary>
        public static RelQty createOne()
        {
            return RelQty.CONST_ONE;
        }

        public static RelQty createOneOrNone()
        {
            return RelQty.CONST_ONEORNONE;
        }

        public static RelQty createMany()
        {
            return RelQty.CONST_MANY;
        }

        /// <summary>
        /// Exhaustiveness check. It does nothing for the three known variants and throws for any
        /// other variant value.
        /// </summary>
        public virtual void match()
        {
            // The empty branches accept a known variant. Control reaches the throw only when none
            // of the three predicates matched.
            if (isOne())
            {
            }
            else
            {
                if (isOneOrNone())
                {
                }
                else
                {
                    if (isMany())
                    {
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Each predicate tests one exact variant number, so for any of the three constants exactly
        /// one of them is true.
        /// </summary>
        public virtual bool isOne()
        {
            return this.variant == 0;
        }

        public virtual bool isOneOrNone()
        {
            return this.variant == 1;
        }

        public virtual bool isMany()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// The names returned here are the same strings that untypedVariantConstr accepts, so
        /// printing and parsing round-trip.
        /// </summary>
        public override System.String ToString()
        {
            if (isOne())
            {
                return "one";
            }
            else
            {
                if (isOneOrNone())
                {
                    return "oneOrNone";
                }
                else
                {
                    if (isMany())
                    {
                        return "many";
                    }
                }
            }
            // Reached only for a variant outside 0..2, which the shown constructor calls never
            // produce.
            throw SchemaException.err();
        }

        public virtual bool eq(RelQty obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Comparison is by variant number alone, so it works even if an instance is not one of
            // the shared constants.
            return this.variant == obj.variant;
        }

        /// <summary>
        /// Because of the is test, null and objects of other types give false rather than an error.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RelQty && this.eq((RelQty)obj);
        }

        /// <summary>
        /// For variant 1 the pre-XOR value is 1*(1-79)+1601 = 1523. The three kinds therefore give
        /// 1601, 1523 and 1447 before the XOR, so they hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            // Quadratic mix of the variant, XOR the type seed. For variant 0 the result is 1601 ^
            // TYPE_HASH; for variant 2 it is 2*(2-79)+1601 = 1447, then XOR TYPE_HASH.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        public virtual SchemaTraverser traverser()
        {
            // The instance is wrapped as a variant traverser, so walkers read its tag through
            // getVariantName and find no payload.
            return new SchemaTraverser((VariantTraverser)new RelQtyXTraverser(this));
        }

        [JavaFlags(25)]
        public static RelQty.Constr constructor()
        {
            // Returns a fresh builder on each call, because the builder keeps per-build state in
            // chosen and resultOrNull.
            return new RelQty.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder that takes a single variant name and then done. dispose returns the shared
        /// constant.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// -1 means no variant chosen yet. A second choice is rejected.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done has run. It doubles as the flag that done has already been
            /// called.
            /// </summary>
            private RelQty resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                // Starts with nothing chosen and no result, which is the only state in which
                // untypedVariantConstr and done succeed in turn.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                // A new VariantsConstr is created on each call, but every one writes to this same
                // owner. Choices made through any of them count toward this one builder.
                return new UntypedConstr((VariantConstr)new RelQty.Constr.VariantsConstr(this));
            }

            public virtual RelQty dispose()
            {
                // Throws unless done has run. After that it can be called again and returns the
                // same shared constant each time.
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute()]
            public class VariantsConstr : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RelQty.Constr owner;

                /// <summary>
                /// Every variant is a bare tag without a payload, so a typed variant is always an
                /// error.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(System.String variantName)
                {
                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(System.String variantName)
                {
                    // Any second call is rejected, even one that repeats the same name.
                    SchemaException.ensure(this.owner.chosen == -1);
                    // Names are case-sensitive and must match exactly. Any other name throws.
                    if (StringImpl.equals(variantName, "one"))
                    {
                        this.owner.chosen = 0;
                    }
                    else
                    {
                        if (StringImpl.equals(variantName, "oneOrNone"))
                        {
                            this.owner.chosen = 1;
                        }
                        else
                        {
                            if (StringImpl.equals(variantName, "many"))
                            {
                                this.owner.chosen = 2;
                            }
                            else
                            {
                                // The throw comes before any assignment, so an unknown name leaves
                                // chosen at -1.
                                throw SchemaException.err();
                            }
                        }
                    }
                }

                public virtual void done()
                {
                    // done may run only once. Calling it before a variant is chosen reaches the
                    // default branch and throws.
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                            {
                                // The result is the shared constant, so the value from dispose is
                                // the same instance that createOne returns.
                                this.owner.resultOrNull = RelQty.createOne();
                                break;
                            }

                        case 1:
                            {
                                this.owner.resultOrNull = RelQty.createOneOrNone();
                                break;
                            }

                        case 2:
                            {
                                this.owner.resultOrNull = RelQty.createMany();
                                break;
                            }

                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }

                public VariantsConstr(RelQty.Constr a)
                {
                    // The owner is stored before the null test. A null owner then triggers the
                    // runtime's null-pointer error through getClass, so the wrapper fails at
                    // construction.
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

        }

        [InnerAttribute()]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class RelQtyXTraverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RelQty target;

            /// <summary>
            /// Variants carry no payload, so there is never a value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>
            /// Uses the same mapping as RelQty.ToString. These names must stay identical to those
            /// untypedVariantConstr accepts, or traversal and building will not round-trip.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.target.isOne())
                {
                    return "one";
                }
                else
                {
                    if (this.target.isOneOrNone())
                    {
                        return "oneOrNone";
                    }
                    else
                    {
                        if (this.target.isMany())
                        {
                            return "many";
                        }
                    }
                }
                // Reached only if the target's variant is outside 0..2.
                throw SchemaException.err();
            }

            public RelQtyXTraverser(RelQty a)
            {
                // Keeps the value whose tag is reported. As in the builder wrapper, a null
                // argument raises the runtime's null-pointer error right away.
                this.target = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
