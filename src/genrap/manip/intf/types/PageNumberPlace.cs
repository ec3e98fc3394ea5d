/*
 * Represents where a page number goes as one of two variants, header (0) or footer (1), held in
 * one int. The only instances built here are the two shared constants handed out by createHeader
 * and createFooter. isHeader and isFooter test the variant, and match, ToString, equality and the
 * hash all branch on it or compute from it.
 */
namespace genrap.manip.intf.types
{
    using com.ms.vjsharp.cor;
    using ocean.common;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageNumberPlace : ImmObject
    {
        private const int TYPE_HASH = 938856719;

        /// <summary>
        /// Variant 0 is header and 1 is footer; isHeader, isFooter and the hash rely on these exact
        /// numbers.
        /// </summary>
        private static readonly genrap.manip.intf.types.PageNumberPlace CONST_HEADER = new genrap.manip.intf.types.PageNumberPlace(0);

        private static readonly genrap.manip.intf.types.PageNumberPlace CONST_FOOTER = new genrap.manip.intf.types.PageNumberPlace(1);

        private readonly int @variant;

        private PageNumberPlace(int @variant)
        {
            this.@variant = @variant;
        }

        public static genrap.manip.intf.types.PageNumberPlace createHeader()
        {
            return CONST_HEADER;
        }

        public static genrap.manip.intf.types.PageNumberPlace createFooter()
        {
            return CONST_FOOTER;
        }

        /// <summary>
        /// Returns quietly for either known variant and throws Err.errM for any other value.
        /// </summary>
        public virtual void match()
        {
            if (isHeader())
            {
                return;
            }

            if (isFooter())
            {
                return;
            }

            throw Err.errM(this);
        }

        public virtual bool isHeader()
        {
            return ((@variant == 0));
        }

        public virtual bool isFooter()
        {
            return ((@variant == 1));
        }

        public override string ToString()
        {
            if (isHeader())
            {
                return "header";
            }

            if (isFooter())
            {
                return "footer";
            }

            // Any variant other than 0 or 1 throws a SchemaException instead of producing text.
            throw SchemaException.err();
        }

        public virtual bool eq(genrap.manip.intf.types.PageNumberPlace @obj)
        {
            if (@obj == null)
            {
                return false;
            }

            // Compares variants rather than references, so a shallow copy from MemberwiseClone
            // still equals its source.
            return ((variant == @obj.variant));
        }

        public override bool Equals(object @obj)
        {
            return (@obj is genrap.manip.intf.types.PageNumberPlace) && eq((genrap.manip.intf.types.PageNumberPlace)@obj);
        }

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // Header gives 1601 ^ TYPE_HASH and footer gives 1*(-78)+1601 = 1523 ^ TYPE_HASH, so
            // the two hash differently.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
