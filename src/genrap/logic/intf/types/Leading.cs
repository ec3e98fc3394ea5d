/*
 * Three-valued enumeration backed by an int variant of 0, 1 or 2, with each value held in a shared
 * static instance returned by createOne, createTwo and createThree. Because the constructor is
 * private, this class makes no other instances. Equality compares the variant, and ToString maps
 * it to "one", "two" or "three".
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Leading : ImmObject
    {
        private const int TYPE_HASH = 1715012326;

        private static readonly Leading CONST_ONE = new Leading(0);
        private static readonly Leading CONST_TWO = new Leading(1);
        private static readonly Leading CONST_THREE = new Leading(2);

        /// <summary>
        /// 0, 1 and 2 stand for one, two and three; the is methods and ToString test it in that
        /// order.
        /// </summary>
        private readonly int variant;

        private Leading(int variant)
        {
            this.variant = variant;
        }

        public static Leading createOne() {
            return CONST_ONE;
        }

        public static Leading createTwo() {
            return CONST_TWO;
        }

        public static Leading createThree() {
            return CONST_THREE;
        }

        /// <summary>
        /// Returns when the variant is one of the three known values and throws Err.errM(this) for
        /// any other; it does no work per case.
        /// </summary>
        public virtual void match()
        {
            if (isOne())
                return;
            if (isTwo())
                return;
            if (isThree())
                return;
            throw Err.errM(this);
        }

        public virtual bool isOne() {
            return variant == 0;
        }

        public virtual bool isTwo() {
            return variant == 1;
        }

        public virtual bool isThree() {
            return variant == 2;
        }

        public override string ToString()
        {
            if (isOne())
                return "one";
            if (isTwo())
                return "two";
            if (isThree())
                return "three";
            // Reached only for a variant outside 0 to 2.
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares the variant rather than the reference, so a copy made by MemberwiseClone still
        /// equals the shared instance.
        /// </summary>
        public virtual bool eq(Leading obj)
        {
            if (obj == null) return false;
            return variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is Leading && eq((Leading)obj);
        }

        /// <summary>
        /// Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH.
        /// Variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR, so the three hashes differ.
        /// The value is not cached because it is cheap to compute.
        /// </summary>
        public override int GetHashCode()
        {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Returns a separate object with the same variant; it compares equal to the shared
        /// instance but is not the same reference.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
