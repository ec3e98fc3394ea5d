/*
 * OriginOpt represents one of five box origins (none, unknown, border, padding, content) as an
 * immutable object whose only state is an integer variant from 0 to 4. The static constructor
 * builds one instance per variant, and the factories hand out those shared instances. The is
 * methods, match and ToString all branch on the variant number. Equality and hashing also read
 * only that number, so a cloned copy behaves exactly like the cached instance it came from.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.geom.clipboard.html.importHtml.types
{
    /// <summary>
    /// Closed set of five box origins; each value has one shared instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OriginOpt : ImmObject
    {
        /// <summary>
        /// GetHashCode uses the same variant formula as HorizPosOpt, so only this constant makes
        /// the two types hash equal variants differently.
        /// </summary>
        private const int TYPE_HASH = 733815308;

        /// <summary>
        /// These are assigned once in the static constructor, so each factory returns the same
        /// reference on every call.
        /// </summary>
        private static readonly OriginOpt CONST_NONE;
        private static readonly OriginOpt CONST_UNKNOWN;
        private static readonly OriginOpt CONST_BORDER;
        private static readonly OriginOpt CONST_PADDING;
        private static readonly OriginOpt CONST_CONTENT;

        /// <summary>
        /// The mapping is 0 none, 1 unknown, 2 border, 3 padding and 4 content; every query on the
        /// object is derived from this number.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The constructor is private, so new instances come only from the static constructor or
        /// from MemberwiseClone.
        /// </summary>
        private OriginOpt(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Factories return cached instances; comparisons should still use eq or Equals.
        /// </summary>
        public static OriginOpt createNone()
        {
            return CONST_NONE;
        }

        public static OriginOpt createUnknown()
        {
            return CONST_UNKNOWN;
        }

        public static OriginOpt createBorder()
        {
            return CONST_BORDER;
        }

        public static OriginOpt createPadding()
        {
            return CONST_PADDING;
        }

        public static OriginOpt createContent()
        {
            return CONST_CONTENT;
        }

        /// <summary>
        /// On a valid instance this returns without doing anything, so its only effect is to
        /// confirm that the variant is in range.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
                return;
            if (isUnknown())
                return;
            if (isBorder())
                return;
            if (isPadding())
                return;
            if (isContent())
                return;
            // Reached only for a variant outside 0–4, which is never constructed here.
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isNone()
        {
            return variant == 0;
        }

        public virtual bool isUnknown()
        {
            return variant == 1;
        }

        public virtual bool isBorder()
        {
            return variant == 2;
        }

        public virtual bool isPadding()
        {
            return variant == 3;
        }

        public virtual bool isContent()
        {
            return variant == 4;
        }

        public override System.String ToString()
        {
            if (isNone())
            {
                return "none";
            }

            if (isUnknown())
            {
                return "unknown";
            }

            if (isBorder())
            {
                return "border";
            }

            if (isPadding())
            {
                return "padding";
            }

            if (isContent())
            {
                return "content";
            }

            // This covers the same out-of-range case as match, but it raises SchemaException
            // rather than the ocean error.
            throw SchemaException.err();
        }

        public virtual bool eq(OriginOpt obj)
        {
            // A null argument gives false instead of an exception.
            if (obj == null)
                return false;
            // Equality depends only on the variant, so clones compare equal to the cached
            // instances.
            return variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            // Any object that is not an OriginOpt is unequal, including a HorizPosOpt that has the
            // same variant number.
            return obj is OriginOpt && eq((OriginOpt)obj);
        }

        public override int GetHashCode()
        {
            // Not cached; for example Content is (4*(4-79)+1601) ^ TYPE_HASH = 1301 ^ TYPE_HASH.
            int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            // The variant terms are 1601, 1523, 1447, 1373 and 1301, and XOR with a single
            // constant keeps them distinct, so each of the five values gets its own hash.
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Each variant number must stay unique and agree with its is method and ToString.
        /// </summary>
        static OriginOpt()
        {
            CONST_NONE = new OriginOpt(0);
            CONST_UNKNOWN = new OriginOpt(1);
            CONST_BORDER = new OriginOpt(2);
            CONST_PADDING = new OriginOpt(3);
            CONST_CONTENT = new OriginOpt(4);
        }
    }
}
