/*
 * Decides whether one position in a laid-out report comes at or before another, as a
 * java.lang.Boolean that can also be null when the order cannot be decided. The public entry
 * compares RSLinePtr positions and, on a tie, goes down through the line kind. The kinds are
 * before-element, paragraph, table row and grid row. Table and grid rows lead to per-column option
 * lists, whose comparison recurses back into the RSLinePtr comparison for each column. Kinds that
 * cannot be compared, or lists of different sizes, make GeomErr or Err raise an error instead of
 * giving an answer.
 */
using genrap.reportschema.selAndPtrs;
using ocean.common;
using genrap.reportschema;
using java.lang;
using genrap.geom.common;
using genrap.geom.intf.types;

namespace genrap.geom.pbreaks
{
    public class PBreaksComparator : object
    {
        /// <summary>
        /// The outer position decides first. For example, positions 3 and 5 give TRUE and 5 and 3
        /// give FALSE. Only equal positions go on to compare the lines inside that position, and
        /// that comparison may give null.
        /// </summary>
        public static Boolean tryIsBeforeOrEqual(RSLinePtr old, RSLinePtr changed)
        {
            Boolean rv;
            if (old.getPos() < changed.getPos())
                rv = Boolean.TRUE;
            else if (old.getPos() > changed.getPos())
                rv = Boolean.FALSE;
            else
                rv = tryIsBeforeOrEqual(old.getLine(), changed.getLine());
            return rv;
        }

        /// <summary>
        /// Compares two lines that share a position. A before-element line counts as earlier than
        /// any grid, table or paragraph line. Otherwise both lines must be of the same kind, and
        /// the kind-specific overload is used.
        /// </summary>
        private static Boolean tryIsBeforeOrEqual(LineType old, LineType changed)
        {
            Boolean rv;
            // When the changed line is a before-element, the answer is TRUE only if old is also a
            // before-element, so an equal pair counts as before-or-equal.
            if (changed.isBeforeElem())
                return new Boolean(isBeforeElem(old));

            // Past this point, changed must be a content line, so any other kind raises an error.
            if (!(changed.isGridLine() || changed.isTableLine() || changed.isPar()))
                throw GeomErr.err();

            if (old.isBeforeElem())
                rv = Boolean.TRUE;
            else if (old.isGridLine())
            {
                // tryAsGrid gives null when changed is another known kind, and errN is applied to
                // that value before the grid comparison uses it. The table and paragraph branches
                // below follow the same pattern.
                GridRowLinePtr second = tryAsGrid(changed);
                GeomErr.errN(second);
                rv = tryIsBeforeOrEqual(old.asGridLine(), second);
            }
            else if (old.isTableLine())
            {
                TableRowLinePtr second = tryAsTable(changed);
                GeomErr.errN(second);
                rv = tryIsBeforeOrEqual(old.asTableLine(), second);
            }
            else if (old.isPar())
            {
                ParLinePtr second = tryAsPar(changed);
                GeomErr.errN(second);
                rv = new Boolean(isBeforeOrEqual(old.asPar(), second));
            }
            else
                throw GeomErr.err();
            return rv;
        }

        /// <summary>
        /// Classifies the old line when the changed one is a before-element: any content line gives
        /// false, a before-element gives true, and any other kind raises an error.
        /// </summary>
        private static bool isBeforeElem(LineType type)
        {
            if (type.isGridLine() || type.isTableLine() || type.isPar())
                return false;
            else if (type.isBeforeElem())
                return true;
            else
                throw GeomErr.err();
        }

        /// <summary>
        /// Orders by paragraph position, then by the element within the paragraph. Equal positions
        /// give true.
        /// </summary>
        private static bool isBeforeOrEqual(ParLinePtr first, ParLinePtr second)
        {
            if (first.getParPos() < second.getParPos())
                return true;
            else if (first.getParPos() > second.getParPos())
                return false;
            ParLineElemPtr fstElem = first.getElemPos();
            ParLineElemPtr sndElem = second.getElemPos();
            // Both elements must be text or both must be other. A mixed pair raises an error
            // because the two kinds have no common ordering.
            if (fstElem.isText())
            {
                if (sndElem.isText())
                    return (fstElem.asText() > sndElem.asText()) ? false : true;
                else if (sndElem.isOther())
                    throw GeomErr.err();
                else
                    throw Err.errM(sndElem);
            }
            else if (fstElem.isOther())
            {
                if (sndElem.isText())
                    throw GeomErr.err();
                else if (sndElem.isOther())
                    return (fstElem.asOther() > sndElem.asOther()) ? false : true;
                else
                    throw Err.errM(sndElem);
            }
            else
                throw GeomErr.err();
        }

