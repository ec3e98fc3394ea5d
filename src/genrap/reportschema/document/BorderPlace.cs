/*
 * Represents one of eight border positions, the four sides and the four corners, as an immutable
 * value identified by an integer variant from 0 to 7. Callers get values only through the create
 * methods, which return shared instances built once in static fields. They inspect a value through
 * the is methods, each of which compares variant with one number. ToString, equality and hashing
 * all depend on variant alone, so two references are equal exactly when they hold the same
 * variant.
 */
#pragma warning disable 1591

namespace genrap.reportschema.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BorderPlace : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1892362213;

        /// <summary>
        /// Each constant is built once when the class initializes, and the constructor is private,
        /// so no variant outside 0 to 7 can be created here.
        /// </summary>
        private static readonly BorderPlace CONST_LEFT = new BorderPlace(0);
        private static readonly BorderPlace CONST_RIGHT = new BorderPlace(1);
        private static readonly BorderPlace CONST_TOP = new BorderPlace(2);
        private static readonly BorderPlace CONST_BOTTOM = new BorderPlace(3);
        private static readonly BorderPlace CONST_ANGLETOPLEFT = new BorderPlace(4);
        private static readonly BorderPlace CONST_ANGLETOPRIGHT = new BorderPlace(5);
        private static readonly BorderPlace CONST_ANGLEBOTTOMLEFT = new BorderPlace(6);
        private static readonly BorderPlace CONST_ANGLEBOTTOMRIGHT = new BorderPlace(7);

        /// <summary>
        /// The numbers run left, right, top, bottom, then top-left, top-right, bottom-left and
        /// bottom-right corners; the is methods and ToString test these same numbers.
        /// </summary>
        private readonly int variant;

        private BorderPlace(int variant)
            : base()
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance, so repeated calls give the same reference; every other
        /// create method works the same way.
        /// </summary>
        public static BorderPlace createLeft()
        {
            return CONST_LEFT;
        }

        public static BorderPlace createRight()
        {
            return CONST_RIGHT;
        }

        public static BorderPlace createTop()
        {
            return CONST_TOP;
        }

        public static BorderPlace createBottom()
        {
            return CONST_BOTTOM;
        }

        public static BorderPlace createAngleTopLeft()
        {
            return CONST_ANGLETOPLEFT;
        }

        public static BorderPlace createAngleTopRight()
        {
            return CONST_ANGLETOPRIGHT;
        }

        public static BorderPlace createAngleBottomLeft()
        {
            return CONST_ANGLEBOTTOMLEFT;
        }

        public static BorderPlace createAngleBottomRight()
        {
            return CONST_ANGLEBOTTOMRIGHT;
        }

        /// <summary>
        /// Does nothing for any of the eight variants and throws the Err.errM error only when
        /// variant matches none of them.
        /// </summary>
        public virtual void match()
        {
            if (isLeft());
            else if (isRight());
            else if (isTop());
            else if (isBottom());
            else if (isAngleTopLeft());
            else if (isAngleTopRight());
            else if (isAngleBottomLeft());
            else if (isAngleBottomRight());
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isLeft()
        {
            return variant == 0;
        }

        public virtual bool isRight()
        {
            return variant == 1;
        }

        public virtual bool isTop()
        {
            return variant == 2;
        }

        public virtual bool isBottom()
        {
            return variant == 3;
        }

        public virtual bool isAngleTopLeft()
        {
            return variant == 4;
        }

        public virtual bool isAngleTopRight()
        {
            return variant == 5;
        }

        public virtual bool isAngleBottomLeft()
        {
            return variant == 6;
        }

        public virtual bool isAngleBottomRight()
        {
            return variant == 7;
        }

        /// <summary>
        /// Maps each variant to its name, for example variant 4 gives "angleTopLeft"; any other
        /// variant raises SchemaException.err instead.
        /// </summary>
        public override string ToString()
        {
            if (isLeft())
            {
                return "left";
            }
            else if (isRight())
            {
                return "right";
            }
            else if (isTop())
            {
                return "top";
            }
            else if (isBottom())
            {
                return "bottom";
            }
            else if (isAngleTopLeft())
            {
                return "angleTopLeft";
            }
            else if (isAngleTopRight())
            {
                return "angleTopRight";
            }
            else if (isAngleBottomLeft())
            {
                return "angleBottomLeft";
            }
            else if (isAngleBottomRight())
            {
                return "angleBottomRight";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Compares by variant only, so a cloned copy that is a different reference still counts as
        /// equal; a null argument gives false.
        /// </summary>
        public virtual bool eq(BorderPlace obj)
        {
            return obj != null
                && variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is BorderPlace
                && eq((BorderPlace)obj);
        }

        /// <summary>
        /// Computes (variant*(variant-79)+1601) XOR TYPE_HASH, because + binds tighter than ^. For
        /// variant 1 that is 1*(-78)+1601 = 1523 before the XOR. The eight variants give 1601,
        /// 1523, 1447, 1373, 1301, 1231, 1163 and 1097, all different, so no two variants share a
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601 ^ TYPE_HASH);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The ObjectImpl.clone call runs first, so anything it throws stops the shallow copy
            // from being made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
