/*
 * Represents one of three aggregation variants as a tagged value. Flat (0) and nested (1) are
 * shared singletons without a payload, and mixed (2) carries a non-null MixedSettings. Callers
 * test the variant with isFlat, isNested and isMixed, and read the payload with asMixed, which
 * fails for other variants. match, matchUnpack and ToString all walk the same flat, nested, mixed
 * chain and throw on any other variant.
 */
using System;

namespace genrap.odl_sql.engine.planner.types
{
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using Err = ocean.common.Err;

    public class AggregationMode : ImmObject
    {
        private const int TYPE_HASH = -762459259;

        private int hash;
        /// <summary>
        /// createFlat and createNested hand out these instances, so every flat or nested value made
        /// through the factories is the same object.
        /// </summary>
        private static readonly AggregationMode CONST_FLAT = new AggregationMode(0);
        private static readonly AggregationMode CONST_NESTED = new AggregationMode(1);

        /// <summary>
        /// The shown factories only ever set 0 for flat, 1 for nested and 2 for mixed.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null for flat and nested; holds the MixedSettings for mixed.
        /// </summary>
        private readonly Object value;

        private AggregationMode(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private AggregationMode(int variant, Object value)
        {
            this.hash = 0;
            // Ensures a mixed value always has a payload, so createMixed(null) fails here.
            SchemaException.ensure((!Object.ReferenceEquals(value, null)));
            this.variant = variant;
            this.value = value;
        }


        public static AggregationMode createFlat()
        {
            return CONST_FLAT;
        }


        public static AggregationMode createNested()
        {
            return CONST_NESTED;
        }


        public static AggregationMode createMixed(MixedSettings value)
        {
            return new AggregationMode(2, value);
        }


        /// <summary>
        /// Builds the MixedSettings from the two arguments and wraps it as a mixed mode.
        /// </summary>
        public static AggregationMode mkMixed(bool allowCompoundAggrs, int maxCoreRef)
        {
            return createMixed(MixedSettings.create(allowCompoundAggrs, maxCoreRef));
        }

        public virtual Boolean isFlat()
        {
            return this.variant == 0;
        }

        public virtual Boolean isNested()
        {
            return this.variant == 1;
        }

        public virtual Boolean isMixed()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Fails unless the variant is mixed, then casts the payload.
        /// </summary>
        public virtual MixedSettings asMixed()
        {
            SchemaException.ensure(isMixed());
            return (MixedSettings)value;
        }

        public virtual void match()
        {
            if (isFlat())
            {
            }
            else
            {
                if ((isNested())) { }
                else
                {
                    if ((isMixed())) { }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }


        /// <summary>
        /// Same chain as match, but for mixed it also calls asMixed, which runs its variant check;
        /// the returned settings are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFlat())
            {
            }
            else
            {
                if ((isNested()))
                {
                }
                else
                {
                    if ((isMixed()))
                    {
                        asMixed();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }


        public override string ToString()
        {
            if (isFlat())
            {
                String str = "flat";
                return (str);
            }
            else
            {
                if ((isNested()))
                {
                    String str = "nested";
                    return (str);
                }
                else
                {
                    if ((isMixed()))
                    {
                        // String concatenation calls ToString on the MixedSettings, giving
                        // "mixed(...)".
                        String str = "mixed(" + asMixed() + ")";
                        return (str);
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }
        }


        public virtual bool eq(AggregationMode obj)
        {
            // Two values are equal when their variants match and their payloads are both null or
            // Equals each other; two flat values compare equal even if they are separate
            // instances.
            return !ReferenceEquals(obj, null) && (this == obj || (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))));
        }

        public override bool Equals(Object obj)
        {
            return obj is AggregationMode && eq((AggregationMode)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Worked seeds: variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1*(-78)+1601
                // = 1523, and variant 2 gives 2*(-77)+1601 = 1447. Flat and nested are then XORed
                // with TYPE_HASH, and mixed with the payload's hash.
                int hashV = variant * (variant - 79) + 1601;

                if (value != null)
                {
                    Object o = value;
                    hashV = (hashV ^ (o.GetHashCode()));
                }
                else
                    hashV = (hashV ^ (TYPE_HASH));
                // A computed 0 is replaced with TYPE_HASH so the cache check at the top does not
                // recompute it.
                hash = (hashV == 0) ? TYPE_HASH : hashV;
            }
            return hash;
        }
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
