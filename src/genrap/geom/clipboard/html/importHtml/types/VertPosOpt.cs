/*
 * Models a closed set of five vertical position options, none, unknown, top, center and bottom, as
 * an int tag. The private constructor is called only for the five static instances. Each create
 * method therefore hands back a shared singleton, and every instance matches exactly one is-test.
 * ToString and match test the tags in the same order. eq compares tags, so equality does not
 * depend on identity.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    public class VertPosOpt : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 733815305;

        /// <summary>
        /// Tag 0 to 4, in the order of the CONST fields below. The is-methods test these exact
        /// numbers, so the numbering must stay in step with them.
        /// </summary>
        private readonly int variant;

        private static readonly VertPosOpt CONST_NONE = new VertPosOpt(0);
        private static readonly VertPosOpt CONST_UNKNOWN = new VertPosOpt(1);
        private static readonly VertPosOpt CONST_TOP = new VertPosOpt(2);
        private static readonly VertPosOpt CONST_CENTER = new VertPosOpt(3);
        private static readonly VertPosOpt CONST_BOTTOM = new VertPosOpt(4);


        private VertPosOpt(int variant)
        {
            this.variant = variant;
        }


        public static VertPosOpt createNone()
        {
            return CONST_NONE;
        }
        public static VertPosOpt createUnknown()
        {
            return CONST_UNKNOWN;
        }
        public static VertPosOpt createTop()
        {
            return CONST_TOP;
        }
        public static VertPosOpt createCenter()
        {
            return CONST_CENTER;
        }
        public static VertPosOpt createBottom()
        {
            return CONST_BOTTOM;
        }


        /// <summary>
        /// Only confirms that the tag is one of the five known variants and returns. Any other tag
        /// throws whatever ocean.common.Err.errM builds from this instance.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
            {
                return;
            }
            else if (isUnknown())
            {
                return;
            }
            else if (isTop())
            {
                return;
            }
            else if (isCenter())
            {
                return;
            }
            else if (isBottom())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM((object)this);
            }
        }

        public virtual bool isNone()
        {
            return variant == 0;
        }

        public virtual bool isUnknown()
        {
            return variant == 1;
        }

        public virtual bool isTop()
        {
            return variant == 2;
        }

        public virtual bool isCenter()
        {
            return variant == 3;
        }

        public virtual bool isBottom()
        {
            return variant == 4;
        }


        /// <summary>
        /// Returns the lowercase name of the variant; the final branch throws SchemaException.err()
        /// for a tag outside 0 to 4.
        /// </summary>
        public override string ToString()
        {
            if (isNone())
            {
                return "none";
            }
            else if (isUnknown())
            {
                return "unknown";
            }
            else if (isTop())
            {
                return "top";
            }
            else if (isCenter())
            {
                return "center";
            }
            else if (isBottom())
            {
                return "bottom";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }


        /// <summary>
        /// Null gives false; otherwise the tags alone decide, so two instances holding the same tag
        /// are equal.
        /// </summary>
        public virtual bool eq(VertPosOpt obj)
        {
            if (obj == null)
                return false;

            return this.variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is VertPosOpt && eq((VertPosOpt)obj);
        }

        /// <summary>
        /// Computed on each call with no cache. Tag t maps to t*(t-79)+1601 before the XOR, which
        /// gives 1601, 1523, 1447, 1373 and 1301 for tags 0 to 4, so the five values stay distinct.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
