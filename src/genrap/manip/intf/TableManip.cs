/*
 * Declares table and grid edits and the queries that go with them, all over a ReportSchema. Most
 * edits take an RSSel, but createTable takes an RSCaret, insertColAtEndGrid an RSContentElemPtr
 * and setRowHeight an RSReportContPtr. Each edit returns ManipResult and takes RSLinePtrs and
 * RSDualCaretArray.
 */
namespace genrap.manip.intf {
    using genrap.manip.intf.types;
    using genrap.reportschema;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Class representing table manipulator interface
    /// </summary>
    [JavaInterface]
    public interface TableManip {
        ManipResult createTable(ReportSchema rs, NewElemStyle style, RSBorderLine border, int columns, int rows, RSCaret caret,
                                   RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// The bool that picks the insert side comes last, after the carets; insertCol below places
        /// its bool the same way.
        /// </summary>
        ManipResult insertRow(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, bool isInsertedUnder);

        ManipResult insertCol(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, bool isInsertedAfter);

        ManipResult insertColAtEndGrid(RSContentElem value, RSContentElem title, ReportSchema rs, RSContentElemPtr contentElemPtr, RSLinePtrs breaks, RSDualCaretArray carets, bool isInsertedAfter);

        ManipResult mergeCells(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

        ManipResult splitCell(ReportSchema report, RSSel sel, int rows, int cols, RSLinePtrs breaks, RSDualCaretArray carets);

        /// <summary>
        /// canMergeCells and canSplitCell let a caller ask before calling mergeCells or splitCell,
        /// but nothing in the interface forces that order.
        /// </summary>
        bool canMergeCells(ReportSchema report, RSSel sel);

        CanSplit canSplitCell(ReportSchema report, RSSel sel);

        bool isInsideTable(RSSel sel);

        bool isInsideGrid(RSSel sel);

        /// <summary>
        /// Has the same signature as SelManip.isInsideSomeGrid, so a single public method can
        /// implement both.
        /// </summary>
        bool isInsideSomeGrid(RSSel sel);

        /// <summary>
        /// Returns the RSColsWidth type that changeTableGridColsWidth takes as its last argument,
        /// so widths can be read, adjusted and passed back.
        /// </summary>
        RSColsWidth getTableGridCols(ReportSchema rs, RSSel sel);

        ManipResult changeTableGridColsWidth(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets,
                                                RSColsWidth colsWidth);

        /// <summary>
        /// Yields an RSRowsHeightArray, while setRowsHeight takes a single RSRowsHeight.
        /// </summary>
        RSRowsHeightArray tryGetTableRowHeight(ReportSchema rs, RSSel sel);

        ManipResult setRowHeight(ReportSchema rs, RSReportContPtr ptr, int pos, int row, Length length, RSLinePtrs breaks,
                                    RSDualCaretArray carets);
        ManipResult setRowsHeight(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, RSRowsHeight height);
    }
}
