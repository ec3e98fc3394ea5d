/*
 * Turns RTF page-formatting control words into updates of a StandardComplex, the value that
 * carries the importer's page settings and state. addCallbacks registers one nested callback
 * object per control word in the shared map. When the parser meets such a word, it calls that
 * object's process method with the current complex and the word's numeric parameter. The callback
 * forwards to a private static handler, which reads one part of the complex, changes a single
 * field and writes the part back through StdComplexHelper or setState. The caller must carry the
 * returned complex forward.
 */
using genrap.convertschema.rtf;
using genrap.reportschema.document;
using genrap.rtfimporter.types;
using genrap.rtfimporter.utils;

namespace genrap.rtfimporter.impl
{
/// <summary>
/// Holds only static members and nested types, so it is never instantiated to do its work; the
/// callback classes are created once, at registration.
/// </summary>
public class PageFormatting {
        /// <summary>
        /// Each key is the control word name as written after the backslash in RTF. A word such as
        /// \margl1440 should reach MarginLeftCallback with param 1440. What happens when a name is
        /// registered twice depends on StrToStdCtrlWordCallbackMap.add, so call this once per map.
        /// </summary>
        public static void addCallbacks(StrToStdCtrlWordCallbackMap callbacks) {
                callbacks.add("margl", new MarginLeftCallback());
                callbacks.add("margr", new MarginRightCallback());
                callbacks.add("margt", new MarginTopCallback());
                callbacks.add("margb", new MarginBottomCallback());
                callbacks.add("paperh", new PaperHeightCallback());
                callbacks.add("paperw", new PaperWidthCallback());
                callbacks.add("landscape", new LandscapeCallback());
                callbacks.add("deftab", new DefTabCallback());
                callbacks.add("titlepg", new SpecialFirstPageCallback());
                callbacks.add("headery", new HeaderFromTopCallback());
                callbacks.add("footery", new FooterFromBottomCallback());
        }
        
        /// <summary>
        /// Every margin handler follows the same read, modify, write pattern: fetch the current
        /// margins, replace one side and store the result. Sides set by earlier control words are
        /// kept. The parameter is a twips count, for example 1440 for one inch, converted by
        /// TwipsHelper.twipsToLength.
        /// </summary>
        private static StandardComplex processMarginLeft(StandardComplex complex, int param) {
                RSMargin margins = StdComplexHelper.getPageMargins(complex).setLeft(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageMargins(complex, margins);
        }
        private static StandardComplex processMarginRight(StandardComplex complex, int param) {
                RSMargin margins = StdComplexHelper.getPageMargins(complex).setRight(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageMargins(complex, margins);
        }
        private static StandardComplex processMarginTop(StandardComplex complex, int param) {
                RSMargin margins = StdComplexHelper.getPageMargins(complex).setTop(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageMargins(complex, margins);
        }
        /// <summary>
        /// The bottom margin is the last of the four sides. Any side never named in the RTF keeps
        /// whatever value getPageMargins returns for it.
        /// </summary>
        private static StandardComplex processMarginBottom(StandardComplex complex, int param) {
                RSMargin margins = StdComplexHelper.getPageMargins(complex).setBottom(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageMargins(complex, margins);
        }
        /// <summary>
        /// Height and width are set independently, so a document that gives only \paperw changes
        /// the width and keeps the stored height.
        /// </summary>
        private static StandardComplex processPaperHeight(StandardComplex complex, int param) {
                PageDim pageDim = StdComplexHelper.getPageSize(complex).setHeight(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageSize(complex, pageDim);
        }
        private static StandardComplex processPaperWidth(StandardComplex complex, int param) {
                PageDim pageDim = StdComplexHelper.getPageSize(complex).setWidth(
                        TwipsHelper.twipsToLength(param)
                );
                return StdComplexHelper.setPageSize(complex, pageDim);
        }
        /// <summary>
        /// Only the orientation flag changes here; width and height are not swapped. A landscape
        /// page therefore relies on \paperw and \paperh already holding the landscape dimensions.
        /// </summary>
        private static StandardComplex processLandscape(StandardComplex complex) {
                PageDim pageDim = StdComplexHelper.getPageSize(complex).setOrient(
                        RSPageOrient.createLandscape());
                return StdComplexHelper.setPageSize(complex, pageDim);
        }
        /// <summary>
        /// The default tab width is stored in the RTF-specific page settings rather than in the
        /// page size or margins.
        /// </summary>
        private static StandardComplex processDefTab(StandardComplex complex, int param) {
                RtfPageSettings settings = StdComplexHelper.getPageSettings(complex).setDefTab(
                        TwipsHelper.twipsToLength(param));
                return StdComplexHelper.setPageSettings(complex, settings);
        }
        /// <summary>
        /// The title-page setting is a flag on the parser state, not on the page settings, and
        /// nothing here sets it back to false. Once seen, it holds for every later callback that
        /// reads this state.
        /// </summary>
        private static StandardComplex processSpecialFirstPage(StandardComplex complex) {
                StandardState state = complex.getState().setSpecialFirstPage(true);
                return complex.setState(state);
        }
        /// <summary>
        /// Header and footer distances share one RtfHeaders value: headery sets the top space and
        /// footery sets the bottom space. Each handler preserves the other's field.
        /// </summary>
        private static StandardComplex processHeaderFromTop(StandardComplex complex, int param) {
                RtfHeaders headers = StdComplexHelper.getHeaders(complex).setTopSpace(
                        TwipsHelper.twipsToLength(param));
                return StdComplexHelper.setHeaders(complex, headers);
        }
        private static StandardComplex processFooterFromBottom(StandardComplex complex, int param) {
                RtfHeaders headers = StdComplexHelper.getHeaders(complex).setBottomSpace(
                        TwipsHelper.twipsToLength(param));
                return StdComplexHelper.setHeaders(complex, headers);
        }

        /// <summary>
        /// Each callback is a thin adapter from the StandardControlWordCallback interface to one
        /// private handler. Because process is virtual, a subclass can replace the behaviour of one
        /// word without touching the others.
        /// </summary>
        public class MarginLeftCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processMarginLeft(complex, param);
                }
        }
        public class MarginRightCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processMarginRight(complex, param);
                }
        }
        public class MarginTopCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processMarginTop(complex, param);
                }
        }
        public class MarginBottomCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processMarginBottom(complex, param);
                }
        }
        public class PaperHeightCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processPaperHeight(complex, param);
                }
        }
        public class PaperWidthCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processPaperWidth(complex, param);
                }
        }
        /// <summary>
        /// The parameter is ignored because landscape is a flag word with no value; any number
        /// written after it has no effect.
        /// </summary>
        public class LandscapeCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processLandscape(complex);
                }
        }
        public class DefTabCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processDefTab(complex, param);
                }
        }
        /// <summary>
        /// As with landscape, param is discarded; the word only switches the special first page on.
        /// </summary>
        public class SpecialFirstPageCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processSpecialFirstPage(complex);
                }
        }
        public class HeaderFromTopCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processHeaderFromTop(complex, param);
                }
        }
        /// <summary>
        /// Mirrors HeaderFromTopCallback for the footer, passing the twips parameter on unchanged.
        /// </summary>
        public class FooterFromBottomCallback : StandardControlWordCallback {
                public virtual StandardComplex process(StandardComplex complex, int param) {
                        return processFooterFromBottom(complex, param);
                }
        }
}
}
