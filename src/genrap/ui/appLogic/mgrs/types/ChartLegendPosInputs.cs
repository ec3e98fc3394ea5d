/*
 * Represents a chart legend position as one of five shared instances held in static fields: left,
 * right, top, bottom and none. Because the constructor is private, callers get values only through
 * the create methods, and each call returns the same object, so createLeft() == createLeft() holds
 * by reference. Each instance is identified by its variant integer. The is* predicates, ToString,
 * eq and GetHashCode all read that integer.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
namespace genrap.ui.appLogic.mgrs.types
{
    public class ChartLegendPosInputs:ImmObject
    {
        /// <summary>
        /// The five shared instances carry variants 0 through 4, which are the numbers the is*
        /// predicates, ToString and GetHashCode test.
        /// </summary>
        private static readonly ChartLegendPosInputs CONST_LEFT = 
                new ChartLegendPosInputs(0);
        private static readonly ChartLegendPosInputs CONST_RIGHT = 
                new ChartLegendPosInputs(1);
        private static readonly ChartLegendPosInputs CONST_TOP = 
                new ChartLegendPosInputs(2);
        private static readonly ChartLegendPosInputs CONST_BOTTOM = 
                new ChartLegendPosInputs(3);
        private static readonly ChartLegendPosInputs CONST_NONE = 
                new ChartLegendPosInputs(4);
        private const int TYPE_HASH = -1606145998;

        private readonly int variant;

        /// <summary>
        /// Private, so the five static instances are the only ones, and variant therefore stays
        /// within 0..4.
        /// </summary>
        private ChartLegendPosInputs(int variant) {
            this.variant = variant;
        }

        public static ChartLegendPosInputs createLeft() {
            return CONST_LEFT;
        }

        public static ChartLegendPosInputs createRight() {
            return CONST_RIGHT;
        }

        public static ChartLegendPosInputs createTop() {
            return CONST_TOP;
        }

        public static ChartLegendPosInputs createBottom() {
            return CONST_BOTTOM;
        }

        public static ChartLegendPosInputs createNone() {
            return CONST_NONE;
        }

        /// <summary>
        /// Tests the predicates in order and throws Err.errM(this) when none holds; with only the
        /// five shared instances that last branch is not reached.
        /// </summary>
        public virtual void match() {
            if(isLeft()) {
                
            } else if(isRight()) {
                
            } else if(isTop()) {
                
            } else if(isBottom()) {
                
            } else if(isNone()) {
                
            } else {
                
                throw Err.errM(this);
            };
        }

        public virtual bool isLeft() {
            return variant==0;
        }
        public virtual bool isRight() {
            return variant==1;
        }
        public virtual bool isTop() {
            return variant==2;
        }
        public virtual bool isBottom() {
            return variant==3;
        }
        public virtual bool isNone() {
            return variant==4;
        }

        /// <summary>
        /// Gives the lowercase position name, e.g. createTop().ToString() is "top"; the
        /// SchemaException branch is unreachable for the same reason as in match.
        /// </summary>
        public override string ToString() {
            if(isLeft()) {
                return "left";
            } else if(isRight()) {
                return "right";
            } else if(isTop()) {
                return "top";
            } else if(isBottom()) {
                return "bottom";
            } else if(isNone()) {
                return "none";
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Compares only variant, so two instances are equal exactly when they are the same
        /// position; a null argument gives false.
        /// </summary>
        public virtual bool eq(ChartLegendPosInputs obj) {
            if(obj==null) return false;
            return variant==obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is ChartLegendPosInputs && eq((ChartLegendPosInputs)obj);
        }

        /// <summary>
        /// Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH; e.g.
        /// variant 1 gives (-78+1601) = 1523 XOR TYPE_HASH, and variant 0 gives 1601 XOR TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return variant*(variant-79)+1601 ^ TYPE_HASH;
        }
    }
}
