/*
 * Represents the background kind as one of three shared instances: color, gradient and image. They
 * are held in static fields and handed out by the create methods, so no other values can be built
 * from outside. Equality and hashing use only the internal variant number, and ToString gives the
 * lowercase name of the kind.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartBackgroundKind : ImmObject
    {
        const int TYPE_HASH = -764239530;
        static readonly InputChartBackgroundKind CONST_COLOR = new InputChartBackgroundKind(0);
        static readonly InputChartBackgroundKind CONST_GRADIENT = new InputChartBackgroundKind(1);
        static readonly InputChartBackgroundKind CONST_IMAGE = new InputChartBackgroundKind(2);
        /// <summary>
        /// 0 for color, 1 for gradient and 2 for image. The is methods and ToString rely on this
        /// numbering.
        /// </summary>
        readonly int variant;

        InputChartBackgroundKind(int variant) { this.variant = variant; }

        public static InputChartBackgroundKind createColor() { return CONST_COLOR; }

        public static InputChartBackgroundKind createGradient() { return CONST_GRADIENT; }

        public static InputChartBackgroundKind createImage() { return CONST_IMAGE; }

        /// <summary>
        /// Only checks that the variant is one of the three known kinds. Known kinds do nothing,
        /// and any other value throws the exception returned by Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isColor())
            {
            }
            else if (isGradient())
            {
            }
            else if (isImage())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isColor() { return variant == 0; }
        public virtual bool isGradient() { return variant == 1; }
        public virtual bool isImage() { return variant == 2; }
        
        public override String ToString()
        {
            if (isColor())
            {
                return "color";
            }
            else if (isGradient())
            {
                return "gradient";
            }
            else if (isImage())
            {
                return "image";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Compares variant numbers, so null is unequal and any two instances with the same variant
        /// are equal.
        /// </summary>
        public virtual bool eq(InputChartBackgroundKind obj)
        {
            if (obj == null) { return false; }
            return variant == obj.variant;
        }
        
        public override bool Equals(Object obj) { return obj is InputChartBackgroundKind && eq((InputChartBackgroundKind) obj); }
        
        /// <summary>
        /// Since + binds tighter than ^, this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
        /// Before the XOR, color gives 1601, gradient gives 1523 and image gives 1447, so the three
        /// kinds hash apart.
        /// </summary>
        public override int GetHashCode()
        {
            return variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
        }
    }
}
