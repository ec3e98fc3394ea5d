/*
 * Handles RTF section breaks and landscape sections in the standard destination by registering two
 * control-word callbacks that forward to static handlers.
 */
using genrap.rtfimporter.utils;
using genrap.rtfimporter.types;
using genrap.convertschema.rtf;
using genrap.reportschema.document;

namespace genrap.rtfimporter.impl
{
    public class SectionFormatting
    {
        public static void addCallbacks(StrToStdCtrlWordCallbackMap callbacks)
        {
            callbacks.add("sect", new SectionCallback());
            callbacks.add("lndscpsxn", new LandscapeSectionCallback());
        }

        private static StandardComplex processSection(StandardComplex complex)
        {
            // The open paragraph is written out before the page break so its text stays in the old
            // section.
            complex = complex.setContent(StandardDestinationProcessor.dumpParagraph(complex.getContent(), complex.getState(), false));
            // Clearing the flag here makes every later landscape mark a no-op.
            complex = complex.setState(complex.getState().setFirstSection(false));
            StandardContent content = RtfImportHelper.addContentElem(complex.getContent(), RtfContentElem.createPageBr());
            return complex.setContent(content);
        }

        private static StandardComplex processLandscapeSection(StandardComplex complex)
        {
            // Only a landscape mark seen before the first section break changes the page, setting
            // the one shared page size to landscape orientation.
            if (complex.getState().getFirstSection())
            {
                PageDim ps = StdComplexHelper.getPageSize(complex).setOrient(RSPageOrient.createLandscape());
                complex = StdComplexHelper.setPageSize(complex, ps);
            }
            return complex;
        }

        private class SectionCallback : StandardControlWordCallback
        {
            public virtual StandardComplex process(StandardComplex complex, int param)
            {
                return SectionFormatting.processSection(complex);
            }
        }

        private class LandscapeSectionCallback : StandardControlWordCallback
        {
            public virtual StandardComplex process(StandardComplex complex, int param)
            {
                return SectionFormatting.processLandscapeSection(complex);
            }
        }
    }
}
