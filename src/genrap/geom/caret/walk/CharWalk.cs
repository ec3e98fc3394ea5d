/*
 * Moves a report caret by one character forward or backward on a laid-out page, and also
 * classifies what the caret points at. Each public entry creates a fresh walker that holds the
 * layout, the shift flag and the direction. The caret's path is then resolved top-down: content
 * node, element position, paragraph, paragraph element, character. At each level the walker either
 * steps inside that level or climbs to the enclosing one through the tryNextCharAfter… methods.
 * For tables and grids the climb moves to neighbouring cells, while root content ends the walk.
 * New carets come from CaretBuilder or Bounds, and a null result means there is no next position.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.geom.common;
using genrap.geom.impltypes;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.rdom.@base;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.geom.caret.ptr;
using genrap.geom.caret.locator;
using genrap.geom.caret.helper;
namespace genrap.geom.caret.walk
{
    /// <summary>
    /// A short-lived walker. Every public static entry builds its own instance, so the per-walk
    /// state (direction and starting caret) is never carried from one call into another.
    /// </summary>
    public class CharWalk
    {
        /// <summary>
        /// The layout that supplies the report (getRdom) and the laid-out grid regions used when
        /// stepping between grid rows.
        /// </summary>
        private readonly LPageObj layt;
        /// <summary>
        /// Selection mode. It changes the behaviour at the end of root content, on after-element
        /// carets, at empty content, and when leaving a grid or table forward.
        /// </summary>
        private readonly bool shift;
        /// <summary>
        /// Not readonly: when the walk enters a paragraph, the value is replaced by
        /// getFwdWithDirection. From then on, every later step of the same walk (including
        /// getBegin) uses the possibly inverted direction.
        /// </summary>
        private bool fwd;
        /// <summary>
        /// Set by tryNextChar(RSCaret) and read only by tryNextCharAfterRootContent. It lets that
        /// method return null instead of a caret equal to where the walk started.
        /// </summary>
        private RSCaret initialCaretOrNull;
        private CharWalk(LPageObj layt, bool shift, bool fwd)
        {
            this.layt = layt;
            this.shift = shift;
            this.fwd = fwd;
            initialCaretOrNull = null;
        }
        /// <summary>
        /// Returns the neighbouring caret in the fwd direction, or null when nothing lies in that
        /// direction.
        /// </summary>
        public static RSCaret tryMoveChar(LPageObj layt, RSCaret caret,
            bool shift, bool fwd)
        {
            CharWalk walk = new CharWalk(layt, shift, fwd);
            RSCaret
                result =
                    walk
                        .tryNextChar(
                        caret);
            return result;
        }

        private
            RSCaret
            tryNextChar(RSCaret caret)
        {
            //początkowy stan kursora
            initialCaretOrNull = caret;
            // The prefix is resolved to its content node here and the suffix is walked from that
            // node. This overload is also re-entered from the shift/after-element case, which
            // resets initialCaretOrNull to the intermediate caret.
            return
                tryNextChar(
                getReport().getContentNode(caret.getPrefix()),
                caret.getSufix());
        }
        /// <summary>
        /// shift and fwd only construct the walker; classification does not read them.
        /// </summary>
        public
          static
          CaretElemKind
          getCaretElemKind(LPageObj layt, RSCaret caret,
                bool shift, bool fwd)
        {
            //shift,fwd nieistotne
            CharWalk walk = new CharWalk(layt, shift, fwd);
            return
                walk.getCaretElemKind(caret);
                    
        }
        public
          static
          CaretElemKind
          getCaretElemKindForSelect(LPageObj layt, RSCaret caret,
                bool shift, bool fwd)
        {
            //shift,fwd nieistotne
            CharWalk walk = new CharWalk(layt, shift, fwd);
            return
                walk.getCaretElemKindForSelect(caret);
        }


        /// <summary>
        /// Unlike getCaretElemKind, this variant reports ParEnd as soon as pos equals the content
        /// size, before elemPtr is inspected. It does not normalise right-side pointers or require
        /// the left side, so a right-side text pointer is classified by the character at its own
        /// charPos.
        /// </summary>
        private
            CaretElemKind
            getCaretElemKindForSelect(RSCaret caret)
        {
            //pobranie zawartosci na ktorej pointuje wskaźnik
            ContentNode node = getReport().getContentNode(caret.getPrefix());
            RSCaretPtr ptr = caret.getSufix();
            if (ptr.isEmptyContent())
            {
                return CaretElemKind.createOther(
                    CaretOtherElemKind.createEmptyContent());
            }
            else if (ptr.isInside())
            {
                //int nie ma null
                int pos = ptr.asInside().getPos();
                RSCaretElemPtr elemPtr = ptr.asInside().getElemPtr();
                // A position equal to the element count is treated as the end of the content and
                // reported as paragraph end.
                if (pos == node.size())
                {
                    return CaretElemKind.createOther(
                        CaretOtherElemKind.createParEnd());
                }
                else if (elemPtr.isAfterElem())
                {
                    return CaretElemKind.createOther(
                        CaretOtherElemKind.createBeforeOrAfterElem());
                }
                else if (elemPtr.isBeforeElem())
                {
                    return CaretElemKind.createOther(
                        CaretOtherElemKind.createBeforeOrAfterElem());
                }
                else if (elemPtr.isPar())
                {
                    ParNode par = node.getElem(pos).asPar();
                    RSCaretParPtr parPtr = elemPtr.asPar();
                    if (parPtr.isParEnd())
                    {
                        return CaretElemKind.createOther(
                            CaretOtherElemKind.createParEnd());
                    }
                    else if (parPtr.isInside())
                    {
                        RSCaretElemPar par2 = parPtr.asInside();
                        ParElemNode elem = par.getElem(par2.getParPos());
                        RSParElemPtr parElemPtr = par2.getParElemPtr();
                        // Text that is empty, or that tryGetText returns as null (length 0), is
                        // reported as empty content. Otherwise the character at charPos is
                        // classified with StringHelper.isWhitespace.
                        if (parElemPtr.isTextPos())
                        {
                            int txtLen = getTextLength(elem);
                            if (txtLen == 0)
                            {
                                return CaretElemKind.createOther(
                                    CaretOtherElemKind.createEmptyContent());
                            }
                            else
                            {
                                int pos2 =
                                    parElemPtr.asTextPos().getCharPos();
                                string txt = elem.tryGetText();
                                ocean.common.Err.errN(txt);
                                // Indexed directly, so charPos must lie inside the text; Err.errN
                                // above is applied to the text before it is indexed.
                                char c = txt[pos2];
                                if (ocean.common.StringHelper.isWhitespace(c))
                                {
                                    return CaretElemKind.createWhiteSpace(c);
                                }
                                else
                                {
                                    return CaretElemKind.createNonwhiteSpace(c);
                                }
                            }
                        }
                        else if (parElemPtr.isOther())
                        {
                            return CaretElemKind.createOther(
                                CaretOtherElemKind.createElement());
                        }
                        else
                        {
                            //impossible!
                            throw GeomErr.err();
                        }
                    }
                    else
                    {
                        //impossible!
                        throw GeomErr.err();
                    }
                }
                else
                {
                    //impossible!
                    throw GeomErr.err();
                }
            }
            else
            {
                //impossible!
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// Classifies the position after normalising it with convSideToLeft. A right-side pointer
        /// is read as the left side of what follows it. Example: the right side of character 2 in a
        /// 5-letter word is read as character 3. The right side of the last character becomes the
        /// next element, or ParEnd when no element follows.
        /// </summary>
        private
            CaretElemKind
            getCaretElemKind(RSCaret caret)
        {
            //pobranie zawartosci na ktorej pointuje wskaźnik
            ContentNode node = getReport().getContentNode(caret.getPrefix());
            RSCaretPtr ptr = caret.getSufix();
            if (ptr.isEmptyContent())
            {
                return CaretElemKind.createOther(
                    CaretOtherElemKind.createEmptyContent());
            }
            else if (ptr.isInside())
            {
                //int nie ma null
                int pos = ptr.asInside().getPos();
                RSCaretElemPtr elemPtr = ptr.asInside().getElemPtr();
                if (elemPtr.isAfterElem())
                {
                    return CaretElemKind.createOther(
                        CaretOtherElemKind.createBeforeOrAfterElem());
                }
                else if (elemPtr.isBeforeElem())
                {
                    return CaretElemKind.createOther(
                        CaretOtherElemKind.createBeforeOrAfterElem());
                }
                else if (elemPtr.isPar())
                {
                    ParNode par = node.getElem(pos).asPar();
                    RSCaretParPtr parPtr
                        = convSideToLeft(par, elemPtr.asPar());
                    if (parPtr.isParEnd())
                    {
                        return CaretElemKind.createOther(
                            CaretOtherElemKind.createParEnd());
                    }
                    else if (parPtr.isInside())
                    {
                        RSCaretElemPar par2 = parPtr.asInside();
                        ParElemNode elem = par.getElem(par2.getParPos());
                        RSParElemPtr parElemPtr = par2.getParElemPtr();
                        if (parElemPtr.isTextPos())
                        {
                            // After normalisation the text pointer must be on the left side; a
                            // right side reaching here throws GeomErr.
                            ensureLeftOrDie(parElemPtr.asTextPos().getSide());
                            int txtLen = getTextLength(elem);
                            if (txtLen == 0)
                            {
                                return CaretElemKind.createOther(
                                    CaretOtherElemKind.createEmptyContent());
                            }
                            else
                            {
                                int pos2 =
                                    parElemPtr.asTextPos().getCharPos();
                                string txt = elem.tryGetText();
                                ocean.common.Err.errN(txt);
                                char c = txt[pos2];
                                if (ocean.common.StringHelper.isWhitespace(c))
                                {
                                    return CaretElemKind.createWhiteSpace(c);
                                }
                                else
                                {
                                    return CaretElemKind.createNonwhiteSpace(c);
                                }
                            }
                        }
                        else if (parElemPtr.isOther())
                        {
                            ensureLeftOrDie(parElemPtr.asOther());
                            return CaretElemKind.createOther(
                                CaretOtherElemKind.createElement());
                        }
                        else
                        {
                            //impossible!
                            throw GeomErr.err();
                        }
                    }
                    else
                    {
                        //impossible!
                        throw GeomErr.err();
                    }
                }
                else
                {
                    //impossible!
                    throw GeomErr.err();
                }
            }
            else
            {
                //impossible!
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// Dispatches on the top-level pointer kind: empty content, or a position inside the
        /// content's element list.
        /// </summary>
        private
            RSCaret
            tryNextChar
            (ContentNode node,
                RSCaretPtr ptr)
        {
            //rozpatruj sytuacje wg zawartosci
            if (ptr.isEmptyContent())
            {

                //jesli node i pusta zawartosc to nie ma nic
                if (node.size() == 0)
                {
                    // With shift and forward, an empty-content pointer whose flag is true moves to
                    // the same node with the flag cleared. In every other case, including a flag
                    // that is already false, the walk leaves the content.
                    if (shift == true)
                    {
                        bool t = ptr.asEmptyContent();
                        if (t == true && fwd == true)
                        {
                            return RSCaret.create(node.getPtr(), RSCaretPtr.createEmptyContent(false));
                        }
                    }
                    // An empty-content pointer is accepted only for a node with zero elements. A
                    // non-empty node with such a pointer throws.
                    return tryNextCharAfterContentOrAfterContent(node);
                }
                else
                {
                    //not possible!
                    throw GeomErr.err();
                }
            }
            else if (ptr.isInside())
            {
                //przejdź do sprawdzania wskaźników
                return tryNextChar(node, ptr.asInside().getPos(),
                    ptr.asInside().getElemPtr());
            }
            else
            {
                //not possible!
                throw GeomErr.err();
            }
        }

        /**TECHNICZNE SPRAWDZANIE KURSORA W ZALEZNOSCI OD PRZECHODZONEGO OBSZARU**/

        private RSCaret tryNextCharAfterContent(ContentNode node)
        {
            // A null edge means this content is the report root. Otherwise the edge tells which
            // grid or table cell the content fills, and at what position the owning element sits.
            RSContentEdge edgeOrNull = node.tryGetEdge();
            if (edgeOrNull == null)
            {

                return tryNextCharAfterRootContent(node);
            }
            else
            {
                RSContentElemEdge fromElem = edgeOrNull.getElemEdge();
                int fromPos = edgeOrNull.getPos();
                if (fromElem.isGrid())
                {
                    return
                        tryNextCharAfterGridContent(node, fromPos, fromElem
                            .asGrid());
                }
                else if (fromElem.isTable())
                {
                    return
                        tryNextCharAfterTableContent(node, fromPos, fromElem
                            .asTable());
                }
                else
                {
                    //not possible!
                    throw GeomErr.err();
                }
            }
        }

        /// <summary>
        /// Scans table cells in reading order starting from the edge's cell, skipping covered
        /// cells. Column overflow wraps to the first or last column and moves one row. Example:
        /// with 3 columns, forward from (col 2, row 0) becomes col 3, which wraps to col 0, row 1.
        /// Moving past the first or last row leaves the table.
        /// </summary>
        private RSCaret tryNextCharAfterTableContent(ContentNode node,
            int pos, RSTableEdge edge)
        {
            //(1) poszukaj elementu
            ContentElemNode parentOrNull = node.tryGetParent();
            if (parentOrNull == null)
            {
                // Content without a parent element is not inside a table, so no move is possible.
                return null;
            }
            else
            {
                //(2) znajdz gdzie zakończyć
                TableNode table = parentOrNull.asTable();
                int col = edge.getCol();
                int row = edge.getRow();
                while (true)
                {
                    col += fwd ? +1 : -1;
                    if (col < 0 || col >= table.getNumCols())
                    {
                        col = fwd ? 0 : (table.getNumCols() - 1);
                        row += fwd ? +1 : -1;
                    }
                    if (row < 0 || row >= table.getNumRows())
                    {
                        // No cell remains in this direction, so the walk continues after the whole
                        // table element in its enclosing content.
                        return tryNextCharAfterContentElem(table.getParent());
                    }
                    RSTableCellOption opt = table.getRS().getRows().get(row)
                        .getCells().get(col);
                    if (opt.isTableCell())
                    {
                        // Only non-covered cells are entered. tryGetCell must return a node for
                        // them, or Err.errN fails.
                        ContentNode toOrNull = table.tryGetCell(col, row);
                        ocean.common.Err.errN(toOrNull);
                        return getBegin(toOrNull);
                    }
                    else if (opt.isCovered())
                    {
                        //ignore!
                    }
                    else
                    {
                        //not possible!
                        throw ocean.common.Err.errM(opt);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a cell by row and column. Only a real table cell is returned; a covered slot or
        /// any other option throws.
        /// </summary>
        private static RSTableCell getCell(RSTable table, int row,
            int col)
        {

            RSTableCellOption cellOpt =
                table
                    .getRows()
                    .get(row)
                    .getCells()
                    .get(col);
            if (cellOpt.isTableCell())
            {
                return cellOpt.asTableCell();
            }
            else if (cellOpt.isCovered())
            {
                throw ocean.common.Err.err();
            }
            else
            {
                throw ocean.common.Err.errM(cellOpt);
            }
        }

        /// <summary>
        /// Grid rows are RSIterEdge values (header, detail, footer, page rows), so moving between
        /// rows depends on layout. First the column is stepped within the same row. On overflow the
        /// column resets to the first or last. Then the walk tries, in order: the next row in the
        /// current page region, a row on another page, the next detail row by index, and finally
        /// leaving the grid.
        /// </summary>
        private RSCaret tryNextCharAfterGridContent(ContentNode node,
            int pos, RSGridEdge edge)
        {
            //(1) poszukaj elementu
            ContentElemNode parentOrNull = node.tryGetParent();
            if (parentOrNull == null)
            {
                return null;
            }
            else
            {
                //(2) znajdz gdzie zakończyć
                GridNode grid = parentOrNull.asGrid();
                int col = edge.getCol();
                RSIterEdge row = edge.getRow();
                col += fwd ? +1 : -1;
                if (col >= 0 && col < grid.getNumCols())
                {
                    return
                        getBegin(grid.getCell(col, row));
                }
                col = fwd ? 0 : (grid.getNumCols() - 1);
                // getParentPtr drops the last path step so the pointer addresses the content that
                // holds the grid element. pos is the grid element's position inside it, taken from
                // the edge.
                GridRegion rgnOrNull = tryFindGridRegion(layt, getParentPtr(node), pos, row);
                if (rgnOrNull != null)
                {
                    RSIterEdge nextRowOrNull =
                        VerticalGridWalk
                            .tryGetNextGridRow(rgnOrNull, row, fwd,
                        grid.getNumRows());
                    if (nextRowOrNull == null)
                    {
                        // The current region has no neighbouring row, so the walk asks
                        // VerticalGridWalk for the matching row on an adjacent page.
                        nextRowOrNull =
                            VerticalGridWalk.tryGetAnotherPageRow(getRowIx(row),
                        rgnOrNull, fwd);
                    }
                    RSCaret resultOrNull =
                        tryGetResult(nextRowOrNull, grid, col);
                    if (resultOrNull != null)
                    {
                        return resultOrNull;
                    }
                }
                // Reached when no region holds the current row or the region lookups produced
                // nothing; the walk falls back to plain detail-row indexing.
                int rowIx = VerticalGridWalk.getNextDetailRow(row, fwd);
                if (rowIx >= 0 && rowIx < grid.getNumRows())
                {
                    return
                        getBegin(grid.getDetailCell(col, rowIx));
                }
                //nie ma wiecej wierszy
                //ponieważ jeżeli szukamy w kliencie, to możemy go opuścić!
                return tryNextCharAfterContentElem(grid.getParent());
            }
        }

        /// <summary>
        /// Null row gives null. Otherwise the row's index must lie in 0..numRows inclusive, and the
        /// caret begins the cell at column col of that row.
        /// </summary>
        private RSCaret tryGetResult(RSIterEdge nextRowOrNull, GridNode grid, int col)
        {
            if (nextRowOrNull != null)
            {
                int ix = getRowIx(nextRowOrNull);
                genrap.geom.common.GeomErr.ensure(
                    ix >= 0 && ix < grid.getNumRows() + 1);
                ContentNode nextOrNull = grid.getCell(col, nextRowOrNull);
                return getBegin(nextOrNull);
            }
            return null;
        }

        /// <summary>
        /// Returns the node's report pointer with its last path step removed. It assumes the path
        /// has at least one step.
        /// </summary>
        private RSReportContPtr getParentPtr(ContentNode node)
        {
            RSReportContPtr ptr = node.getPtr();
            RSContentPtr content = ptr.getPtr();
            return
                ptr.setPtr(content
                    .remove(content.size() - 1));
        }

        /// <summary>
        /// Finds the laid-out region of the element at pos and returns it only when the row index
        /// falls inside its rows. Example: rowFirst 4 and rowNum 3 give rowLast 6, so row indexes 4
        /// to 6 match and 7 gives null. The found element is taken as a grid.
        /// </summary>
        private static GridRegion tryFindGridRegion(LPageObj layt,
            RSReportContPtr ptr, int pos, RSIterEdge row)
        {
            int rowIx = getRowIx(row);
            ContentElemRegion contElemOrNull =
                ContentRegionFinder.tryFindContentElemRegion(layt, ptr, pos);
            if (contElemOrNull != null)
            {
                GridRegion rgn = contElemOrNull.asGrid();
                int rowFirst = rgn.getRgn().getRowFirst();
                int rowNum = rgn.getRgn().getRowNum();
                int rowLast = rowFirst + rowNum - 1;
                if (rowIx >= rowFirst && rowIx <= rowLast)
                {
                    return rgn;
                }
            }
            return null;
        }

        private RSCaret tryNextCharAfterContentElem(ContentElemNode node)
        {

            // Leaving a grid or table forward without shift stops on the after-element caret of
            // that grid or table instead of entering the next sibling.
            if ((node.isGrid() || node.isTable()) && fwd && !shift)
            {
                return mkAfterElem(node);
            }
            ContentNode parent = node.getParent();
            // Otherwise the walk moves to the sibling just after (forward) or just before
            // (backward) the element in its parent content.
            int parPos = node.getContentPos() + (fwd ? 1 : -1);
            return tryFirstCharOfElem(parent, parPos);
        }


        private RSCaret mkAfterElem(ContentElemNode node)
        {
            return CaretBuilder.mkCaret(node.getPtr().getContent(),
                CaretBuilder.mkAfterElem(node.getContentPos()));
        }

        private RSCaret mkBeforeElem(ContentElemNode node)
        {
            return CaretBuilder.mkCaret(node.getPtr().getContent(),
                CaretBuilder.mkBeforeElem(node.getContentPos()));
        }

        /// <summary>
        /// Collapses any row kind to its integer index. A kind outside the five listed throws.
        /// </summary>
        private static int getRowIx(RSIterEdge row)
        {
            if (row.isDetail()) return row.asDetail();
            else if (row.isFooter()) return row.asFooter();
            else if (row.isHeader()) return row.asHeader();
            else if (row.isPageFooter()) return row.asPageFooter();
            else if (row.isPageHeader()) return row.asPageHeader();
            else throw GeomErr.err();
        }

        /// <summary>
        /// At the edge of the root content no further element exists. Only a forward shift walk
        /// over non-empty content can still move: it goes to the caret after the last element. If
        /// the walk started exactly there, null is returned so the caret does not stay in place.
        /// </summary>
        private RSCaret tryNextCharAfterRootContent(ContentNode node)
        {
            if (fwd && shift && node.size() > 0)
            {
                RSCaret caretOrNull = CaretBuilder
                    .mkCaret(node.getPtr(), CaretBuilder.mkAfterElem(node
                    .size() - 1));
                RSCaret initOrNull = initialCaretOrNull;
                genrap.geom.common.GeomErr.errN(initOrNull);
                CaretCmpResult cmp =
                    CaretCompare.cmpCaret(initOrNull, caretOrNull);
                if (cmp.isEqual())
                {
                    return null;
                }
                else if (cmp.isGreater() || cmp.isLess())
                {
                    return caretOrNull;
                }
                else
                {
                    //not possible!
                    throw ocean.common.Err.err();
                }
            }
            return null;
        }

        /// <summary>
        /// A paragraph is a content element, so leaving it continues as leaving any element of its
        /// content.
        /// </summary>
        private RSCaret tryNextCharAfterPar(ParNode node)
        {
            ContentElemNode parentOrNull = node.getParent();
            return tryNextCharAfterContentElem(parentOrNull);
        }

        /// <summary>
        /// Steps from an element-level pointer. From an after-element caret, the target is element
        /// pos+1 forward or pos itself backward. From a before-element caret, it is pos forward or
        /// pos-1 backward.
        /// </summary>
        private RSCaret tryNextChar(ContentNode node, int pos,
            RSCaretElemPtr ptr)
        {
            if (ptr.isAfterElem())
            {
                RSCaret resOrNull =
                    tryNextCharOfElem(node, pos + (fwd ? 1 : 0), false);
                // With shift and forward, the caret found after an element is itself walked one
                // more step through the RSCaret overload.
                if (shift && fwd && resOrNull != null)
                {
                    return tryNextChar(resOrNull);
                }
                else
                {
                    return resOrNull;
                }
            }
            else if (ptr.isBeforeElem())
            {
                // The third argument is tryNextCharOfElem's own direction flag, not the field.
                // From a before-element caret, a page break or chart is landed after; from an
                // after-element caret (false above), it is landed before.
                return tryNextCharOfElem(node, pos - (fwd ? 0 : 1), true);
            }
            else if (ptr.isPar())
            {
                // The field is overwritten with the paragraph-adjusted direction before
                // descending, so a right-to-left paragraph reverses this and every later step.
                fwd = this.getFwdWithDirection(node.getElem(pos).asPar(), fwd);
                return tryNextChar(node.getElem(pos).asPar(), ptr.asPar());
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// For a position inside the content, a page break gets a before-element caret and any
        /// other element its bound from Bounds. Out-of-range positions leave the content.
        /// </summary>
        private RSCaret tryFirstCharOfElem(ContentNode node, int pos)
        {
            if (pos >= 0 && pos < node.size())
            {
                //nie ma przeskoku strony ani żadnych pustych wyrazow
                if (node.getElem(pos).isPageBr())
                {
                    if (node.size() > pos)
                    {
                        return mkBeforeElem(node.getElem(pos));
                    }
                    else
                    {
                        return tryNextCharAfterContentOrAfterContent(node);
                    }
                }
                return getBegin(node.getElem(pos));
            }
            return tryNextCharAfterContentOrAfterContent(node);
        }

        /// <summary>
        /// Like tryFirstCharOfElem, but it also treats charts as stop points. The fwd parameter
        /// shadows the field and only chooses between the before-element and after-element carets.
        /// getBegin still uses the field.
        /// </summary>
        private RSCaret tryNextCharOfElem(ContentNode node, int pos,
            bool fwd)
        {
            if (pos >= 0 && pos < node.size())
            {
                //jesli jest przeskok strony to znów robimy 'before' z tą różnicą, że bierzemy node.size()			
                if (node.getElem(pos).isPageBr() || node.getElem(pos).isChart())
                {
                    if (node.size() > pos)
                    {
                        if (!fwd)
                            return mkBeforeElem(node.getElem(pos));
                        else
                        {
                            return mkAfterElem(node.getElem(pos));
                        }
                    }
                    else
                    {
                        //j.w.
                        return tryNextCharAfterContentOrAfterContent(node);
                    }
                }
                return getBegin(node.getElem(pos));
            }
            return tryNextCharAfterContentOrAfterContent(node);
        }

        /// <summary>
        /// Single delegation point for leaving a content node.
        /// </summary>
        private RSCaret tryNextCharAfterContentOrAfterContent(ContentNode node)
        {
            return tryNextCharAfterContent(node);
        }

        /**PRZECHODZENIE DO INNYCH 'CZĘŚCI ŚCIEŻKI' KURSORA*/

        /**PAR**/

        private RSCaretParPtr tryConvSideToLeft(ParNode node,
            RSCaretElemPar par)
        {
            // Returns null when the pointer is already on the left side, and the caller then keeps
            // it. The right side of a non-text element becomes the left side of the element after
            // it, or ParEnd.
            int parPos = par.getParPos();
            RSParElemPtr elemPtr = par.getParElemPtr();
            //array kwalifikacji
            if (elemPtr.isTextPos())
            {
                return tryConvTextPtrSideToLeft(node, parPos, elemPtr
                    .asTextPos());
            }
            else if (elemPtr.isOther())
            {
                Side other = elemPtr.asOther();
                if (other.isLeft())
                {
                    return null;
                }
                else if (other.isRight())
                {
                    return getLeftSidePtr(node, parPos + 1);
                }
                else
                {
                    //not possible!
                    throw ocean.common.Err.err();
                }
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// Normalises the pointer first, so the steps below see only left-side or ParEnd pointers.
        /// </summary>
        private RSCaret tryNextChar(ParNode node,
            RSCaretParPtr ptr)
        {
            ptr = convSideToLeft(node, ptr);
            //znajdź wskazany przez kursor element

            if (ptr.isParEnd())
            {
                //czy kursor jest na końcu lub na początku wyrazu?
                int parPos = node.size() + (fwd ? 1 : -1);
                if (parPos > node.size() || parPos < 0)
                {
                    return tryNextCharAfterPar(node);
                }
                else
                {
                    return tryFirstCharInElem(node, parPos);
                }
            }
            else if (ptr.isInside())
            {
                //dowolny element w paragrafie
                RSCaretElemPar inside = ptr.asInside();
                // Any other position delegates to the element-level step on the element at parPos.
                return tryNextChar(node.getElem(inside.getParPos()),
                    inside.getParElemPtr());
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// Left-to-right keeps the direction. Right-to-left XORs it with true, which inverts it.
        /// Any other direction throws with the value.
        /// </summary>
        private bool getFwdWithDirection(ParNode node, bool fwd)
        {
            bool RTL = true;
            RSDirection dir = LTokenDirHelper.getParDir(node);
            if (dir.isLeftToRight())
            {
                return fwd;
            }
            else if (dir.isRightToLeft())
            {
                return fwd ^ RTL;
            }
            else
            {
                //not possible!
                throw ocean.common.Err.errM(dir);
            }
        }

        /// <summary>
        /// ParEnd passes through unchanged. An inside pointer is converted when it is on the right
        /// side, otherwise it is returned as it was.
        /// </summary>
        private RSCaretParPtr convSideToLeft(ParNode node, RSCaretParPtr ptr)
        {
            if (ptr.isParEnd())
            {
                return ptr;
            }
            else if (ptr.isInside())
            {
                RSCaretParPtr result =
                    tryConvSideToLeft(node, ptr.asInside());
                return result != null ? result : ptr;
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        //textPtr powinien standardowo być zawsze Left
        private RSCaretParPtr tryConvTextPtrSideToLeft(ParNode node,
            int parPos, RSParTextPtr textPtr)
        {
            // The right side of character n is the same spot as the left side of character n+1 in
            // the same word. Example: word length 5, right side of char 2 gives left of char 3.
            // Right of char 4 gives 5, which is not below 5, so it moves to the next element's
            // left side.
            Side side = textPtr.getSide();
            if (side.isLeft())
            {
                return null;
            }
            else if (side.isRight())
            {
                int wordSize = getTextLength(node.getElem(parPos));
                int charPos =
                    textPtr.getCharPos() + 1;
                if (charPos < wordSize)
                {
                    return
                        CaretBuilder.mkCaretPtr(parPos, charPos, true);
                }
                else
                {
                    return getLeftSidePtr(node,
                        parPos +
                        1);
                }
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// parPos equal to the element count yields ParEnd. A text element yields the left side of
        /// character 0. The other listed kinds yield a left-side other pointer. An unknown kind
        /// throws.
        /// </summary>
        private RSCaretParPtr getLeftSidePtr(ParNode node, int parPos)
        {
            if (parPos == node.size())
            {
                return CaretBuilder.mkCaretEnd();
            }
            ParElemNode node2 = node.getElem(parPos);
            RSParElemKind kind = node2.getRS().getKind();
            if (kind.isText())
            {
                return
                    CaretBuilder.mkCaretPtr(parPos, 0, true);
            }
            else if (kind.isExpr() || kind.isBr() || kind.isHTab()
                || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
            {
                return CaretBuilder.mkCaretPtrOther(parPos, true);
            }
            else
            {
                //not possible!
                throw ocean.common.Err.errM(kind);
            }
        }
        /**ELEM**/

        private RSCaret tryNextChar(ParElemNode node,
            RSParElemPtr ptr)
        {
            // Pointers reaching this level were normalised to the left side by convSideToLeft, so
            // a right side here is treated as an error.
            if (ptr.isTextPos())
            {
                ensureLeftOrDie(ptr.asTextPos().getSide());
                return tryNextCharText(node, ptr.asTextPos().getCharPos());
            }
            else if (ptr.isOther())
            {
                ensureLeftOrDie(ptr.asOther());
                return tryNextCharOther(node);
            }
            else
            {
                //not possible!
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// A non-text element holds one caret stop, so any step leaves it.
        /// </summary>
        private RSCaret tryNextCharOther(ParElemNode node)
        {
            return tryNextCharAfterParElem(node);
        }

        /// <summary>
        /// Example: text length 3 forward from char 1 gives char 2, still inside. From char 2 it
        /// gives 3, which is out of range, so the walk moves to the next paragraph element.
        /// </summary>
        private RSCaret tryNextCharText(ParElemNode node, int charPos)
        {
            int textLen = getTextLength(node);
            int charPos2 = charPos + (fwd ? 1 : -1);
            if (charPos2 >= 0 && charPos2 < textLen)
            {
                return mkTextCaret(node, charPos2, true);
            }
            return tryNextCharAfterParElem(node);
        }

        /// <summary>
        /// Scans sibling positions in the walk direction, skipping those for which
        /// tryFirstCharInElem returns null (empty text). Position size is allowed and means the
        /// paragraph end. Beyond it, or below 0, the walk leaves the paragraph.
        /// </summary>
        private RSCaret tryNextCharAfterParElem(ParElemNode node)
        {
            ParNode parent = node.getParent();
            int parPos = node.getParPos();
            while (true)
            {
                parPos += fwd ? 1 : -1;
                if (parPos > parent.size() || parPos < 0)
                {
                    return tryNextCharAfterPar(parent);
                }
                else
                {
                    RSCaret resultOrNull =
                        tryFirstCharInElem(parent, parPos);
                    if (resultOrNull != null)
                    {
                        return resultOrNull;
                    }
                }
            }
        }

        private RSCaret tryFirstCharInElem(ParNode node, int parPos)
        {
            // The end position (parPos equals size) in a non-empty paragraph is expressed through
            // the last element. For text it is the right side of its last character, for an
            // expression the right side of that element, and for the other listed kinds ParEnd.
            if (parPos == node.size() && node.size() > 0)
            {
                ParElemNode elem = node.getElem(parPos - 1);
                RSParElemKind kind = elem.getRS().getKind();
                if (kind.isText())
                {
                    return
                        mkTextCaret(elem,
                            getTextLength(elem) - 1, false);
                }
                else if (kind.isExpr())
                {
                    return
                        mkCaret(node,
                            CaretBuilder
                                .mkParOther(parPos - 1, false));
                }
                else if (kind.isBr() || kind.isHTab() || kind.isNbsp()
                    || kind.isImage() || kind.isAnchor() || kind.isBarcode())
                {
                    return
                        mkCaret(node, CaretBuilder
                            .mkParEnd());
                }
                else
                {
                    //not possible!
                    throw ocean.common.Err.errM(kind);
                }
            }
            else
            {
                ParElemNode node2 = node.getElem(parPos);
                RSParElemKind kind = node2.getRS().getKind();
                if (kind.isText())
                {
                    // The length is read from the schema kind's text, not from the node's
                    // tryGetText.
                    int textLen = (StringImpl.length(kind
                        .asText()));
                    if (textLen == 0)
                    {
                        //puste wyrazy zostaja, ale można je wyciągnąć stąd
                        return null;
                    }
                    else
                    {
                        // Entering forward lands on the first character, backward on the last,
                        // always with the left-side flag.
                        int charPos = fwd ? 0 : (textLen - 1);
                        return
                            mkCaret(node, CaretBuilder.mkParText(
                                parPos,
                                charPos, true));
                    }
                }
                else if (kind.isExpr() || kind.isBr() || kind.isHTab()
                    || kind.isNbsp()
                    || kind.isImage() || kind.isAnchor() || kind.isBarcode())
                {
                    // Non-text elements are entered on their left side, whatever the direction.
                    return
                        mkCaret(node, CaretBuilder
                            .mkParOther(parPos, true));
                }
                else
                {
                    //not possible!
                    throw ocean.common.Err.errM(kind);
                }
            }
        }

        /// <summary>
        /// before selects the side flag passed to CaretBuilder. true is the left side, as
        /// getLeftSidePtr and tryConvTextPtrSideToLeft use it.
        /// </summary>
        private RSCaret
            mkTextCaret(ParElemNode node, int charPos, bool before)
        {
            RSCaretElemPtr elemPtr =
                CaretBuilder.mkParText(node.getParPos(), charPos,
                    before);
            return mkCaret(node, elemPtr);
        }


        private RSCaret mkCaret(ParElemNode node, RSCaretElemPtr ptr)
        {
            return mkCaret(node.getParent(), ptr);
        }

        /// <summary>
        /// Builds the full caret from three parts: the pointer of the content holding the
        /// paragraph's element, that element's position in it, and the paragraph-level pointer.
        /// </summary>
        private
            RSCaret
            mkCaret(ParNode node, RSCaretElemPtr ptr)
        {
            ContentElemNode parent = node.getParent();
            RSCaret result = CaretBuilder.mkCaret(parent.getParent().getPtr(),
                   parent.
                      getContentPos(),
                       ptr);
            return result;
        }

        /*
         * Roboczy
         */

        private Report getReport()
        {
            return layt.getRdom();
        }

        /// <summary>
        /// Bounds is built with the current fwd field, so the bound it returns depends on the
        /// direction at call time, including any right-to-left flip.
        /// </summary>
        private RSCaret getBegin(ContentNode node)
        {
            return new Bounds(layt.getRdom(), fwd).getBound(node);
        }

        private RSCaret getBegin(ContentElemNode node)
        {
            return new Bounds(layt.getRdom(), fwd).getBound(node);
        }

        /// <summary>
        /// A null text counts as length 0, so non-text elements measure as empty.
        /// </summary>
        private static int getTextLength(ParElemNode node)
        {
            string textOrNull = node.tryGetText();
            if (textOrNull == null)
            {
                return 0;
            }
            else
            {
                return StringImpl.length(textOrNull);
            }
        }


        /// <summary>
        /// The left side passes. The right side throws GeomErr. Any other value throws with the
        /// side itself.
        /// </summary>
        private static void ensureLeftOrDie(Side side)
        {
            if (side.isLeft()) return;
            if (side.isRight())
            {
                throw genrap.geom.common.GeomErr.err();
            }
            throw ocean.common.Err.errM(side);
        }
    }
}
