/*
 * Represents the chart fill kind as one of two shared instances, color or more, reached through
 * createColor and createMore. Equality, hashing and ToString all depend only on the private
 * variant number.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartFillKind : ImmObject
    {
        const int TYPE_HASH = -1755007445;
        static readonly InputChartFillKind CONST_COLOR = new InputChartFillKind(0);
        static readonly InputChartFillKind CONST_MORE = new InputChartFillKind(1);
        /// <summary>
        /// 0 for color and 1 for more.
        /// </summary>
        readonly int variant;

        InputChartFillKind(int variant) { this.variant = variant; }

        public static InputChartFillKind createColor() { return CONST_COLOR; }

        public static InputChartFillKind createMore() { return CONST_MORE; }

        /// <summary>
        /// Does nothing for the two known variants and throws the exception from Err.errM for any
        /// other.
        /// </summary>
        public virtual void match()
        {
            if (isColor())
            {
            }
            else if (isMore())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isColor() { return variant == 0; }
        public virtual bool isMore() { return variant == 1; }
        
        public override String ToString()
        {
            if (isColor())
            {
                return "color";
            }
            else if (isMore())
            {
                return "more";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Compares variant numbers only, so null is unequal and equal variants match.
        /// </summary>
        public virtual bool eq(InputChartFillKind obj)
        {
            if (obj == null) { return false; }
            return variant == obj.variant;
        }
        
        public override bool Equals(Object obj) { return obj is InputChartFillKind && eq((InputChartFillKind) obj); }
        
        public override int GetHashCode()
        {
            // Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH, so before the XOR color
            // gives 1601 and more gives 1523.
            return variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
        }
    }
}
