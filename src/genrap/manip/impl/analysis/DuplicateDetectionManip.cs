using genrap.manip.impl.helpers;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.analysis
{
    /// <summary>
    /// Detects duplicates over grid.
    /// </summary>
    public class DuplicateDetectionManip
    {
        /// <summary>
        /// Macro to get duplicates detection chart.
        /// </summary>
        /// <param name="caret">Caret.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="rs">Report to perform operations.</param>
        /// <param name="detectExpr">Expression to get duplicates on.</param>
        /// <param name="breaks">Line breaks.</param>
        /// <param name="carets">Stack of carets.</param>
        /// <param name="style">Style</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <returns>Result of manipulation.</returns>
        public static ManipResult detectDuplicate(RSCaret caret, ERSchema erschema, ReportSchema rs, GroupByExpr detectExpr,
            RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style, Manipulator manip)
        {
            // When the caret is not in a grid, this result keeps the report, breaks and carets
            // unchanged.
            ManipResult result = ManipResult.create(rs, breaks, CaretResult.createCaret(caret), carets, ExprResult.createFromSel());

            RSGrid grid = manip.getSelManip().tryGetRSGrid(rs, RSSel.createCaret(caret));
            if (grid == null)
            {
                return result;
            }

            GroupByManip groupManip = manip.getGroupManip();
            // The count refers to the grid's iteration by its identifier, so each group counts the
            // rows of its own group within that iteration.
            ForExprVal expr = ForExprVal.createRef(grid.getBaseRef().getIdent());

            ValueExpr filter = createFilterExpr(expr);
            // The caller's filter is replaced, not combined, so only groups with more than one row
            // remain, which are the duplicates.
            detectExpr = detectExpr.setFilter(filter);
            return groupManip.groupByExpr(RSSel.createCaret(caret), erschema, rs, detectExpr, breaks, carets, style);
        }

        /// <summary>
        /// Creates filter expression.
        /// </summary>
        /// <param name="expr">Expression to create filter expression.</param>
        /// <returns>Filter expression.</returns>
        private static ValueExpr createFilterExpr(ForExprVal expr)
        {
            ValueExpr left = createLeft(expr);
            ValueExpr right = createConstOne();
            // The resulting filter is count > 1; a group with exactly one row has no duplicate and
            // is dropped.
            return ValueExpr.createBinaryExpr(BinaryValueExpr.create(left, right, BinaryExprKind.createCmp(CmpExprKind.createGt())));
        }

        /// <summary>
        /// Creates expression to compute the number of entries corresponding to each row.
        /// </summary>
        /// <param name="expr">Expression to create left expression.</param>
        /// <returns>Left expression.</returns>
        private static ValueExpr createLeft(ForExprVal expr)
        {
            return ValueExpr.createCountWithRef(expr);
        }

        /// <summary>
        /// Creates ValueExpr that is 1.
        /// </summary>
        /// <returns>ValueExpr is 1.</returns>
        private static ValueExpr createConstOne()
        {
            return ValueExpr.createConstVal(TypedValue.create("1", DataType.createInteger()));
        }
    }
}
