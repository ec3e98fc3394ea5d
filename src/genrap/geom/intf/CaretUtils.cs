/*
 * Declares caret and selection operations over a ReportWithData. It converts between CaretPos and
 * RSSel, orders and compares carets, and builds select-all and document-start positions. It
 * repairs positions against a page count and selects charts or grid columns; extendGridSelection
 * also takes the previous CaretPos and a GeomDoc.
 */
using com.ms.vjsharp.cor;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.intf
{
    [JavaInterface]
    public interface CaretUtils
    {
        RSSel interpretCaretAsSelection(ReportWithData rd, CaretPos caret);

        CaretPos interpretCaretAsOrderedCaret(ReportWithData report, CaretPos caret);

        CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2);

        CaretPos getSelectAllCaretPos(ReportWithData report, ReportElemPtr kind);

        RSCaret getDocBeginCaret(ReportWithData report, ReportElemPtr kind);

        CaretPos extractCaretPosFromRSSel(ReportWithData rd, RSSel sel);

        CaretPos repairCaretPos(ReportWithData rd, CaretPos caret, int pagesCount);

        CaretPos repairCaretPosPageRefs(ReportWithData rd, CaretPos cp, int pagesCount);

        CaretPos trySelectChart(RSCaret caret, ReportWithData rd);

        CaretPos extendGridSelection(ReportWithData rd, CaretPos oldCaretPos, GeomDoc geomDoc, RSContentElemPtr gridPtr, int col
            );

        CaretPos getSelectGridColCaretPos(ReportWithData rd, GeomDoc geom, RSContentElemPtr gridPtr, int col);
    }
}
