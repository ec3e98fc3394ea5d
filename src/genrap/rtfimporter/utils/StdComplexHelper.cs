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
        /// Each setter returns the StandardComplex produced by the set chain and does not mutate
        /// the argument, so callbacks must carry the returned value forward; discarding it drops
        /// the change.
        /// </summary>
        public static StandardComplex setParStyles(StandardComplex complex, RtfParStyles newPar) {
            StandardComplex result = setState(complex, getState(complex).setCurParStyles(newPar));
            return result;
        }
        
        /// <summary>
        /// Alignment is nested two levels deep. The paragraph styles are updated, then the state,
        /// then the complex, and every layer is rebuilt through its own setter.
        /// </summary>
        public static StandardComplex setAlign(StandardComplex complex, RSTextAlign newAlignment) {
            StandardComplex result = setParStyles(complex, getParStyles(complex).setAlign(newAlignment));
            return result;
        }
        
        /// <summary>
        /// Content and state are the two branches of a complex. Paragraph elements and page
        /// settings live under content, while fonts and paragraph styles live under state.
        /// </summary>
        private static StandardComplex setContent(StandardComplex complex, StandardContent newContent) {
            StandardComplex result = complex.setContent(newContent);
            return result;
        }
        
        private static StandardContent getContent(StandardComplex complex) {
            StandardContent result = complex.getContent();
            return result;
        }
        
        private static StandardComplex setState(StandardComplex complex, StandardState newState) {
            StandardComplex result = complex.setState(newState);
            return result;
        }
        
        private static StandardState getState(StandardComplex complex) {
            StandardState result = complex.getState();
            return result;
        }
        
        public static RtfFont getFont(StandardComplex complex) {
            RtfFont result = getState(complex).getCurFont();
            return result;
        }
        
        /// <summary>
        /// The font is part of the state, so changing it leaves content such as page settings and
        /// headers untouched.
        /// </summary>
        public static StandardComplex setFont(StandardComplex complex, RtfFont newFont) {
            StandardComplex result = setState(complex, getState(complex).setCurFont(newFont));
            return result;
        }
        
        public static RSMargin getParMargins(StandardComplex complex) {
            RSMargin result = getParStyles(complex).getMargins();
            return result;
        }
        
        /// <summary>
        /// Paragraph margins are kept separate from page margins; setPageMargins goes through page
        /// settings instead.
        /// </summary>
        public static StandardComplex setParMargins(StandardComplex complex, RSMargin newMargins) {
            StandardComplex result = setParStyles(complex, getParStyles(complex).setMargins(newMargins));
            return result;
        }
        
        public static RSMargin getPageMargins(StandardComplex complex) {
            RSMargin result = getPageSettings(complex).getMargins();
            return result;
        }
        
        public static StandardComplex setPageMargins(StandardComplex complex, RSMargin newMargins) {
            StandardComplex result = setPageSettings(complex, getPageSettings(complex).setMargins(newMargins));
            return result;
        }
        
        public static RtfParElems getParElems(StandardComplex complex) {
            RtfParElems result = getContent(complex).getCurParElems();
            return result;
        }
        
        public static StandardComplex setParElems(StandardComplex complex, RtfParElems newParElems) {
            StandardComplex result = setContent(complex, getContent(complex).setCurParElems(newParElems));
            return result;
        }
        
        public static RtfParStyles getParStyles(StandardComplex complex) {
            RtfParStyles result = getState(complex).getCurParStyles();
            return result;
        }
        
        public static PageDim getPageSize(StandardComplex complex) {
            PageDim result = getPageSettings(complex).getPageSize();
            return result;
        }
        
        public static RtfPageSettings getPageSettings(StandardComplex complex) {
            RtfPageSettings result = getContent(complex).getPageSettings();
            return result;
        }
        
        public static StandardComplex setPageSize(StandardComplex complex, PageDim newPageDim) {
            StandardComplex result = setPageSettings(complex, getPageSettings(complex).setPageSize(newPageDim));
            return result;
        }
        
        /// <summary>
        /// Despite the name of the parameter, this replaces the whole page settings object,
        /// including margins, page size and headers.
        /// </summary>
        public static StandardComplex setPageSettings(StandardComplex complex, RtfPageSettings newPageSize) {
            StandardComplex result = setContent(complex, getContent(complex).setPageSettings(newPageSize));
            return result;
        }
        
        public static RtfHeaders getHeaders(StandardComplex complex) {
            RtfHeaders result = getPageSettings(complex).getHf();
            return result;
        }
        
        public static StandardComplex setHeaders(StandardComplex complex, RtfHeaders headers) {
            StandardComplex result = setPageSettings(complex, getPageSettings(complex).setHf(headers));
            return result;
        }
        
        /// <summary>
        /// The normal header/footer is read with no "try" prefix, unlike first, left and right,
        /// which the try getters and their hfOrNull setters treat as optional.
        /// </summary>
        public static RtfHeaderFooter getNormalHF(StandardComplex complex) {
            RtfHeaderFooter result = getPageSettings(complex).getHf().getNormal();
            return result;
        }
        
        /// <summary>
        /// The header set is rebuilt from the current one, so the first, left and right entries
        /// stay as they were.
        /// </summary>
        public static StandardComplex setNormalHF(StandardComplex complex, RtfHeaderFooter hf) {
            StandardComplex result = setHeaders(complex, getHeaders(complex).setNormal(hf));
            return result;
        }
        
        public static RtfHeaderFooter tryGetFirstHF(StandardComplex complex) {
            RtfHeaderFooter result = getPageSettings(complex).getHf().tryGetFirst();
            return result;
        }
        
        /// <summary>
        /// A null may be passed to the setters named with hfOrNull, in line with the matching try
        /// getters.
        /// </summary>
        public static StandardComplex setFirstHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            StandardComplex result = setHeaders(complex, getHeaders(complex).setFirst(hfOrNull));
            return result;
        }
        
        public static RtfHeaderFooter tryGetLeftHF(StandardComplex complex) {
            RtfHeaderFooter result = getPageSettings(complex).getHf().tryGetLeft();
            return result;
        }
        
        public static StandardComplex setLeftHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            StandardComplex result = setHeaders(complex, getHeaders(complex).setLeft(hfOrNull));
            return result;
        }
        
        public static RtfHeaderFooter tryGetRightHF(StandardComplex complex) {
            RtfHeaderFooter result = getPageSettings(complex).getHf().tryGetRight();
            return result;
        }
        
        public static StandardComplex setRightHF(StandardComplex complex, RtfHeaderFooter hfOrNull) {
            StandardComplex result = setHeaders(complex, getHeaders(complex).setRight(hfOrNull));
            return result;
        }

        #region Cloneable

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }

        #endregion
        #region Object

        [JavaFlags(4227073)]
        public override string ToString() {
            string result = ObjectImpl.jloToString(this);
            return result;
        }

        #endregion
    }
}
