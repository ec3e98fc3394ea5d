/*
 * Builds carets at the start or end of a report part straight from the schema, without layout
 * nodes. Both public methods form a prefix from the part kind and RSContentPtr.EMPTY, then read
 * that part's content. Empty content gives an empty-content caret; both methods pass true for it.
 * A start caret goes inside the first element. For a paragraph that is the left side of its first
 * item, or the paragraph end when it has no items. Tables, grids, page breaks and charts get a
 * before-element caret. An end caret is always after the last element, whatever its kind.
 */
using ocean.common;
using genrap.geom.common;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.helper
{
    public class CaretMaker
    {
        public static RSCaret createAtBeginOfDoc(ReportSchema rs, ReportElemPtr kind)
        {
            RSReportContPtr ptr = getCaretPrefix(kind);
            RSContent cont = ContentHelper.getContent(rs, kind);
            RSCaret caret;
            if (cont.getElems().size() == 0)
            {
                caret = RSCaret.create(ptr, RSCaretPtr.createEmptyContent(true));
            }
            else
            {
                caret = createAtBeginOfContentElem(ptr, 0, cont.getElems().get(0));
            }
            return caret;
        }

        private static RSCaret createAtBeginOfContentElem(RSReportContPtr ptr, int pos, RSContentElem elem)
        {
            // Wraps the element-level position with the element's index pos, inside the prefix's
            // content.
            return RSCaret.create(ptr, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, createAtBeginOfContentElem
                  (elem))));
        }

        /// <summary>
        /// An element kind not listed here throws Err.errM.
        /// </summary>
        public static RSCaretElemPtr createAtBeginOfContentElem(RSContentElem elem)
        {
            if (elem.isPar())
            {
                return RSCaretElemPtr.createPar(createAtBeginOfRSParElems(elem.asPar().getElems()));
            }
            else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
            {
                return RSCaretElemPtr.createBeforeElem();
            }
            else
            {
                throw Err.errM(elem);
            }
        }

        private static RSCaretParPtr createAtBeginOfRSParElems(RSParElems elems)
        {
            // A paragraph with no items puts the caret at its end.
            if (elems.size() == 0)
            {
                return RSCaretParPtr.createParEnd();
            }
            else
            {
                return RSCaretParPtr.createInside(RSCaretElemPar.create(0, createAtBeginOfParElemKind(elems.get(0).getKind
                       ())));
            }
        }

        private static RSParElemPtr createAtBeginOfParElemKind(RSParElemKind r)
        {
            // Text starts at character 0 on the left side. The other listed item kinds get the
            // left side of the item. Any other kind throws.
            if (r.isText())
            {
                return RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
            }
            else if (r.isExpr() || r.isImage() || r.isBr() || r.isHTab() || r.isNbsp() || r.isAnchor() || r.isBarcode
                          ())
            {
                return RSParElemPtr.createOther(Side.createLeft());
            }
            else
            {
                throw Err.errM(r);
            }
        }

        private static RSReportContPtr getCaretPrefix(ReportElemPtr kind)
        {
            // Pairs the part kind with an empty content path, so the caret addresses the part's
            // own content that ContentHelper.getContent reads.
            return RSReportContPtr.create(kind, RSContentPtr.EMPTY);
        }

        public static RSCaret createEndOfDoc(ReportSchema rs, ReportElemPtr kind)
        {
            RSReportContPtr ptr = getCaretPrefix(kind);
            RSContent cont = ContentHelper.getContent(rs, kind);
            RSCaret caret;
            if (cont.getElems().size() == 0)
            {
                caret = RSCaret.create(ptr, RSCaretPtr.createEmptyContent(true));
            }
            else
            {
                // Uses the index of the last element, which is size minus 1.
                caret = createAtEndOfContentElem(ptr, cont.getElems().size() - 1, cont.getElems().get(cont.getElems
                       ().size() - 1));
            }
            return caret;
        }

        private static RSCaret createAtEndOfContentElem(RSReportContPtr ptr, int pos, RSContentElem elem)
        {
            // The element itself is not examined, so paragraphs get an after-element caret here as
            // well.
            return RSCaret.create(ptr, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createAfterElem
                  ())));
        }
    }
}
