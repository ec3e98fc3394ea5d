using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.geom_doc;
using genrap.reportschema.document;
using schema.runtime.datatypes;

namespace genrap.geom.layout.typeset
{
    /// <summary>
    /// Thin factories that wrap each pointer kind in a TokenPtr so callers need not build the inner
    /// pointers.
    /// </summary>
    public class TokenPtrBuilder
    {
        public static TokenPtr mkAnchor(int parPos)
        {
            TokenPtr result = TokenPtr.createAnchor(TokenAnchorPtr.create(parPos));
            return result;
        }

        public static TokenPtr mkBr(int parPos)
        {
            TokenPtr result = TokenPtr.createBr(TokenBrPtr.create(parPos));
            return result;
        }

        /// <summary>
        /// Keeps the width and font of the tab sign so the tab can be drawn and measured later.
        /// </summary>
        public static TokenPtr mkHTab(int parPos, long signWidth, RSFont signFont)
        {
            TokenPtr result = TokenPtr.createHTab(TokenHTabPtr.create(parPos, signWidth, signFont));
            return result;
        }

        public static TokenPtr mkParEnd()
        {
            TokenPtr result = TokenPtr.createParEnd();
            return result;
        }

        /// <summary>
        /// Height, width and the image data travel with the pointer.
        /// </summary>
        public static TokenPtr mkImage(int parPos, int height, int width, SchemaBinary data)
        {
            TokenPtr result = TokenPtr.createImage(TokenImagePtr.create(parPos, height, width, data));
            return result;
        }

        public static TokenPtr mkBarcode(int parPos, BarcodeRgn barcode)
        {
            TokenPtr result = TokenPtr.createBarcode(TokenBarcodePtr.create(parPos, barcode));
            return result;
        }

        public static TokenPtr mkPageBr(int parPos)
        {
            TokenPtr result = TokenPtr.createPagebr(TokenPageBrPtr.create(parPos));
            return result;
        }

        /// <summary>
        /// charPos1 and charPos2 are both inclusive positions within the element, and isVar with
        /// parElemTextLen later decide whether a break sign is added.
        /// </summary>
        public static TokenPtr mkText(int parPos, int charPos1, int charPos2, bool isVar, int parElemTextLen, RSDirection dir)
        {
            TokenPtr result = TokenPtr.createText(TokenTextPtr.create(parPos, charPos1, charPos2, isVar, parElemTextLen, dir));
            return result;
        }

        public static TokenPtr mkEmptyContent()
        {
            TokenPtr result = TokenPtr.createEmptyContent();
            return result;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            string result = ObjectImpl.jloToString(this);
            return result;
        }
    }
}
