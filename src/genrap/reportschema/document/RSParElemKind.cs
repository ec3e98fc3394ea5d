/*
 * Represents a tagged union of eight cases, chosen by an integer variant from 0 to 7, with the
 * payload kept as an untyped object. The factories fix the variant: text 0, expr 1, br 2, hTab 3,
 * nbsp 4, image 5, anchor 6 and barcode 7. The three cases without a payload hand out shared
 * static instances, and the others wrap a non-null payload. Callers test a case with an is method
 * before calling the matching as method, which checks the variant and casts. Equality, ToString
 * and the cached hash all branch on the variant.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.reportschema.document
{
    using RSImage = genrap.reportschema.@base.RSImage;

    /**
     * \content
     * <code>
     * variant RSParElemKind {
     *   text: string,          # plain text
     *   expr: FormatExpr,	  # expression
     *   br: null,              # line break     
     *   hTab: null,            # horizontal tab
     *   nbsp: null,            # non-breaking space
     *   image: RSImage[V],     # image
     *   anchor: RSAnchorData,  # anchor
     *   barcode: RSBarcode,    # bar code
     * }
     * 
     * expr: FormatExpr - expression with format mask
     * </code>
     * \endcontent
     */
    public class RSParElemKind : ImmObject
    {
        private const int TYPE_HASH = 94706307;
        private int hash = 0;

        /// <summary>
        /// Case tag. Every is method compares against it, so these numbers must stay in step with
        /// the factories.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 0, 1, 5, 6 and 7; it is null only for br, hTab and nbsp.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only to build the three payload-free shared instances.
        /// </summary>
        private RSParElemKind(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so any payload factory given null fails here.
        /// </summary>
        private RSParElemKind(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSParElemKind createText(String value)
        {
            return new RSParElemKind(0, value);
        }

        public static RSParElemKind createExpr(FormatExpr value)
        {
            return new RSParElemKind(1, value);
        }

        public static RSParElemKind createBr()
        {
            return CONST_BR;
        }

        public static RSParElemKind createHTab()
        {
            return CONST_HTAB;
        }

        public static RSParElemKind createNbsp()
        {
            return CONST_NBSP;
        }

        public static RSParElemKind createImage(RSImage value)
        {
            return new RSParElemKind(5, value);
        }

        public static RSParElemKind createAnchor(RSAnchorData value)
        {
            return new RSParElemKind(6, value);
        }

        public static RSParElemKind createBarcode(RSBarcode value)
        {
            return new RSParElemKind(7, value);
        }

        /// <summary>
        /// Builds the FormatExpr from an expression and its formatting, then wraps it as variant 1.
        /// </summary>
        public static RSParElemKind mkExpr(Expr expr, Formatting formatting)
        {
            return createExpr(FormatExpr.create(expr, formatting));
        }

        public static RSParElemKind mkAnchor(String label)
        {
            return createAnchor(RSAnchorData.create(label));
        }

        /// <summary>
        /// Builds an RSBarcode from the given parts and wraps it as variant 7; any checks on those
        /// parts happen in RSBarcode.create.
        /// </summary>
        public static RSParElemKind mkBarcode(
            Expr expr, RSBarcodeType type, genrap.reportschema.@base.Length width,
            genrap.reportschema.@base.Length height, genrap.reportschema.@base.Color fgcolor)
        {
            return createBarcode(RSBarcode.create(expr, type, width, height, fgcolor));
        }

        public virtual bool isText()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the value is not the text case, so a wrong
        /// cast never passes silently.
        /// </summary>
        public virtual String asText()
        {
            SchemaException.ensure(isText());
            return (String) value;
        }

        public virtual bool isExpr()
        {
            return variant == 1;
        }

        public virtual FormatExpr asExpr()
        {
            SchemaException.ensure(isExpr());
            return (FormatExpr) value;
        }

        public virtual bool isBr()
        {
            return variant == 2;
        }

        public virtual bool isHTab()
        {
            return variant == 3;
        }

        public virtual bool isNbsp()
        {
            return variant == 4;
        }

        public virtual bool isImage()
        {
            return variant == 5;
        }

        public virtual RSImage asImage()
        {
            SchemaException.ensure(isImage());
            return (RSImage) value;
        }

        public virtual bool isAnchor()
        {
            return variant == 6;
        }

        public virtual RSAnchorData asAnchor()
        {
            SchemaException.ensure(isAnchor());
            return (RSAnchorData) value;
        }

        public virtual bool isBarcode()
        {
            return variant == 7;
        }

        public virtual RSBarcode asBarcode()
        {
            SchemaException.ensure(isBarcode());
            return (RSBarcode) value;
        }

        /// <summary>
        /// Tests the variants in order and throws Err.errM only when none of 0 to 7 matches; the
        /// branches themselves do nothing.
        /// </summary>
        public virtual void match()
        {
            if (isText())
            {
            }
            else if (isExpr())
            {
            }
            else if (isBr())
            {
            }
            else if (isHTab())
            {
            }
            else if (isNbsp())
            {
            }
            else if (isImage())
            {
            }
            else if (isAnchor())
            {
            }
            else if (isBarcode())
            {
            }
            else
            {
                throw Err.errM((object) this);
            }
        }

        /// <summary>
        /// Works like match, but also calls the accessor for each payload case, which runs its
        /// variant check and cast; the returned payloads are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isText())
            {
                asText();
            }
            else if (isExpr())
            {
                asExpr();
            }
            else if (isBr())
            {
            }
            else if (isHTab())
            {
            }
            else if (isNbsp())
            {
            }
            else if (isImage())
            {
                asImage();
            }
            else if (isAnchor())
            {
                asAnchor();
            }
            else if (isBarcode())
            {
                asBarcode();
            }
            else
            {
                throw Err.errM((object) this);
            }
        }

        /// <summary>
        /// Renders the case name, with the payload's ToString in parentheses for payload cases, for
        /// example text(abc) or br. An unknown variant throws SchemaException.err.
        /// </summary>
        public override String ToString()
        {
            if (isText())
            {
                return "text(" + asText() + ")";
            }
            if (isExpr())
            {
                return "expr(" + asExpr() + ")";
            }
            if (isBr())
            {
                return "br";
            }
            if (isHTab())
            {
                return "hTab";
            }
            if (isNbsp())
            {
                return "nbsp";
            }
            if (isImage())
            {
                return "image(" + asImage() + ")";
            }
            if (isAnchor())
            {
                return "anchor(" + asAnchor() + ")";
            }
            if (isBarcode())
            {
                return "barcode(" + asBarcode() + ")";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Two values are equal when their variants match and their payloads are both null or equal
        /// by Equals. Two distinct br objects would therefore compare equal, although createBr
        /// always returns the same one.
        /// </summary>
        public virtual bool eq(RSParElemKind obj)
        {
            if (obj == null)
                return false;
            if (this == (object) obj)
                return true;
            return variant == obj.variant &&
                   (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is RSParElemKind && eq((RSParElemKind) obj);
        }

        /// <summary>
        /// Starts from a base that depends on the variant: variant 0 gives 0*(0-79)+1601 = 1601 and
        /// variant 2 gives 2*(-77)+1601 = 1447. It then XORs in the payload hash, or the seed for
        /// payload-free cases. Text payloads use stringHash, and a zero result is swapped for the
        /// seed.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = variant*(variant - 79) + 1601;
                if (value != null)
                    h ^= !(value is String) ? value.GetHashCode() : stringHash((String) value);
                else
                    h ^= TYPE_HASH;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Polynomial hash over the characters with multiplier 31, starting at 0. For "ab" it gives
        /// 97 after the first character, then 97*31+98 = 3105; an empty string yields 0. Unlike
        /// string.GetHashCode on .NET Core, the result depends only on the characters and not on
        /// the process.
        /// </summary>
        private static int stringHash(String s)
        {
            int h = 0;
            for (int i = 0; i < s.Length; i++)
                h = 31*h + s[i];
            return h;
        }

        /// <summary>
        /// Shared instances returned by createBr, createHTab and createNbsp, so every line break,
        /// tab and non-breaking space is the same object.
        /// </summary>
        private static readonly RSParElemKind CONST_BR = new RSParElemKind(2);
        private static readonly RSParElemKind CONST_HTAB = new RSParElemKind(3);
        private static readonly RSParElemKind CONST_NBSP = new RSParElemKind(4);
    }
}
