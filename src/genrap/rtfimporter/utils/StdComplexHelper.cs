/*
 * Helpers that read and replace one nested part of a StandardComplex and hand back the updated
 * complex. Values sit on two branches: the state (font, paragraph styles with alignment and
 * margins) and the content (paragraph elements, page settings with page size, margins and
 * header/footer sets). Each setter first fetches the enclosing part, sets the new value on it,
 * then passes the result up through the next setter until complex.setState or complex.setContent
 * is called. Every setter returns whatever those calls return, so callers should carry the
 * returned complex forward rather than keep using the argument.
 */
using System;
using genrap.reportschema.document;
using genrap.convertschema.rtf;
using genrap.rtfimporter.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.rtfimporter.utils {
    
    
    /// <summary>
    /// A helper for chaining of standard complexes in control word callbacks.
    /// </summary>
    public class StdComplexHelper {
        
        /// <summary>
        /// Two levels: the styles go into the state via setCurParStyles, then the state goes into
        /// the complex.
        /// </summary>
        public static StandardComplex setParStyles(StandardComplex complex, RtfParStyles newPar) {
            return setState(complex, getState(complex).setCurParStyles(newPar));
        }
        
        /// <summary>
        /// Three levels: alignment goes into the current paragraph styles, the styles into the
        /// state, the state into the complex.
        /// </summary>
        public static StandardComplex setAlign(StandardComplex complex, RSTextAlign newAlignment) {
            return setParStyles(complex, getParStyles(complex).setAlign(newAlignment));
        }
        
        /// <summary>
        /// One of the two roots where every content-side chain ends.
        /// </summary>
        private static StandardComplex setContent(StandardComplex complex, StandardContent newContent) {
            return complex.setContent(newContent);
        }
        
        private static StandardContent getContent(StandardComplex complex) {
            return complex.getContent();
        }
        
        /// <summary>
        /// One of the two roots where every state-side chain ends.
        /// </summary>
        private static StandardComplex setState(StandardComplex complex, StandardState newState) {
            return complex.setState(newState);
        }
        
        private static StandardState getState(StandardComplex complex) {
            return complex.getState();
        }
        
        public static RtfFont getFont(StandardComplex complex) {
            return getState(complex).getCurFont();
        }
        
        /// <summary>
        /// Same shape as setParStyles, but replaces the current font instead of the paragraph
        /// styles.
        /// </summary>
        public static StandardComplex setFont(StandardComplex complex, RtfFont newFont) {
            return setState(complex, getState(complex).setCurFont(newFont));
        }
        
        public static RSMargin getParMargins(StandardComplex complex) {
            return getParStyles(complex).getMargins();
        }
        
        /// <summary>
        /// Paragraph margins belong to the paragraph styles in the state, not to the page settings.
        /// </summary>
        public static StandardComplex setParMargins(StandardComplex complex, RSMargin newMargins) {
            return setParStyles(complex, getParStyles(complex).setMargins(newMargins));
        }
        
        public static RSMargin getPageMargins(StandardComplex complex) {
            return getPageSettings(complex).getMargins();
        }
        
        /// <summary>
        /// Page margins go into the page settings, the settings into the content, then the content
        /// into the complex.
        /// </summary>
        public static StandardComplex setPageMargins(StandardComplex complex, RSMargin newMargins) {
            return setPageSettings(complex, getPageSettings(complex).setMargins(newMargins));
        }
        
        public static RtfParElems getParElems(StandardComplex complex) {
            return getContent(complex).getCurParElems();
        }
        
        /// <summary>
        /// Unlike the style setters, this writes through the content branch.
        /// </summary>
        public static StandardComplex setParElems(StandardComplex complex, RtfParElems newParElems) {
            return setContent(complex, getContent(complex).setCurParElems(newParElems));
        }
        
        public static RtfParStyles getParStyles(StandardComplex complex) {
            return getState(complex).getCurParStyles();
        }
        
        public static PageDim getPageSize(StandardComplex complex) {
            return getPageSettings(complex).getPageSize();
        }
        
        public static RtfPageSettings getPageSettings(StandardComplex complex) {
            return getContent(complex).getPageSettings();
        }
        
        public static StandardComplex setPageSize(StandardComplex complex, PageDim newPageDim) {
            return setPageSettings(complex, getPageSettings(complex).setPageSize(newPageDim));
        }
        
        public static StandardComplex setPageSettings(StandardComplex complex, RtfPageSettings newPageSize) {
            return setContent(complex, getContent(complex).setPageSettings(newPageSize));
        }
        
        public static RtfHeaders getHeaders(StandardComplex complex) {
            return getPageSettings(complex).getHf();
        }
        
        public static StandardComplex setHeaders(StandardComplex complex, RtfHeaders headers) {
            return setPageSettings(complex, getPageSettings(complex).setHf(headers));
        }
        
        /// <summary>
        /// Reads straight through getHf(), the same object getHeaders returns.
        /// </summary>
        public static RtfHeaderFooter getNormalHF(StandardComplex complex) {
            return getPageSettings(complex).getHf().getNormal();
        }
        
        /// <summary>
        /// The deepest chain here: the header/footer goes into the headers, then the page settings,
        /// then the content, then the complex.
        /// </summary>
        public static StandardComplex setNormalHF(StandardComplex complex, RtfHeaderFooter hf) {
            return setHeaders(complex, getHeaders(complex).setNormal(hf));
        }
        
        public static RtfHeaderFooter tryGetFirstHF(StandardComplex complex) {
            return getPageSettings(complex).getHf().tryGetFirst();
        }
        
        /// <summary>
        /// The first, left and right variants follow the same path as setNormalHF and differ only
        /// in which slot of the headers they set.
        /// </summary>
        public static StandardComplex setFirstHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            return setHeaders(complex, getHeaders(complex).setFirst(hfOrNull));
        }
        
        public static RtfHeaderFooter tryGetLeftHF(StandardComplex complex) {
            return getPageSettings(complex).getHf().tryGetLeft();
        }
        
        public static StandardComplex setLeftHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            return setHeaders(complex, getHeaders(complex).setLeft(hfOrNull));
        }
        
        public static RtfHeaderFooter tryGetRightHF(StandardComplex complex) {
            return getPageSettings(complex).getHf().tryGetRight();
        }
        
        public static StandardComplex setRightHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            return setHeaders(complex, getHeaders(complex).setRight(hfOrNull));
        }

        #region Cloneable

        /// <summary>
        /// ObjectImpl.clone is called first; the object returned comes from base.MemberwiseClone, a
        /// shallow copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #endregion
        #region Object

        /// <summary>
        /// Text comes from ObjectImpl.jloToString, not from any field of the helper.
        /// </summary>
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        #endregion
    }
}
