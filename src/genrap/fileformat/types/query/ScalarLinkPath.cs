/*
 * Represents a tagged union of three cases: an aggregated path (AggrLinkPath), a simple path
 * (LinkPath), or an unknown variant with no payload. The private int variant selects the case and
 * value holds the payload, which asAggr or asSimple cast back only after checking the tag. Constr
 * builds an instance as follows: VariantConstrImpl picks one case by name and hands out the
 * matching child constructor, done turns the filled child into the result, and dispose returns
 * that result. VariantTraverserImpl works in the other direction, reporting the case name and a
 * traverser over the payload, or null for the payload-free case.
 */
using genrap.fileformat.types.expr;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.query
{
    public class ScalarLinkPath : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(ScalarLinkPath));
        public const string TYPE_NAME = "ScalarLinkPath";
        private const int TYPE_HASH = 330473323;

        private int hash;
        /// <summary>
        /// Shared instance for the payload-free case. createUnknownVariant always returns it, so
        /// every unknown-variant value is this same object.
        /// </summary>
        private static readonly ScalarLinkPath CONST_UNKNOWNVARIANT = new ScalarLinkPath(2);
        /// <summary>
        /// 0 is aggr, 1 is simple and 2 is unknownVariant; the is/as methods, ToString, the
        /// constructor and the traverser all depend on this mapping.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private ScalarLinkPath(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used by both payload cases and rejects a null payload, so only the unknown variant
        /// carries a null value.
        /// </summary>
        private ScalarLinkPath(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ScalarLinkPath createAggr(AggrLinkPath value)
        {
            return new ScalarLinkPath(0, value);
        }

        public static ScalarLinkPath createSimple(LinkPath value)
        {
            return new ScalarLinkPath(1, value);
        }

        public static ScalarLinkPath createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Shorthand that builds the AggrLinkPath from its two parts and wraps it in the aggr case.
        /// </summary>
        public static ScalarLinkPath mkAggr(LinkPath linkPath, AggrFunction aggrKind)
        {
            return createAggr(AggrLinkPath.create(linkPath, aggrKind));
        }

        public virtual bool isAggr()
        {
            return this.variant == 0;
        }

        public virtual AggrLinkPath asAggr()
        {
            // The tag check runs before the cast, so calling this on another case throws a
            // SchemaException instead of an invalid cast.
            SchemaException.ensure(this.isAggr());
            return (AggrLinkPath)this.value;
        }

        public virtual bool isSimple()
        {
            return this.variant == 1;
        }

        public virtual LinkPath asSimple()
        {
            SchemaException.ensure(this.isSimple());
            return (LinkPath)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Passes for each of the three known tags and throws only for a tag outside 0 to 2.
        /// </summary>
        public virtual void match()
        {
            if (!this.isAggr() && !this.isSimple() && !this.isUnknownVariant())
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but also calls the payload case's accessor, so the payload's tag check and
        /// cast run as well.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isAggr())
            {
                this.asAggr();
            }
            else if (this.isSimple())
            {
                this.asSimple();
            }
            else if (!this.isUnknownVariant())
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isAggr())
            {
                return "aggr(" + this.asAggr() + ")";
            }
            if (this.isSimple())
            {
                return "simple(" + this.asSimple() + ")";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ScalarLinkPath obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Different cases never compare equal, whatever their payloads.
            if (this.variant != obj.variant)
            {
                return false;
            }
            // Only the unknown variant has a null payload, so two such values are equal; other
            // payloads compare with their own Equals.
            if (this.value == null)
            {
                return obj.value == null;
            }
            return obj.value != null && this.value.Equals(obj.value);
        }

        public override bool Equals(object obj)
        {
            return (obj is ScalarLinkPath) && this.eq((ScalarLinkPath)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Per-case seed from the tag: variant 0 gives 0*(0-79)+1601 = 1601, variant 1
                // gives 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h = h ^ this.value.GetHashCode();
                }
                else
                {
                    // The payload-free case has no value hash to mix in, so the type constant is
                    // used instead.
                    h = h ^ TYPE_HASH;
                }
                // Zero marks an uncomputed hash, so a zero result is replaced by TYPE_HASH.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ScalarLinkPath.VariantTraverserImpl(this));
        }

        public static ScalarLinkPath.Constr constructor()
        {
            return new ScalarLinkPath.Constr();
        }

        public class Constr
        {
            private AggrLinkPath.Constr aggrConstr = null;

            private LinkPath.Constr simpleConstr = null;

            /// <summary>
            /// Stays -1 until a case is picked, then holds 0, 1 or 2 with the same meaning as
            /// variant.
            /// </summary>
            private int chosen = -1;

            /// <summary>
            /// Only done sets this, and dispose throws while it is null.
            /// </summary>
            private ScalarLinkPath resultOrNull = null;

            public Constr()
            {
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ScalarLinkPath.Constr.VariantConstrImpl(this));
            }

            public virtual ScalarLinkPath dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);

                return this.resultOrNull;
            }

            public class VariantConstrImpl : VariantConstr
            {
                private Constr owner;

                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    // A case can be picked only once per constructor.
                    SchemaException.ensure(this.owner.chosen == -1);

                    // Each payload case gets a fresh child constructor, which the caller fills;
                    // its result is only taken in done. Any other name, including unknownVariant,
                    // throws here.
                    if (variantName.Equals("aggr"))
                    {
                        this.owner.chosen = 0;
                        this.owner.aggrConstr = AggrLinkPath.constructor();
                        return this.owner.aggrConstr.asUntyped();
                    }
                    if (variantName.Equals("simple"))
                    {
                        this.owner.chosen = 1;
                        this.owner.simpleConstr = LinkPath.constructor();
                        return this.owner.simpleConstr.asUntyped();
                    }

                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);

                    // The payload-free case has no child to fill, so this method alone picks it.
                    if (variantName.Equals("unknownVariant"))
                    {
                        this.owner.chosen = 2;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    // done may run only once.
                    SchemaException.ensure(this.owner.resultOrNull == null);

                    // If no case was picked, chosen is still -1 and the default branch throws.
                    switch (this.owner.chosen)
                    {
                        case 0:
                            // The child's result is taken only now, after the caller has filled
                            // it.
                            this.owner.resultOrNull = ScalarLinkPath.createAggr(this.owner.aggrConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = ScalarLinkPath.createSimple(this.owner.simpleConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = ScalarLinkPath.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class VariantTraverserImpl : VariantTraverser
        {
            private ScalarLinkPath owner;

            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isAggr())
                {
                    return owner.asAggr().traverser();
                }
                if (owner.isSimple())
                {
                    return owner.asSimple().traverser();
                }
                if (owner.isUnknownVariant())
                {
                    // The payload-free case has nothing to traverse, so callers must handle null.
                    return null;
                }
                throw SchemaException.err();
            }

            public virtual string getVariantName()
            {
                // These are the same names VariantConstrImpl accepts for each case.
                if (owner.isAggr())
                {
                    return "aggr";
                }
                if (owner.isSimple())
                {
                    return "simple";
                }
                if (owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(ScalarLinkPath owner)
            {
                this.owner = owner;
            }
        }
    }
}
