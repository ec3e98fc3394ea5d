/*
 * Represents one of two axis orientations as a closed set of shared instances. The private
 * constructor is called only for the horizontal and vertical constants, and the factory methods
 * return those constants instead of allocating. isHorizontal, isVertical, eq, GetHashCode and
 * ToString all read the stored variant number, where 0 means horizontal and 1 means vertical.
 */
using System;
using schema.runtime.err;
using ocean.common;
namespace genrap.geom.chart.types {
    public class VCAxisDirection : schema.runtime.datatypes.ImmObject
        {
        private const int TYPE_HASH = -2077693135;

        private static readonly VCAxisDirection CONST_HORIZONTAL = new VCAxisDirection(0);

        private static readonly VCAxisDirection CONST_VERTICAL = new VCAxisDirection(1);

        private readonly int variant;

        private VCAxisDirection(int variant) : base()
            {
            this.variant = variant;
            }

        public static VCAxisDirection createHorizontal()
            {
            return CONST_HORIZONTAL;
            }

        public static VCAxisDirection createVertical()
            {
            return CONST_VERTICAL;
            }

        /// <summary>
        /// Works only as a check. Both known variants fall into empty branches, and any other
        /// variant raises the error built by Err.errM.
        /// </summary>
        public virtual void match()
            {
            if (this.isHorizontal())
                {
                }
            else
                {
                if (this.isVertical())
                    {
                    }
                else
                    {
                    throw Err.errM(this);
                    }
                }
            }

        public virtual bool isHorizontal()
            {
            return this.variant == 0;
            }

        public virtual bool isVertical()
            {
            return this.variant == 1;
            }

        public override String ToString()
            {
            if (this.isHorizontal())
                {
                return "horizontal";
                }
            else if (this.isVertical())
                {
                return "vertical";
                }
            else
                {
                throw SchemaException.err();
                }
            }

        public virtual bool eq(VCAxisDirection obj)
            {
            return obj == null ? false : this.variant == obj.variant;
            }

        public override bool Equals(Object obj)
            {
            return obj is VCAxisDirection && this.eq((VCAxisDirection)obj);
            }

        /// <summary>
        /// Multiplication and addition bind tighter than XOR, so the result is TYPE_HASH ^ (variant
        /// * (variant - 79) + 1601). Horizontal gives TYPE_HASH ^ 1601 and vertical gives TYPE_HASH
        /// ^ 1523.
        /// </summary>
        public override int GetHashCode()
            {
            return TYPE_HASH ^ this.variant * (this.variant - 79)
                + 1601;
            }

        public virtual Object MemberwiseClone()
            {
            return base.MemberwiseClone();
            }
        }
}
