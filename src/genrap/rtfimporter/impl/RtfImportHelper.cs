// Adding elements to the RTF document being built: content elements to the current level
// (body, header, footer or table cell) and paragraph elements to the open paragraph.
using genrap.convertschema.rtf;
using genrap.rtfimporter.types;

namespace genrap.rtfimporter.impl
{
    public class RtfImportHelper
    {
        /// <summary>
        /// Appends to the content of the current level; the open paragraph is not flushed.
        /// </summary>
        public static StandardContent addContentElem(StandardContent content, RtfContentElem elem)
        {
            NestingLevel level = content.getCurLevel();
            return content.setCurLevel(level.setCurContentElems(level.getCurContentElems().add(elem)));
        }

        /// <summary>
        /// Appends a paragraph element in the current font; text joins a preceding text element of
        /// the same font.
        /// </summary>
        public static StandardComplex addParElem(StandardComplex complex, RtfParElemKind kind)
        {
            StandardContent content = StandardDestinationProcessor.addParElem(complex.getContent(), complex.getState(), RtfParElem.create(complex.getState().getCurFont(), kind));
            return complex.setContent(content);
        }

        /// <summary>
        /// Appends a paragraph element in the current font as an element of its own, never joined
        /// with the one before.
        /// </summary>
        public static StandardComplex addNewParElem(StandardComplex complex, RtfParElemKind kind)
        {
            StandardContent content = complex.getContent();
            RtfParElem elem = RtfParElem.create(complex.getState().getCurFont(), kind);
            return complex.setContent(content.setCurParElems(content.getCurParElems().add(elem)));
        }
    }
}
