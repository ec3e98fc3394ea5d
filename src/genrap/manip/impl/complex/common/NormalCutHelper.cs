// Where a normal selection's ends sit in a paragraph: at its very start, at its end mark, or
// inside it; decides whether paragraphs at the edges of a cut are taken whole.
using genrap.manip.impl.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.complex.common
{
    public class NormalCutHelper
    {
        /// <summary>
        /// The selection begins at the paragraph's start (its first element, first character), so
        /// it takes the paragraph from the left in full. In an empty paragraph only the end mark
        /// is left, which is its start too.
        /// </summary>
        public static bool isLeftParCut(RSSelParPtr ptr, RSPar par)
        {
            if (ptr.isParEnd())
            {
                return par.getElems().size() == 0;
            }
            else if (ptr.isTextElem())
            {
                return ptr.asTextElem().getParElemPos() == 0 && ptr.asTextElem().getCharPos() == 0;
            }
            else if (ptr.isOtherElem())
            {
                return ptr.asOtherElem() == 0;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The selection ends at the paragraph's end mark, so it takes the paragraph to the right
        /// in full.
        /// </summary>
        public static bool isRightParCut(RSSelParPtr ptr, RSPar par)
        {
            return ptr.isParEnd();
        }

        /// <summary>
        /// The begin of a selection is at the start of a paragraph.
        /// </summary>
        public static bool isLeftAtBeginPar(RSSelPtr begin, RSContent content)
        {
            RSSelElemPtr elemPtr = begin.getElemPtr();
            if (!elemPtr.isPar())
            {
                return false;
            }
            RSContentElem elem = content.getElems().get(begin.getPos());
            if (!elem.isPar())
            {
                throw ManipErrors.inconsistentSchema();
            }
            return isLeftParCut(elemPtr.asPar(), elem.asPar());
        }

        /// <summary>
        /// The selection ends inside a paragraph, before its end mark, so the cut leaves a part of
        /// a paragraph (pasted back as paragraph text).
        /// </summary>
        public static bool isCutPar(RSSelElemPtr end)
        {
            return end.isPar() && !end.asPar().isParEnd();
        }
    }
}
