/*
 * Models legend placement as one of four shared instances (left, right, top and bottom), told
 * apart by an int variant. The constructor is private and is called only for the four static
 * constants. The create methods therefore hand out those same objects, and the is methods,
 * ToString and match branch on the variant.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartLegendPos : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1240543594;
        private static readonly RSChartLegendPos CONST_LEFT = new RSChartLegendPos(0);
        private static readonly RSChartLegendPos CONST_RIGHT = new RSChartLegendPos(1);
        private static readonly RSChartLegendPos CONST_TOP = new RSChartLegendPos(2);
        private static readonly RSChartLegendPos CONST_BOTTOM = new RSChartLegendPos(3);
        /// <summary>
        /// 0 is left, 1 right, 2 top and 3 bottom.
        /// </summary>
        private readonly int variant;
        private RSChartLegendPos(int variant)
        {
            this.variant = variant;
        }
        public static RSChartLegendPos createLeft()
        {
            return CONST_LEFT;
        }
        public static RSChartLegendPos createRight()
        {
            return CONST_RIGHT;
        }
        public static RSChartLegendPos createTop()
        {
            return CONST_TOP;
        }
        public static RSChartLegendPos createBottom()
        {
            return CONST_BOTTOM;
        }
        /// <summary>
        /// Runs through the four checks and throws the exception that Err.errM builds if none
        /// matches; otherwise it returns with no effect.
        /// </summary>
        public virtual void match()
        {
            if (isLeft()) {}
            else if (isRight()) {}
            else if (isTop()) {}
            else if (isBottom()) {}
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
        public override string ToString()
        {
            if (isLeft())
            {
                return "left";
            }
            if (isRight())
            {
                return "right";
            }
            if (isTop())
            {
                return "top";
            }
            if (isBottom())
            {
                return "bottom";
            }
            // Reached only if the variant lies outside 0 to 3, which none of the four constants
            // does.
            throw SchemaException.err();
        }
        public virtual bool eq(RSChartLegendPos obj)
        {
            if (obj == null)
            {
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartLegendPos && eq((RSChartLegendPos)obj);
        }
        public override int GetHashCode()
        {
            // The + binds tighter than the ^, so this is (variant*(variant-79)+1601) XOR
            // TYPE_HASH; variants 0 to 3 give 1601, 1523, 1447 and 1373 before the XOR, so all
            // four differ.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
