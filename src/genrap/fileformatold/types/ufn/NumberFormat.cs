/*
 * Represents an immutable choice among three payload-free variants, european, arabicIndic and
 * easternArabicIndic, coded 0, 1 and 2, with the builder and traverser that the schema runtime
 * accessors use. The private constructor is only called for three shared constants, so the create
 * methods always return one of those instances. Constr takes a variant name through
 * Variants.untypedVariantConstr, done maps the chosen code to the matching constant, and dispose
 * returns it. Traverser reports the variant name and has no value to descend into.
 */
using System;

namespace genrap.fileformatold.types.ufn
{
    using R = schema.runtime;
    using Acs = schema.runtime.accessors;
    using Type = schema.runtime.types;
    using Datatype = schema.runtime.datatypes;
    using Types = schema.runtime.accessors.types;
    using Err = schema.runtime.err.SchemaException;
    using Common = ocean.common.Err;

    public class NumberFormat : Datatype::ImmObject
    {
        public static readonly Type.Schema SCHEMA = Type.Schema.createUFN("schema!types.ufn.NumberFormat");

        public const String TYPE_NAME = "NumberFormat";

        /// <summary>
        /// XORed into the hash code of every variant.
        /// </summary>
        private const int TYPE_HASH = 843036864;

        // CONSTRUCTORS

        private NumberFormat(int variant)
        {
            // Only called for the three constants below, so variant is always 0, 1 or 2.
            this.variant = variant;
        }

        public static NumberFormat createEuropean()
        {
            return CONST_EUROPEAN;
        }

        public static NumberFormat createArabicIndic()
        {
            return CONST_ARABICINDIC;
        }

        public static NumberFormat createEasternArabicIndic()
        {
            return CONST_EASTERNARABICINDIC;
        }

        /// <summary>
        /// Shared instances returned by the create methods; equality still compares variant codes,
        /// not references.
        /// </summary>
        private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);

        private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);

        private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);

        private readonly int variant;
        // CONSTRUCTORS END

        // EXT API

        public virtual void match()
        {
            // Any code other than the three known ones is reported through Common.errM.
            if (isEuropean() || isArabicIndic() || isEasternArabicIndic())
                return;
            throw Common.errM(this);
        }

        public virtual bool isEuropean()
        {
            return variant == 0;
        }

        public virtual bool isArabicIndic()
        {
            return variant == 1;
        }

        public virtual bool isEasternArabicIndic()
        {
            return variant == 2;
        }

        public override String ToString()
        {
            // These names are the same ones that Constr accepts and that Traverser reports.
            if (isEuropean())
                return "european";
            if (isArabicIndic())
                return "arabicIndic";
            if (isEasternArabicIndic())
                return "easternArabicIndic";
            else
                throw Err.err();
        }

        // EXT API END

        // OBJECT OPERATIONS:

        public virtual bool eq(NumberFormat obj)
        {
            if (obj == null) return false;
            // With no payload, equality rests on the variant code alone.
            return variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return (obj is NumberFormat) && eq((NumberFormat)obj);
        }

        public override int GetHashCode()
        {
            // European gives 1601, arabicIndic 1*(1-79)+1601 = 1523 and easternArabicIndic
            // 2*(2-79)+1601 = 1447, each XORed with TYPE_HASH; it is recomputed on each call and
            // depends only on variant.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        // OBJECT OPERATIONS END

        public virtual Acs::traversers.SchemaTraverser traverser()
        {
            return new Acs::traversers.SchemaTraverser(new Traverser(this));
        }

        // CONSTRUCTOR Constr
        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Stays -1 until a name is picked, then holds the variant code 0, 1 or 2.
            /// </summary>
            private int chosen = -1;
            /// <summary>
            /// Set by Variants.done and checked by dispose, so done must come first.
            /// </summary>
            private NumberFormat resultOrNull = null;

            // CONSTR API
            public virtual Acs::constructors.UntypedConstr asUntyped()
            {
                return new Acs::constructors.UntypedConstr(new Variants(this));
            }

            public virtual NumberFormat dispose()
            {
                Err.ensure(resultOrNull != null);
                return resultOrNull;
            }
            // CONSTR API END

            public class Variants : Acs::constructors.VariantConstr
            {
                public Variants(Constr parent)
                {
                    this.parent = parent;
                }

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr parent = null;

                public virtual Acs::constructors.UntypedConstr typedVariantConstr(String variantName)
                {
                    // No variant carries a payload, so asking for a typed variant always throws.
                    throw Err.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    // A variant name may be chosen only once per Constr.
                    Err.ensure(parent.chosen == -1);
                    if (variantName.Equals("european"))
                        parent.chosen = 0;

                    else if (variantName.Equals("arabicIndic"))
                        parent.chosen = 1;

                    else if (variantName.Equals("easternArabicIndic"))
                        parent.chosen = 2;

                    else
                        throw Err.err();
                }

                public virtual void done()
                {
                    // done may run only once, because the result must still be unset.
                    Err.ensure(parent.resultOrNull == null);
                    switch (parent.chosen)
                    {
                        case 0:
                            parent.resultOrNull = createEuropean();
                            break;

                        case 1:
                            parent.resultOrNull = createArabicIndic();
                            break;

                        case 2:
                            parent.resultOrNull = createEasternArabicIndic();
                            break;

                        default:
                            // Reached when done runs before any untypedVariantConstr call, with
                            // chosen still -1.
                            throw Err.err();
                    }
                }
            }
        }

        // NUMBER travers basic
        public class Traverser : Acs::traversers.VariantTraverser
        {
            public Traverser(NumberFormat owner)
            {
                this.owner = owner;
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private NumberFormat owner = null;

            public virtual Acs::traversers.SchemaTraverser tryGetValue()
            {
                // No variant has a payload, so there is never a value to traverse.
                return null;
            }

            public virtual String getVariantName()
            {
                if (owner.isEuropean())
                    return "european";
                if (owner.isArabicIndic())
                    return "arabicIndic";
                if (owner.isEasternArabicIndic())
                    return "easternArabicIndic";

                else
                    throw Err.err();
            }
        }
    }
}
