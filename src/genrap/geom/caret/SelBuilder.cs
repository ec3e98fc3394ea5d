// Builds selection pointers and selections inside one content (the context given at creation):
// paragraph, table-row, grid-row, page-break and chart pointers, and normal, table and grid
// selections.
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret
{
    public class SelBuilder
    {
        private readonly RSReportContPtr context;

        public SelBuilder(RSReportContPtr context)
        {
            this.context = context;
        }

        public static RSSel mkCaretSel(RSCaret caret)
        {
            return RSSel.createCaret(caret);
        }

        public virtual RSSelPtr mkParTextPtr(int pos, int parPos, int charPos)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.mkTextElem(parPos, charPos)));
        }

        public virtual RSSelPtr mkParOtherPtr(int pos, int parPos)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(parPos)));
        }

        public virtual RSSelPtr mkParEndPtr(int pos)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createParEnd()));
        }

        public virtual RSSelPtr mkTablePtr(int pos, int row)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
        }

        /// <summary>
        /// The row pointer for a cell edge: a normal selection takes whole rows, so a cell spanning
        /// rows points at its first row when it begins the selection and at its last row when it
        /// ends it.
        /// </summary>
        public virtual RSSelPtr mkTablePtr(RSTable table, int pos, int row, int col, bool begin)
        {
            int r = begin
                ? genrap.geom.common.NormalTableRowSelHelper.getRowStart(table, row, col)
                : genrap.geom.common.NormalTableRowSelHelper.getRowEnd(table, row, col);
            return mkTablePtr(pos, r);
        }

        public virtual RSSelPtr mkGridPtr(int pos, RSIterRow row)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createGridRow(row));
        }

        public virtual RSSelPtr mkPageBrPtr(int pos)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createPageBr());
        }

        /// <summary>
        /// A chart is one position, the same whether it begins or ends a selection.
        /// </summary>
        public virtual RSSelPtr mkChartPtr(int pos, bool first)
        {
            return RSSelPtr.create(pos, RSSelElemPtr.createChart());
        }

        public virtual RSSel mkNormalSel(RSSelPtr begin, RSSelPtr end)
        {
            return RSSel.createNormal(RSNormalSel.create(context, begin, end));
        }

        public virtual RSSel mkTableSel(int pos, int beginRow, int beginCol, int endRow, int endCol)
        {
            return RSSel.createTable(RSTableSel.create(RSContentElemPtr.create(context, pos), RSTableSelPtr.create(beginRow, beginCol), RSTableSelPtr.create(endRow, endCol)));
        }

        public virtual RSSel mkGridSel(int pos, int beginCol, RSIterRow beginRow, int endCol, RSIterRow endRow)
        {
            return RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(context, pos), RSGridSelPtr.create(beginCol, beginRow), RSGridSelPtr.create(endCol, endRow)));
        }
    }
}
