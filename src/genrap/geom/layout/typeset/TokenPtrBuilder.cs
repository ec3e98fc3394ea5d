/*
 * Static factory methods that build each kind of token pointer. Each wraps the matching specific
 * pointer, made from its arguments, in the general TokenPtr, so callers build any pointer kind in
 * one call. The paragraph-end and empty-content pointers carry no position, and the other kinds
 * record the element position within the paragraph.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.geom_doc;
using genrap.reportschema.document;
using schema.runtime.datatypes;

namespace genrap.geom.layout.typeset
{
    public class TokenPtrBuilder
    {
        public static TokenPtr mkAnchor(int parPos)
        {
            return TokenPtr.createAnchor(TokenAnchorPtr.create(parPos));
        }

        public static TokenPtr mkBr(int parPos)
        {
            return TokenPtr.createBr(TokenBrPtr.create(parPos));
        }

        /// <summary>
        /// A horizontal tab pointer carries the width and font of the tab sign along with its
        /// position.
        /// </summary>
        public static TokenPtr mkHTab(int parPos, long signWidth, RSFont signFont)
        {
            return TokenPtr.createHTab(TokenHTabPtr.create(parPos, signWidth, signFont));
        }

        public static TokenPtr mkParEnd()
        {
            return TokenPtr.createParEnd();
        }

        /// <summary>
        /// An image pointer keeps the image's height, width and binary data next to its position.
        /// </summary>
        public static TokenPtr mkImage(int parPos, int height, int width, SchemaBinary data)
        {
            return TokenPtr.createImage(TokenImagePtr.create(parPos, height, width, data));
        }

        public static TokenPtr mkBarcode(int parPos, BarcodeRgn barcode)
        {
            return TokenPtr.createBarcode(TokenBarcodePtr.create(parPos, barcode));
        }

        public static TokenPtr mkPageBr(int parPos)
        {
            return TokenPtr.createPagebr(TokenPageBrPtr.create(parPos));
        }

        /// <summary>
        /// charPos1 and charPos2 are both inclusive. TextTokenizer passes start + length - 1 as
        /// charPos2, so a one-character token has equal bounds. isVar and parElemTextLen are stored
        /// so that later code can tell whether the text was cut before the element's end.
        /// </summary>
        public static TokenPtr mkText(int parPos, int charPos1, int charPos2, bool isVar, int parElemTextLen, RSDirection dir)
        {
            return TokenPtr.createText(TokenTextPtr.create(parPos, charPos1, charPos2, isVar, parElemTextLen, dir));
        }

        public static TokenPtr mkEmptyContent()
        {
            return TokenPtr.createEmptyContent();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
