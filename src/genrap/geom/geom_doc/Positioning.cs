/*
 * Closed three-way choice, stretched, centered or tiled, stored as an int variant 0, 1 or 2. The
 * private constructor is called only for three shared constants, which the create methods return,
 * so every instance carries one of those variants. Both eq and Equals compare the variant, and
 * ToString maps it back to its lowercase name. The match method walks the three cases and throws
 * through Err.errM on any other value.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class Positioning : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        private const int TYPE_HASH = 1530440185;

        //--
        private readonly int variant;

        private static readonly Positioning CONST_STRETCHED = new Positioning(0);

        private static readonly Positioning CONST_CENTERED = new Positioning(1);

        private static readonly Positioning CONST_TILED = new Positioning(2);

        private Positioning(int variant)
        {
            this.variant = variant;
        }

        public static Positioning createStretched()
        {
            return CONST_STRETCHED;
        }

        public static Positioning createCentered()
        {
            return CONST_CENTERED;
        }

        public static Positioning createTiled()
        {
            return CONST_TILED;
        }

        /// <summary>
        /// The branches are empty. Calling match only confirms that the variant is one of the three
        /// known values.
        /// </summary>
        public virtual void match()
        {
            if (this.isStretched())
            {
            }
            else if (this.isCentered())
            {
            }
            else if (this.isTiled())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isStretched()
        {
            return this.variant == 0;
        }

        public virtual bool isCentered()
        {
            return this.variant == 1;
        }

        public virtual bool isTiled()
        {
            return this.variant == 2;
        }

        public override string ToString()
        {
            if (this.isStretched())
            {
                return "stretched";
            }
            if (this.isCentered())
            {
                return "centered";
            }
            if (this.isTiled())
            {
                return "tiled";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares the variant rather than references. A copy made by MemberwiseClone therefore
        /// still equals the constant it was copied from.
        /// </summary>
        public virtual bool eq(Positioning obj)
        {
            if (obj == null)
            {
                return false;
            }
            return (this.variant == obj.variant ? 1 : 0) != 0;
        }

        public override Boolean Equals(object obj)
        {
            return obj is Positioning && this.eq((Positioning)obj);
        }

        public override Int32 GetHashCode()
        {
            // By operator precedence this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
            // Stretched gives 1601 ^ TYPE_HASH, centered gives 1*(-78)+1601 = 1523 ^ TYPE_HASH,
            // and tiled gives 2*(-77)+1601 = 1447 ^ TYPE_HASH. The three values differ, and equal
            // instances hash alike.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
