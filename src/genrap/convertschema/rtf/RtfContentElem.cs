/*
 * Represents one piece of RTF content as a tagged union with three variants: a table row, a
 * paragraph or a page break. variant holds the tag (0 row, 1 paragraph, 2 page break). value holds
 * the RtfRow or RtfPar, or null for the page break, which is a single shared instance. The is
 * methods test the tag, the as methods check it with SchemaException.ensure before casting, and
 * ToString, eq and GetHashCode all branch on the same tag.
 */
namespace genrap.convertschema.rtf
{
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    using ocean.common;

    public class RtfContentElem: ImmObject
    {
        private const int TYPE_HASH = -916299068;
        private int hash;
    
        /// <summary>
        /// Shared page-break instance; createPageBr returns it every time, so page breaks are equal
        /// by reference.
        /// </summary>
        private static readonly RtfContentElem CONST_PAGEBR = new RtfContentElem(2);
    
        private readonly int variant;
        private readonly Object value;
    
        private RtfContentElem(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            value = null;
        }
    
        /// <summary>
        /// Used by the variants that carry data; it rejects a null payload, so only the page break
        /// has a null value.
        /// </summary>
        private RtfContentElem(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
    
        public static RtfContentElem createRow(RtfRow value)
        {
            return new RtfContentElem(0, value);
        }
    
        public static RtfContentElem createPar(RtfPar value)
        {
            return new RtfContentElem(1, value);
        }
    
        public static RtfContentElem createPageBr()
        {
            return CONST_PAGEBR;
        }
    
        /// <summary>
        /// Builds the RtfRow first through RtfRow.create and then wraps it; mkPar does the same for
        /// paragraphs.
        /// </summary>
        public static RtfContentElem mkRow(RtfRowDef rowDef, RtfCells cells)
        {
            return createRow(RtfRow.create(rowDef, cells));
        }
    
        public static RtfContentElem mkPar(RtfParElems elems, RtfParStyles styles)
        {
            return createPar(RtfPar.create(elems, styles));
        }
    
        public virtual Boolean isRow()
        {
            return variant == 0;
        }
    
        /// <summary>
        /// Fails through SchemaException.ensure when called on a paragraph or page break, instead
        /// of returning null.
        /// </summary>
        public virtual RtfRow asRow()
        {
            SchemaException.ensure(isRow());
            return (RtfRow) this.value;
        }
    
        public virtual Boolean isPar()
        {
            return variant == 1;
        }
    
        public virtual RtfPar asPar()
        {
            SchemaException.ensure(isPar());
            return (RtfPar) this.value;
        }
    
        public virtual Boolean isPageBr()
        {
            return variant == 2;
        }
    
        /// <summary>
        /// Checks only that the tag is one of the three known values; any other tag throws
        /// Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isRow()) {
            }
            else if (isPar()) {
            }
            else if (isPageBr()) {
            }
            else {
                throw Err.errM(this);
            }
        }
    
        /// <summary>
        /// Works like match, but also calls asRow or asPar, so the payload cast is carried out for
        /// those variants.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isRow()) {
                asRow();
            } else if (isPar()) {
                asPar();
            } else if (isPageBr()) {
            } else {
                throw Err.errM(this);
            }
        }
    
        public override String ToString()
        {
            if (isRow()) {
                return "row(" + asRow() + ")";
            }
            if (isPar()) {
                return "par(" + asPar() + ")";
            }
            if (isPageBr()) {
                return "pageBr";
            }
            // Reached only for a tag outside 0 to 2.
            throw SchemaException.err();
        }
    
        public virtual Boolean eq(RtfContentElem obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Elements are equal when their tags match and their payloads are equal by Equals; two
            // null payloads count as equal.
            return this.variant == obj.variant &&
                   (this.value == null ? obj.value == null :
                       (obj.value != null && this.value.Equals(obj.value)));
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfContentElem &&
                   eq((RtfContentElem) obj);
        }
    
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // Gives each tag a different base: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 =
                // 1523, and tag 2 gives 2*(2-79)+1601 = 1447.
                int r = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    r ^= this.value.GetHashCode();
                } else {
                    // The page break has no payload, so TYPE_HASH is mixed in instead.
                    r ^= TYPE_HASH;
                }
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
