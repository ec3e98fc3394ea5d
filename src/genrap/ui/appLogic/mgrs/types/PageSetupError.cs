/*
 * Represents one page-setup validation error as one of 27 shared values, each identified by an
 * integer variant from 0 to 26. A caller gets a value from one of the static create methods, which
 * hand back a preallocated instance rather than building a new one. The caller then tests it with
 * the matching is predicate or renders it with ToString. Equality and hashing read only the
 * variant, so two values with the same variant are interchangeable wherever they are compared. The
 * shared instances are built during type initialization from the constant indexes at the end of
 * the class.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageSetupError : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// XORed into every hash code in GetHashCode; unlike the rest of that formula it does not
        /// depend on the variant.
        /// </summary>
        private const int TYPE_HASH = -2133192294;
        /// <summary>
        /// The only state, fixed at construction; every predicate, ToString, eq and GetHashCode
        /// read nothing else.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Private, so outside code obtains values through the create methods or a clone; the
        /// static fields below make one instance per variant.
        /// </summary>
        private PageSetupError(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Each create method returns the same shared instance on every call instead of allocating,
        /// so results of repeated calls are reference-equal as well as equal under eq.
        /// </summary>
        public static PageSetupError createWidthOutOfRange()
        {
            return CONST_WIDTHOUTOFRANGE;
        }

        public static PageSetupError createWidthNotGiven()
        {
            return CONST_WIDTHNOTGIVEN;
        }

        public static PageSetupError createWidthInvalid()
        {
            return CONST_WIDTHINVALID;
        }

        public static PageSetupError createHeightOutOfRange()
        {
            return CONST_HEIGHTOUTOFRANGE;
        }

        public static PageSetupError createHeightNotGiven()
        {
            return CONST_HEIGHTNOTGIVEN;
        }

        public static PageSetupError createHeightInvalid()
        {
            return CONST_HEIGHTINVALID;
        }

        /// <summary>
        /// Left, right, top and bottom each have three variants in this order: not given, invalid,
        /// not positive. Width and height instead have out of range, not given and invalid.
        /// </summary>
        public static PageSetupError createLeftNotGiven()
        {
            return CONST_LEFTNOTGIVEN;
        }

        public static PageSetupError createLeftInvalid()
        {
            return CONST_LEFTINVALID;
        }

        public static PageSetupError createLeftNotPositive()
        {
            return CONST_LEFTNOTPOSITIVE;
        }

        public static PageSetupError createRightNotGiven()
        {
            return CONST_RIGHTNOTGIVEN;
        }

        public static PageSetupError createRightInvalid()
        {
            return CONST_RIGHTINVALID;
        }

        public static PageSetupError createRightNotPositive()
        {
            return CONST_RIGHTNOTPOSITIVE;
        }

        public static PageSetupError createTopNotGiven()
        {
            return CONST_TOPNOTGIVEN;
        }

        public static PageSetupError createTopInvalid()
        {
            return CONST_TOPINVALID;
        }

        public static PageSetupError createTopNotPositive()
        {
            return CONST_TOPNOTPOSITIVE;
        }

        public static PageSetupError createBottomNotGiven()
        {
            return CONST_BOTTOMNOTGIVEN;
        }

        public static PageSetupError createBottomInvalid()
        {
            return CONST_BOTTOMINVALID;
        }

        public static PageSetupError createBottomNotPositive()
        {
            return CONST_BOTTOMNOTPOSITIVE;
        }

        /// <summary>
        /// The three cross-field variants, indexes 18 to 20, sit between the per-side margin errors
        /// and the header and footer errors.
        /// </summary>
        public static PageSetupError createHorizMarginsGTWidth()
        {
            return CONST_HORIZMARGINSGTWIDTH;
        }

        public static PageSetupError createVertMarginsGTHeight()
        {
            return CONST_VERTMARGINSGTHEIGHT;
        }

        public static PageSetupError createHeaderFooterGTHeight()
        {
            return CONST_HEADERFOOTERGTHEIGHT;
        }

        /// <summary>
        /// Header and footer follow the same not given, invalid, not positive pattern as the
        /// margins, with indexes 21 to 26.
        /// </summary>
        public static PageSetupError createHeaderNotGiven()
        {
            return CONST_HEADERNOTGIVEN;
        }

        public static PageSetupError createHeaderInvalid()
        {
            return CONST_HEADERINVALID;
        }

        public static PageSetupError createHeaderNotPositive()
        {
            return CONST_HEADERNOTPOSITIVE;
        }

        public static PageSetupError createFooterNotGiven()
        {
            return CONST_FOOTERNOTGIVEN;
        }

        public static PageSetupError createFooterInvalid()
        {
            return CONST_FOOTERINVALID;
        }

        public static PageSetupError createFooterNotPositive()
        {
            return CONST_FOOTERNOTPOSITIVE;
        }

        /// <summary>
        /// Walks the predicates in variant order and returns at the first that holds, so for any
        /// value with a variant from 0 to 26 it returns having done nothing. Only a variant outside
        /// that range reaches the throw from Err.errM. A new variant must be added to this chain as
        /// well, or values of it would throw here.
        /// </summary>
        public virtual void match()
        {
            if (isWidthOutOfRange()) return;
            if (isWidthNotGiven()) return;
            if (isWidthInvalid()) return;
            if (isHeightOutOfRange()) return;
            if (isHeightNotGiven()) return;
            if (isHeightInvalid()) return;
            if (isLeftNotGiven()) return;
            if (isLeftInvalid()) return;
            if (isLeftNotPositive()) return;
            if (isRightNotGiven()) return;
            if (isRightInvalid()) return;
            if (isRightNotPositive()) return;
            if (isTopNotGiven()) return;
            if (isTopInvalid()) return;
            if (isTopNotPositive()) return;
            if (isBottomNotGiven()) return;
            if (isBottomInvalid()) return;
            if (isBottomNotPositive()) return;
            if (isHorizMarginsGTWidth()) return;
            if (isVertMarginsGTHeight()) return;
            if (isHeaderFooterGTHeight()) return;
            if (isHeaderNotGiven()) return;
            if (isHeaderInvalid()) return;
            if (isHeaderNotPositive()) return;
            if (isFooterNotGiven()) return;
            if (isFooterInvalid()) return;
            if (isFooterNotPositive()) return;
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Each predicate compares the variant with its constant index, so exactly one of the 27 is
        /// true for a given value.
        /// </summary>
        public virtual bool isWidthOutOfRange()
        {
            return (variant == CONST_WIDTHOUTOFRANGE_ix);
        }

        public virtual bool isWidthNotGiven()
        {
            return (variant == CONST_WIDTHNOTGIVEN_ix);
        }

        public virtual bool isWidthInvalid()
        {
            return (variant == CONST_WIDTHINVALID_ix);
        }

        public virtual bool isHeightOutOfRange()
        {
            return (variant == CONST_HEIGHTOUTOFRANGE_ix);
        }

        public virtual bool isHeightNotGiven()
        {
            return (variant == CONST_HEIGHTNOTGIVEN_ix);
        }

        public virtual bool isHeightInvalid()
        {
            return (variant == CONST_HEIGHTINVALID_ix);
        }

        public virtual bool isLeftNotGiven()
        {
            return (variant == CONST_LEFTNOTGIVEN_ix);
        }

        public virtual bool isLeftInvalid()
        {
            return (variant == CONST_LEFTINVALID_ix);
        }

        public virtual bool isLeftNotPositive()
        {
            return (variant == CONST_LEFTNOTPOSITIVE_ix);
        }

        public virtual bool isRightNotGiven()
        {
            return (variant == CONST_RIGHTNOTGIVEN_ix);
        }

        public virtual bool isRightInvalid()
        {
            return (variant == CONST_RIGHTINVALID_ix);
        }

        public virtual bool isRightNotPositive()
        {
            return (variant == CONST_RIGHTNOTPOSITIVE_ix);
        }

        public virtual bool isTopNotGiven()
        {
            return (variant == CONST_TOPNOTGIVEN_ix);
        }

        public virtual bool isTopInvalid()
        {
            return (variant == CONST_TOPINVALID_ix);
        }

        public virtual bool isTopNotPositive()
        {
            return (variant == CONST_TOPNOTPOSITIVE_ix);
        }

        public virtual bool isBottomNotGiven()
        {
            return (variant == CONST_BOTTOMNOTGIVEN_ix);
        }

        public virtual bool isBottomInvalid()
        {
            return (variant == CONST_BOTTOMINVALID_ix);
        }

        public virtual bool isBottomNotPositive()
        {
            return (variant == CONST_BOTTOMNOTPOSITIVE_ix);
        }

        public virtual bool isHorizMarginsGTWidth()
        {
            return (variant == CONST_HORIZMARGINSGTWIDTH_ix);
        }

        public virtual bool isVertMarginsGTHeight()
        {
            return (variant == CONST_VERTMARGINSGTHEIGHT_ix);
        }

        public virtual bool isHeaderFooterGTHeight()
        {
            return (variant == CONST_HEADERFOOTERGTHEIGHT_ix);
        }

        public virtual bool isHeaderNotGiven()
        {
            return (variant == CONST_HEADERNOTGIVEN_ix);
        }

        public virtual bool isHeaderInvalid()
        {
            return (variant == CONST_HEADERINVALID_ix);
        }

        public virtual bool isHeaderNotPositive()
        {
            return (variant == CONST_HEADERNOTPOSITIVE_ix);
        }

        public virtual bool isFooterNotGiven()
        {
            return (variant == CONST_FOOTERNOTGIVEN_ix);
        }

        public virtual bool isFooterInvalid()
        {
            return (variant == CONST_FOOTERINVALID_ix);
        }

        public virtual bool isFooterNotPositive()
        {
            return (variant == CONST_FOOTERNOTPOSITIVE_ix);
        }

        /// <summary>
        /// Uses the same ordered chain as match and returns the lower camel name of the variant.
        /// For example, variant 13 fails the first thirteen tests, matches isTopInvalid and yields
        /// topInvalid. A new variant needs a line here too, or the call throws SchemaException.
        /// </summary>
        public override string ToString()
        {
            if (isWidthOutOfRange()) return "widthOutOfRange";
            if (isWidthNotGiven()) return "widthNotGiven";
            if (isWidthInvalid()) return "widthInvalid";
            if (isHeightOutOfRange()) return "heightOutOfRange";
            if (isHeightNotGiven()) return "heightNotGiven";
            if (isHeightInvalid()) return "heightInvalid";
            if (isLeftNotGiven()) return "leftNotGiven";
            if (isLeftInvalid()) return "leftInvalid";
            if (isLeftNotPositive()) return "leftNotPositive";
            if (isRightNotGiven()) return "rightNotGiven";
            if (isRightInvalid()) return "rightInvalid";
            if (isRightNotPositive()) return "rightNotPositive";
            if (isTopNotGiven()) return "topNotGiven";
            if (isTopInvalid()) return "topInvalid";
            if (isTopNotPositive()) return "topNotPositive";
            if (isBottomNotGiven()) return "bottomNotGiven";
            if (isBottomInvalid()) return "bottomInvalid";
            if (isBottomNotPositive()) return "bottomNotPositive";
            if (isHorizMarginsGTWidth()) return "horizMarginsGTWidth";
            if (isVertMarginsGTHeight()) return "vertMarginsGTHeight";
            if (isHeaderFooterGTHeight()) return "headerFooterGTHeight";
            if (isHeaderNotGiven()) return "headerNotGiven";
            if (isHeaderInvalid()) return "headerInvalid";
            if (isHeaderNotPositive()) return "headerNotPositive";
            if (isFooterNotGiven()) return "footerNotGiven";
            if (isFooterInvalid()) return "footerInvalid";
            if (isFooterNotPositive()) return "footerNotPositive";
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares by variant, not by reference, so a copy from MemberwiseClone equals the shared
        /// instance it came from. A null argument gives false instead of throwing.
        /// </summary>
        public virtual bool eq(PageSetupError obj)
        {
            if (obj == null)
            {
                return false;
            }
            return (variant == obj.variant);
        }

        public override bool Equals(object obj)
        {
            // The type test also rejects null, so eq is only reached with a non-null
            // PageSetupError.
            return ((obj is PageSetupError) && eq((PageSetupError)(obj)));
        }

        public override int GetHashCode()
        {
            // Derived from the variant alone, which keeps it consistent with eq. For variant 2 the
            // sum is 2 * (2 - 0x4f) + 0x641 = 2 * -77 + 1601 = 1447, which is then XORed with
            // TYPE_HASH. For variant 0 the product is zero, so 1601 is XORed.
            return ((variant * (variant - 0x4f)) + 0x641) ^ TYPE_HASH;
        }

        /// <summary>
        /// Static initializers run in textual order, but each one reads only a const index fixed at
        /// compile time. So every shared instance exists before any create method can return it.
        /// </summary>
        private static readonly PageSetupError CONST_WIDTHOUTOFRANGE = new PageSetupError(CONST_WIDTHOUTOFRANGE_ix);
        /// <summary>
        /// Indexes run densely from 0 to 26 in the same order as the chains in match and ToString.
        /// Renumbering them changes GetHashCode results.
        /// </summary>
        private const int CONST_WIDTHOUTOFRANGE_ix = 0;
        private static readonly PageSetupError CONST_WIDTHNOTGIVEN = new PageSetupError(CONST_WIDTHNOTGIVEN_ix);
        private const int CONST_WIDTHNOTGIVEN_ix = 1;
        private static readonly PageSetupError CONST_WIDTHINVALID = new PageSetupError(CONST_WIDTHINVALID_ix);
        private const int CONST_WIDTHINVALID_ix = 2;
        private static readonly PageSetupError CONST_HEIGHTOUTOFRANGE = new PageSetupError(CONST_HEIGHTOUTOFRANGE_ix);
        private const int CONST_HEIGHTOUTOFRANGE_ix = 3;
        private static readonly PageSetupError CONST_HEIGHTNOTGIVEN = new PageSetupError(CONST_HEIGHTNOTGIVEN_ix);
        private const int CONST_HEIGHTNOTGIVEN_ix = 4;
        private static readonly PageSetupError CONST_HEIGHTINVALID = new PageSetupError(CONST_HEIGHTINVALID_ix);
        private const int CONST_HEIGHTINVALID_ix = 5;
        private static readonly PageSetupError CONST_LEFTNOTGIVEN = new PageSetupError(CONST_LEFTNOTGIVEN_ix);
        private const int CONST_LEFTNOTGIVEN_ix = 6;
        private static readonly PageSetupError CONST_LEFTINVALID = new PageSetupError(CONST_LEFTINVALID_ix);
        private const int CONST_LEFTINVALID_ix = 7;
        private static readonly PageSetupError CONST_LEFTNOTPOSITIVE = new PageSetupError(CONST_LEFTNOTPOSITIVE_ix);
        private const int CONST_LEFTNOTPOSITIVE_ix = 8;
        private static readonly PageSetupError CONST_RIGHTNOTGIVEN = new PageSetupError(CONST_RIGHTNOTGIVEN_ix);
        private const int CONST_RIGHTNOTGIVEN_ix = 9;
        private static readonly PageSetupError CONST_RIGHTINVALID = new PageSetupError(CONST_RIGHTINVALID_ix);
        private const int CONST_RIGHTINVALID_ix = 10;
        private static readonly PageSetupError CONST_RIGHTNOTPOSITIVE = new PageSetupError(CONST_RIGHTNOTPOSITIVE_ix);
        private const int CONST_RIGHTNOTPOSITIVE_ix = 11;
        private static readonly PageSetupError CONST_TOPNOTGIVEN = new PageSetupError(CONST_TOPNOTGIVEN_ix);
        private const int CONST_TOPNOTGIVEN_ix = 12;
        private static readonly PageSetupError CONST_TOPINVALID = new PageSetupError(CONST_TOPINVALID_ix);
        private const int CONST_TOPINVALID_ix = 13;
        private static readonly PageSetupError CONST_TOPNOTPOSITIVE = new PageSetupError(CONST_TOPNOTPOSITIVE_ix);
        private const int CONST_TOPNOTPOSITIVE_ix = 14;
        private static readonly PageSetupError CONST_BOTTOMNOTGIVEN = new PageSetupError(CONST_BOTTOMNOTGIVEN_ix);
        private const int CONST_BOTTOMNOTGIVEN_ix = 15;
        private static readonly PageSetupError CONST_BOTTOMINVALID = new PageSetupError(CONST_BOTTOMINVALID_ix);
        private const int CONST_BOTTOMINVALID_ix = 16;
        private static readonly PageSetupError CONST_BOTTOMNOTPOSITIVE = new PageSetupError(CONST_BOTTOMNOTPOSITIVE_ix);
        private const int CONST_BOTTOMNOTPOSITIVE_ix = 17;
        private static readonly PageSetupError CONST_HORIZMARGINSGTWIDTH = new PageSetupError(CONST_HORIZMARGINSGTWIDTH_ix);
        private const int CONST_HORIZMARGINSGTWIDTH_ix = 18;
        private static readonly PageSetupError CONST_VERTMARGINSGTHEIGHT = new PageSetupError(CONST_VERTMARGINSGTHEIGHT_ix);
        private const int CONST_VERTMARGINSGTHEIGHT_ix = 19;
        private static readonly PageSetupError CONST_HEADERFOOTERGTHEIGHT = new PageSetupError(CONST_HEADERFOOTERGTHEIGHT_ix);
        private const int CONST_HEADERFOOTERGTHEIGHT_ix = 20;
        private static readonly PageSetupError CONST_HEADERNOTGIVEN = new PageSetupError(CONST_HEADERNOTGIVEN_ix);
        private const int CONST_HEADERNOTGIVEN_ix = 21;
        private static readonly PageSetupError CONST_HEADERINVALID = new PageSetupError(CONST_HEADERINVALID_ix);
        private const int CONST_HEADERINVALID_ix = 22;
        private static readonly PageSetupError CONST_HEADERNOTPOSITIVE = new PageSetupError(CONST_HEADERNOTPOSITIVE_ix);
        private const int CONST_HEADERNOTPOSITIVE_ix = 23;
        private static readonly PageSetupError CONST_FOOTERNOTGIVEN = new PageSetupError(CONST_FOOTERNOTGIVEN_ix);
        private const int CONST_FOOTERNOTGIVEN_ix = 24;
        private static readonly PageSetupError CONST_FOOTERINVALID = new PageSetupError(CONST_FOOTERINVALID_ix);
        private const int CONST_FOOTERINVALID_ix = 25;
        private static readonly PageSetupError CONST_FOOTERNOTPOSITIVE = new PageSetupError(CONST_FOOTERNOTPOSITIVE_ix);
        private const int CONST_FOOTERNOTPOSITIVE_ix = 26;

        /// <summary>
        /// Public replacement for the protected object.MemberwiseClone. ObjectImpl.clone is called
        /// on this first and its return value is not used; the shallow field copy from
        /// base.MemberwiseClone is returned instead. The copy keeps the same variant, so it is
        /// equal to the original though not the same reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
