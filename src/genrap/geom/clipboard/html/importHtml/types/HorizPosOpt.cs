/*
 * Five fixed horizontal position options: none, unknown, left, center and right. Each is a single
 * shared instance created in the static constructor, and the create* methods return those
 * instances rather than allocating. Each instance carries only an integer code, which the is*
 * tests, ToString, eq and GetHashCode all read. Because the code is cheap to hash, the hash is not
 * cached.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.geom.clipboard.html.importHtml.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HorizPosOpt : ImmObject
    {
        private const int TYPE_HASH = 733815306;

        /// <summary>
        /// One shared instance per option, assigned in the static constructor below. The runtime
        /// runs that constructor before any factory can return one of these fields.
        /// </summary>
        private static readonly HorizPosOpt CONST_NONE;
        private static readonly HorizPosOpt CONST_UNKNOWN;
        private static readonly HorizPosOpt CONST_LEFT;
        private static readonly HorizPosOpt CONST_CENTER;
        private static readonly HorizPosOpt CONST_RIGHT;

        /// <summary>
        /// The codes are 0 for none, 1 for unknown, 2 for left, 3 for center and 4 for right. The
        /// is* methods, ToString and the static constructor must all keep to this numbering.
        /// </summary>
        private readonly int variant;

        private HorizPosOpt(int variant)
        {
            this.variant = variant;
        }

        public static HorizPosOpt createNone()
        {
            return CONST_NONE;
        }

        public static HorizPosOpt createUnknown()
        {
            return CONST_UNKNOWN;
        }

        public static HorizPosOpt createLeft()
        {
            return CONST_LEFT;
        }

        public static HorizPosOpt createCenter()
        {
            return CONST_CENTER;
        }

        public static HorizPosOpt createRight()
        {
            return CONST_RIGHT;
        }

        /// <summary>
        /// Returns for each of the five codes. The throw is reached only for a code outside 0–4,
        /// which no factory produces.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
                return;
            if (isUnknown())
                return;
            if (isLeft())
                return;
            if (isCenter())
                return;
            if (isRight())
                return;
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

        public virtual bool isLeft()
        {
            return variant == 2;
        }

        public virtual bool isCenter()
        {
            return variant == 3;
        }

        public virtual bool isRight()
        {
            return variant == 4;
        }

        /// <summary>
        /// Gives the lower-case option name, and throws only for a code outside the five.
        /// </summary>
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

            if (isLeft())
            {
                return "left";
            }

            if (isCenter())
            {
                return "center";
            }

            if (isRight())
            {
                return "right";
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Compares codes, so two instances with the same code are equal even if they are different
        /// objects.
        /// </summary>
        public virtual bool eq(HorizPosOpt obj)
        {
            if (obj == null)
                return false;
            return variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is HorizPosOpt && eq((HorizPosOpt)obj);
        }

        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // The seeds are 1601, 1523, 1447, 1373 and 1301 for codes 0 to 4, all distinct, so the
            // five options hash differently.
            int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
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
        /// Builds the five instances that the factories hand out.
        /// </summary>
        static HorizPosOpt()
        {
            CONST_NONE = new HorizPosOpt(0);
            CONST_UNKNOWN = new HorizPosOpt(1);
            CONST_LEFT = new HorizPosOpt(2);
            CONST_CENTER = new HorizPosOpt(3);
            CONST_RIGHT = new HorizPosOpt(4);
        }
    }
}