        /// <summary>
        /// Table rows are ordered by row index first. For the same row, the cells are walked in
        /// parallel, and each pair must have matching column and row.
        /// </summary>
        private static Boolean tryIsBeforeOrEqual(TableRowLinePtr first, TableRowLinePtr second)
        {
            int fstRow = first.getRow();
            int sndRow = second.getRow();
            if (fstRow < sndRow)
                return Boolean.TRUE;
            else if (fstRow > sndRow)
                return Boolean.FALSE;
            GeomErr.ensure(first.getCellLines().size()
                == second.getCellLines().size());
            RSLinePtrOptions fstCols = RSLinePtrOptions.EMPTY;
            RSLinePtrOptions sndCols = RSLinePtrOptions.EMPTY;
            for (int i = 0; i < first.getCellLines().size(); ++i)
            {
                CellLinePtr fstLine = first.getCellLines().@get(i);
                CellLinePtr sndLine = second.getCellLines().@get(i);
                GeomErr.ensure(fstLine.getCol() == sndLine.getCol());
                GeomErr.ensure(fstLine.getRow() == sndLine.getRow());
                CellLinePtrKind fstKind = fstLine.getKind();
                // If the first cell is still at its begin, it tells nothing about order and is
                // skipped, whatever the second cell's kind.
                if (fstKind.isBegin())
                    continue;
                else if (fstKind.isInside())
                {
                    CellLinePtrKind sndKind = sndLine.getKind();
                    // A first cell inside its content while the second is only at its begin means
                    // the first is later, so the answer is FALSE.
                    if (sndKind.isBegin())
                        return Boolean.FALSE;
                    else if (sndKind.isInside())
                    {
                        fstCols = fstCols.add(fstKind.asInside());
                        sndCols = sndCols.add(sndKind.asInside());
                        continue;
                    }
                    else
                        throw Err.errM(sndKind);
                }
                else
                    throw Err.errM(fstKind);
            }
            // Only columns where both cells were inside are compared. If every first cell was at
            // begin, both lists are empty and the result is TRUE.
            return tryIsBeforeOrEqual(fstCols, sndCols);
        }


        /// <summary>
        /// Grid rows are ordered by row index. On the same index, a before-row pointer counts as
        /// earlier than an inside-row pointer. Two inside rows are compared column by column.
        /// </summary>
        private static Boolean tryIsBeforeOrEqual(GridRowLinePtr first, GridRowLinePtr second)
        {
            int fstRow = getRowIx(first);
            int sndRow = getRowIx(second);
            if (fstRow < sndRow)
                return Boolean.TRUE;
            else if (fstRow > sndRow)
                return Boolean.FALSE;
            if (first.isInsideRow())
            {
                RSLinePtrOptions fstCols = first.asInsideRow().getCols();
                if (second.isInsideRow())
                {
                    RSLinePtrOptions sndCols = second.asInsideRow().getCols();
                    return tryIsBeforeOrEqual(fstCols, sndCols);
                }
                else if (second.isBeforeRow())
                    return Boolean.FALSE;
                else
                    throw GeomErr.err();
            }
            else if (first.isBeforeRow())
                return Boolean.TRUE;
            else
                throw GeomErr.err();
        }

        /// <summary>
        /// An inside row carries its index in the row object, while a before-row pointer is itself
        /// the index.
        /// </summary>
        private static int getRowIx(GridRowLinePtr ptr)
        {
            if (ptr.isInsideRow())
                return ptr.asInsideRow().getRow();
            else if (ptr.isBeforeRow())
                return ptr.asBeforeRow();
            else
                throw GeomErr.err();
        }

        /// <summary>
        /// Combines per-column comparisons into one answer that holds for every decided column. For
        /// example, TRUE with TRUE gives TRUE, while TRUE with FALSE disagree and give null. In a
        /// pair, a line counts as later than none.
        /// </summary>
        private static Boolean tryIsBeforeOrEqual(
            RSLinePtrOptions first, RSLinePtrOptions second)
        {
            bool one = true;
            GeomErr.ensure(first.size() == second.size());
            // forAll stays null until the first decided column. If every pair is none with none,
            // the method returns null.
            Boolean forAll = null;
            if (second.size() == 0)
                return Boolean.TRUE;
            for (int i = 0; i < first.size(); ++i)
            {
                RSLinePtrOption fstOpt = first.@get(i);
                RSLinePtrOption sndOpt = second.@get(i);
                Boolean thisOne;
                if (fstOpt.isLine())
                {
                    if (sndOpt.isLine())
                        thisOne = tryIsBeforeOrEqual(fstOpt.asLine(), sndOpt.asLine());
                    else if (sndOpt.isNone())
                        thisOne = Boolean.TRUE;
                    else
                        throw GeomErr.err();
                }
                else if (fstOpt.isNone())
                {
                    if (sndOpt.isLine())
                        thisOne = Boolean.FALSE;
                    else if (sndOpt.isNone())
                        continue;
                    else
                        throw GeomErr.err();
                }
                else
                    throw GeomErr.err();
                // An undecidable column makes the whole result undecidable.
                if ((object)thisOne == null)
                    return null;
                // With one set to true, forAll XOR one equals thisOne exactly when forAll and
                // thisOne differ, so a disagreement returns null.
                if ((object)forAll == null)
                    forAll = thisOne;
                else if ((forAll.booleanValue() ^ one) == thisOne.booleanValue())
                    return null;
            }
            return forAll;
        }

        /// <summary>
        /// The three tryAs helpers return the requested kind, null for any of the other three known
        /// kinds, or raise an error for an unknown kind.
        /// </summary>
        private static ParLinePtr tryAsPar(LineType changed)
        {
            ParLinePtr second;
            if (changed.isGridLine() || changed.isTableLine() || changed.isBeforeElem())
                second = null;
            else if (changed.isPar())
                second = changed.asPar();
            else
                throw Err.errM(changed);
            return second;
        }

        private static TableRowLinePtr tryAsTable(LineType changed)
        {
            TableRowLinePtr second;
            if (changed.isGridLine() || changed.isPar() || changed.isBeforeElem())
                second = null;
            else if (changed.isTableLine())
                second = changed.asTableLine();
            else
                throw Err.errM(changed);
            return second;
        }

        private static GridRowLinePtr tryAsGrid(LineType changed)
        {
            GridRowLinePtr second;
            if (changed.isTableLine() || changed.isPar() || changed.isBeforeElem())
                second = null;
            else if (changed.isGridLine())
                second = changed.asGridLine();
            else
                throw Err.errM(changed);
            return second;
        }
    }
}
