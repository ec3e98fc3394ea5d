// Interprets a caret pair as a report selection: a bare caret when both ends coincide, otherwise
// the selection in the innermost content holding both ends (normal, table-cell or grid), built
// by ContentContext.
using genrap.geom.intf.types;
using genrap.geom.rdom.@base;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.sel
{
    public class CaretSelection
    {
        public static RSSel getRSSel(ReportWithData rd, CaretPos caret)
        {
            return getRSSel(new Report(rd), caret);
        }

        public static RSSel getRSSel(Report report, CaretPos caret)
        {
            CaretPos ordered = order(caret);
            RSCaret beg = ordered.getBeg();
            RSCaret end = ordered.getEnd();
            if (genrap.geom.caret.ptr.CaretCompare.cmpCaret(beg, end).isEqual())
            {
                return RSSel.createCaret(beg);
            }
            RSReportContPtr prefix1 = beg.getPrefix();
            RSReportContPtr prefix2 = end.getPrefix();
            // A selection cannot run from one part of the report (body, header, footer) into
            // another; the caret stays where the selection ends.
            if (!prefix1.getKind().eq(prefix2.getKind()))
            {
                return RSSel.createCaret(end);
            }
            RSContentPtr path1 = prefix1.getPtr();
            RSContentPtr path2 = prefix2.getPtr();
            int common = 0;
            while (common < path1.size() && common < path2.size() && path1.get(common).eq(path2.get(common)))
            {
                common++;
            }
            RSContentPtr commonPath = path1;
            while (commonPath.size() > common)
            {
                commonPath = commonPath.remove(commonPath.size() - 1);
            }
            ContentContext ctx = new ContentContext(report, prefix1.setPtr(commonPath));
            bool begHere = path1.size() == common;
            bool endHere = path2.size() == common;
            if (begHere && endHere)
            {
                return ctx.getSel(beg.getSufix(), end.getSufix());
            }
            else if (begHere)
            {
                return ctx.getSel(beg.getSufix(), path2.get(common));
            }
            else if (endHere)
            {
                return ctx.getSel(path1.get(common), end.getSufix());
            }
            else
            {
                return ctx.getSel(path1.get(common), path2.get(common));
            }
        }

        /// <summary>
        /// The same two ends with the earlier one first.
        /// </summary>
        public static CaretPos getOrderedCaretPos(ReportWithData rd, CaretPos caret)
        {
            return order(caret);
        }

        private static CaretPos order(CaretPos caret)
        {
            if (genrap.geom.caret.ptr.CaretCompare.cmpCaret(caret.getBeg(), caret.getEnd()).isGreater())
            {
                return CaretPos.create(caret.getEnd(), caret.getBeg());
            }
            return caret;
        }
    }
}
