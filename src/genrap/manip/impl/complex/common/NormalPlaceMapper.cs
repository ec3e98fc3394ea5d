/*
 * Works out where a place in a report document (caret, grid place, table cross or vertical line,
 * chart) ends up after a normal selection is cut out of content, or returns null when the cut
 * swallows it. tryMapPlaceAfterNormalCut is the entry point: it first counts how many top-level
 * elements the cut removes, then shifts either an edge found at the selection's context or the
 * place's own position. Places between begin and end are dropped, and places on the begin or end
 * element go to left or right helpers that ask AllSelected whether that element is taken whole.
 * For carets, the right-side helpers also use the number of paragraph elements left in the begin
 * paragraph. All methods are static and share no state; bad input raises ManipErrors.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.common
{
    public class NormalPlaceMapper
    {
        public static RSPlace tryMapPlaceAfterNormalCut(RSPlace place, RSNormalSel sel, RSContent content)
        {
            // The end checks below come before the begin checks, so when begin and end share a
            // position, a matching position always takes the end branch.
            var begin = sel.getBegin();
            var end = sel.getEnd();
            var cutCount = getElemsCutCount(begin, end, content);
            var ptr = PlaceHelper.getPlacePtr(place);
            // A non-null edge means the place's pointer reaches the selection's context through an
            // element edge; that edge position is remapped and written back, and the place's own
            // position is left alone.
            var elemEdge = ContextHelper.tryGetEdge(ptr, sel.getContext());
            if (elemEdge != null)
            {
                // Example: edge at 7, end at 5, cutCount 3 gives 4.
                if (elemEdge.getPos() > end.getPos())
                {
                    elemEdge = elemEdge.setPos(elemEdge.getPos() - cutCount);
                }
                else if (elemEdge.getPos() == end.getPos())
                {
                    // An edge cannot sit on a selection that begins and ends in one element, so
                    // this is treated as bad data.
                    if (begin.getPos() == end.getPos())
                    {
                        throw ManipErrors.wrongData();
                    }
                    else
                    {
                        // The shift by cutCount comes before the right-edge mapping, which then
                        // works on the already moved position.
                        elemEdge = elemEdge.setPos(elemEdge.getPos() - cutCount);
                        elemEdge = NormalPlaceEdgeMapper.tryMapRightEdge(elemEdge, end, content);
                    }
                }
                else if (elemEdge.getPos() == begin.getPos())
                {
                    elemEdge = NormalPlaceEdgeMapper.tryMapLeftEdge(elemEdge, begin, content);
                }
                else if (elemEdge.getPos() > begin.getPos())
                {
                    elemEdge = null;
                }
                // A null edge, from this branch or from a left or right edge mapper, drops the
                // whole place.
                if (elemEdge == null)
                {
                    return null;
                }
                else
                {
                    ptr = ContextHelper.setElemEdge(ptr, sel.getContext(), elemEdge);
                    place = PlaceHelper.setPlacePtr(place, ptr);
                    return place;
                }
            }
            else
            {
                // Without an edge, only places in the same context as the selection move; any
                // other place is returned unchanged.
                if (ContextComparator.isSame(ptr, sel.getContext()))
                {
                    var pos = PlaceHelper.getPos(place);
                    if (pos > end.getPos())
                    {
                        pos -= cutCount;
                        place = PlaceHelper.setPos(place, pos);
                    }
                    else if (pos == end.getPos())
                    {
                        // When the selection stays in one element, a caret before the cut inside
                        // that paragraph keeps its place; otherwise tryMapNormalPlace moves it
                        // onto the part that follows the cut.
                        if (begin.getPos() == end.getPos())
                        {
                            if (!isPlaceBeforeInsideParSel(place, begin))
                            {
                                place = tryMapNormalPlace(place, begin, end, content, getLeftParElemsCountAfterCut(place, begin, content));
                            }
                        }
                        else
                        {
                            // A caret before the selection's start inside the same paragraph keeps
                            // its position; any other place on the end element moves back by
                            // cutCount before the right-side mapping.
                            if (!isPlaceBeforeInsideParSel(place, begin))
                            {
                                pos -= cutCount;
                            }
                            place = PlaceHelper.setPos(place, pos);
                            place = tryMapRightPlace(place, end, content, getLeftParElemsCountAfterCut(place, begin, content));
                        }
                    }
                    else if (pos == begin.getPos())
                    {
                        place = tryMapLeftPlace(place, begin, content);
                    }
                    else if (pos > begin.getPos())
                    {
                        place = null;
                    }
                }
                return place;
            }
        }

        /// <summary>
        /// Grid places, table crosses and table vertical lines never count as lying before the
        /// selection; every other kind is read as a caret through its suffix.
        /// </summary>
        private static bool isPlaceBeforeInsideParSel(RSPlace place, RSSelPtr begin)
        {
            if (place.isGridPlace() || place.isTableCross() || place.isTableVLine())
            {
                return false;
            }
            else
            {
                return isCaretBeforeInsideParSel(place.asCaret().getSufix(), begin);
            }
        }

        /// <summary>
        /// A caret with empty content, or inside a different top-level element than the selection's
        /// begin, is not before the cut; only an inside suffix on the same element goes on to the
        /// paragraph-level test.
        /// </summary>
        private static bool isCaretBeforeInsideParSel(RSCaretPtr ptr, RSSelPtr begin)
        {
            if (ptr.isEmptyContent())
            {
                return false;
            }
            else if (ptr.isInside())
            {
                var insidePtr = ptr.asInside();
                if (insidePtr.getPos() != begin.getPos())
                {
                    return false;
                }
                else
                {
                    return isCaretBeforeInsideParSel(insidePtr, begin.getElemPtr());
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Only a paragraph begin can have a caret before it; rows, page breaks and charts answer
        /// false. The caret must point into a paragraph, and a caret before or after the element is
        /// not counted.
        /// </summary>
        private static bool isCaretBeforeInsideParSel(RSCaretInsidePtr insidePtr, RSSelElemPtr elemPtr)
        {
            if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isTableRow() || elemPtr.isChart())
            {
                return false;
            }
            else if (elemPtr.isPar())
            {
                RSCaretParPtr caretParPtr = null;
                var caretElemPtr = insidePtr.getElemPtr();
                if (caretElemPtr.isAfterElem() || caretElemPtr.isBeforeElem())
                {
                    return false;
                }

                if (caretElemPtr.isPar())
                {
                    caretParPtr = caretElemPtr.asPar();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }

                var parPtr = elemPtr.asPar();
                // A selection starting at the paragraph end has every inside caret position before
                // it.
                if (parPtr.isParEnd())
                {
                    return true;
                }
                else if (parPtr.isOtherElem())
                {
                    return isCaretBeforeOtherElem(caretParPtr, parPtr.asOtherElem());
                }
                else if (parPtr.isTextElem())
                {
                    return isCaretBeforeTextElem(caretParPtr, parPtr.asTextElem());
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Compares a caret with a text-position begin: an earlier paragraph element is before the
        /// cut, a later one is not, and on the same element character positions decide, e.g. caret
        /// char 3 against begin char 5 is before, and char 5 is not.
        /// </summary>
        private static bool isCaretBeforeTextElem(RSCaretParPtr caretParPtr, RSSelTextPtr ptr)
        {
            if (caretParPtr.isParEnd())
            {
                return false;
            }
            else if (caretParPtr.isInside())
            {
                var insidePtr = caretParPtr.asInside();
                if (insidePtr.getParPos() < ptr.getParElemPos())
                {
                    return true;
                }
                else if (insidePtr.getParPos() == ptr.getParElemPos())
                {
                    var parPtr = insidePtr.getParElemPtr();
                    // A caret on a non-text element at the same index as a text begin is taken as
                    // not before it.
                    if (parPtr.isOther())
                    {
                        return false;
                    }
                    else if (parPtr.isTextPos())
                    {
                        return parPtr.asTextPos().getCharPos() < ptr.getCharPos();
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A caret at paragraph end is never before the selected element; an inside caret is before
        /// it only when its element index is lower.
        /// </summary>
        private static bool isCaretBeforeOtherElem(RSCaretParPtr caretParPtr, int otherPos)
        {
            if (caretParPtr.isParEnd())
            {
                return false;
            }
            else if (caretParPtr.isInside())
            {
                var insidePtr = caretParPtr.asInside();
                return insidePtr.getParPos() < otherPos;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Starts from the elements strictly between begin and end, e.g. begin 2 and end 5 give 2
        /// (elements 3 and 4), then adds one for each end element that is cut whole.
        /// </summary>
        private static int getElemsCutCount(RSSelPtr begin, RSSelPtr end, RSContent content)
        {
            var cutCount = end.getPos() - begin.getPos() - 1;
            var leftCut = NormalPlaceMapper.leftCut(begin, content);
            var rightCut = NormalPlaceMapper.rightCut(end, content);
            if (rightCut)
            {
                cutCount++;
            }
            if (leftCut)
            {
                cutCount++;
            }
            // When begin equals end, the base is -1; with both ends cut whole it reaches 1, and
            // with only one it would reach 0, and the clamp keeps the count from going negative.
            if (cutCount < 0)
            {
                cutCount = 0;
            }
            // Two partly cut paragraphs at different positions add one more: begin 2 and end 5
            // give 3, so the end paragraph's remaining part no longer counts as an element of its
            // own.
            if (isTextCut(begin.getElemPtr(), end.getElemPtr()) && !leftCut && !rightCut && begin.getPos() != end.getPos())
            {
                cutCount++;
            }
            // When the end paragraph is taken whole and is followed by another paragraph, one more
            // element is counted, unless the begin element is itself cut whole.
            if (areParJoined(end, content) && !leftCut)
            {
                cutCount++;
            }
            return cutCount;
        }

        /// <summary>
        /// True only when the end element is a paragraph that is cut whole and the next top-level
        /// element exists and is a paragraph; the end of the content, or a chart, grid, page break
        /// or table after it, gives false.
        /// </summary>
        private static bool areParJoined(RSSelPtr end, RSContent content)
        {
            var elemPtr = end.getElemPtr();
            if (elemPtr.isPar())
            {
                if (rightCut(end, content))
                {
                    var nextIndex = end.getPos() + 1;
                    // An end at the last element has no next one, so nothing can be joined.
                    if (nextIndex == content.getElems().size())
                    {
                        return false;
                    }
                    else
                    {
                        ManipErrors.checkData(nextIndex < content.getElems().size());
                        var nextElem = content.getElems().get(nextIndex);
                        if (nextElem.isPar())
                        {
                            return true;
                        }
                        else if (nextElem.isChart() || nextElem.isGrid() || nextElem.isPageBr() || nextElem.isTable())
                        {
                            return false;
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (elemPtr.isChart() || elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isTableRow())
            {
                return false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// True only when both the begin and the end point into paragraphs; any other known element
        /// kind gives false, and unknown kinds raise inconsistentSchema.
        /// </summary>
        private static bool isTextCut(RSSelElemPtr begin, RSSelElemPtr end)
        {
            bool isTextCut;
            if (begin.isPar())
            {
                if (end.isPar())
                {
                    isTextCut = true;
                }
                else if (end.isGridRow() || end.isPageBr() || end.isTableRow() || end.isChart())
                {
                    isTextCut = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                if (begin.isGridRow() || begin.isPageBr() || begin.isTableRow() || begin.isChart())
                {
                    isTextCut = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return isTextCut;
        }

        /// <summary>
        /// Reports whether the begin element is taken whole: page breaks and charts always are,
        /// while grids, paragraphs and tables are checked by AllSelected against the element stored
        /// at the begin position, which must be of the matching kind.
        /// </summary>
        private static bool leftCut(RSSelPtr begin, RSContent content)
        {
            var elemPtr = begin.getElemPtr();
            var elem = content.getElems().get(begin.getPos());
            if (elemPtr.isGridRow())
            {
                ManipErrors.checkData(elem.isGrid());
                var gr = elemPtr.asGridRow();
                return AllSelected.allBeginGridSelected(gr, elem.asGrid());
            }
            else if (elemPtr.isPageBr())
            {
                return true;
            }
            else if (elemPtr.isChart())
            {
                return true;
            }
            else if (elemPtr.isPar())
            {
                ManipErrors.checkData(elem.isPar());
                var parPtr = elemPtr.asPar();
                var par = elem.asPar();
                return AllSelected.allBeginParSelected(parPtr, par);
            }
            else if (elemPtr.isTableRow())
            {
                ManipErrors.checkData(elem.isTable());
                var tr = elemPtr.asTableRow();
                return AllSelected.allBeginTableSelected(tr, elem.asTable());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static RSPlace mapRightGridPlace(RSPlace place, RSIterRow gr, RSGrid grid)
        {
            return place;
        }

        /// <summary>
        /// Only table crosses and vertical lines survive a cut through a table; rows up to and
        /// including tableRow are removed and the rest move up by tableRow + 1, e.g. tableRow 2
        /// turns row 5 into row 2.
        /// </summary>
        private static RSPlace mapRightTablePlace(RSPlace place, int tableRow)
        {
            if (place.isCaret())
            {
                return null;
            }
            else if (place.isGridPlace())
            {
                return null;
            }
            else if (place.isChart())
            {
                return null;
            }
            else if (place.isTableCross())
            {
                var cross = place.asTableCross();
                if (cross.getRow() <= tableRow)
                {
                    return null;
                }
                else
                {
                    return RSPlace.createTableCross(cross.setRow(cross.getRow() - tableRow - 1));
                }
            }
            else if (place.isTableVLine())
            {
                var vline = place.asTableVLine();
                if (vline.getRow() <= tableRow)
                {
                    return null;
                }
                else
                {
                    return RSPlace.createTableVLine(vline.setRow(vline.getRow() - tableRow - 1));
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Same as leftCut but for the end element, using AllSelected's end checks.
        /// </summary>
        private static bool rightCut(RSSelPtr end, RSContent content)
        {
            var elemPtr = end.getElemPtr();
            var elem = content.getElems().get(end.getPos());
            if (elemPtr.isGridRow())
            {
                ManipErrors.checkData(elem.isGrid());
                var gr = elemPtr.asGridRow();
                return AllSelected.allEndGridSelected(gr, elem.asGrid());
            }
            else if (elemPtr.isPageBr())
            {
                return true;
            }
            else if (elemPtr.isChart())
            {
                return true;
            }
            else if (elemPtr.isPar())
            {
                ManipErrors.checkData(elem.isPar());
                var parPtr = elemPtr.asPar();
                var par = elem.asPar();
                return AllSelected.allEndParSelected(parPtr, par);
            }
            else if (elemPtr.isTableRow())
            {
                ManipErrors.checkData(elem.isTable());
                var tr = elemPtr.asTableRow();
                return AllSelected.allEndTableSelected(tr, elem.asTable());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Counts the paragraph elements of the begin paragraph that the cut keeps; a begin on a
        /// grid row, page break, table row or chart gives 0.
        /// </summary>
        private static int getLeftParElemsCountAfterCut(RSPlace place, RSSelPtr begin, RSContent content)
        {
            var elem = content.getElems().get(begin.getPos());
            var elemPtr = begin.getElemPtr();
            if (elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isTableRow() || elemPtr.isChart())
            {
                return 0;
            }
            else if (elemPtr.isPar())
            {
                var selParPtr = elemPtr.asPar();
                ManipErrors.checkData(elem.isPar());
                var par = elem.asPar();
                return tryGetLeftParElemsCountAfterCut(place, selParPtr, begin.getPos(), par);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static int tryGetLeftParElemsCountAfterCut(RSPlace place, RSSelParPtr selParPtr, int pos, RSPar par)
        {
            // A begin at paragraph end keeps every element; a begin on a non-text element keeps
            // the elements before its index.
            if (selParPtr.isParEnd())
            {
                return par.getElems().size();
            }
            else if (selParPtr.isOtherElem())
            {
                return selParPtr.asOtherElem();
            }
            else if (selParPtr.isTextElem())
            {
                return tryGetLeftParElemsCountAfterCut(selParPtr.asTextElem());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A text begin at character 0 keeps only the elements before it; later characters also
        /// keep the part of that text element before them, e.g. element 4 at char 2 gives 5, at
        /// char 0 gives 4.
        /// </summary>
        private static int tryGetLeftParElemsCountAfterCut(RSSelTextPtr ptr)
        {
            if (ptr.getCharPos() == 0)
            {
                return ptr.getParElemPos();
            }
            else
            {
                return ptr.getParElemPos() + 1;
            }
        }

        /// <summary>
        /// A place on the begin element is dropped when AllSelected reports that element taken
        /// whole, and always for page breaks and charts; otherwise the kind-specific helper
        /// decides.
        /// </summary>
        private static RSPlace tryMapLeftPlace(RSPlace place, RSSelPtr begin, RSContent content)
        {
            var elemPtr = begin.getElemPtr();
            var elem = content.getElems().get(begin.getPos());
            if (elemPtr.isGridRow())
            {
                var gr = elemPtr.asGridRow();
                ManipErrors.checkData(elem.isGrid());
                if (AllSelected.allBeginGridSelected(gr, elem.asGrid()))
                {
                    return null;
                }
                else
                {
                    return mapLeftGridPlace(place, gr, elem.asGrid());
                }
            }
            else if (elemPtr.isPageBr())
            {
                return null;
            }
            else if (elemPtr.isChart())
            {
                return null;
            }
            else if (elemPtr.isPar())
            {
                var parPtr = elemPtr.asPar();
                ManipErrors.checkData(elem.isPar());
                var par = elem.asPar();
                if (AllSelected.allBeginParSelected(parPtr, par))
                {
                    return null;
                }
                else
                {
                    return tryMapLeftParPlace(place, parPtr);
                }
            }
            else if (elemPtr.isTableRow())
            {
                var tr = elemPtr.asTableRow();
                ManipErrors.checkData(elem.isTable());
                if (AllSelected.allBeginTableSelected(tr, elem.asTable()))
                {
                    return null;
                }
                else
                {
                    return mapLeftTablePlace(place, tr);
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static RSPlace mapLeftTablePlace(RSPlace place, int tr)
        {
            return place;
        }

        private static RSPlace tryMapLeftParPlace(RSPlace place, RSSelParPtr parPtr)
        {
            return place;
        }

        private static RSPlace mapLeftGridPlace(RSPlace place, RSIterRow gr, RSGrid grid)
        {
            return null;
        }

        /// <summary>
        /// Handles a selection inside one element; grid and table rows cannot form one here, and
        /// page breaks and charts drop the place. For paragraphs the place must be a caret, and it
        /// is mapped with the end pointer's paragraph data.
        /// </summary>
        private static RSPlace tryMapNormalPlace(RSPlace place, RSSelPtr begin, RSSelPtr end, RSContent content, int leftParElemsLeft)
        {
            if (begin.getPos() != end.getPos())
            {
                throw ManipErrors.wrongData();
            }
            var elemPtr = begin.getElemPtr();
            var elemPtrEnd = end.getElemPtr();
            var elemEnd = content.getElems().get(end.getPos());
            if (elemPtr.isGridRow() || elemPtr.isTableRow())
            {
                throw ManipErrors.wrongData();
            }
            else if (elemPtr.isPageBr() || elemPtr.isChart())
            {
                return null;
            }
            else if (elemPtr.isPar())
            {
                ManipErrors.checkData(elemPtrEnd.isPar());
                ManipErrors.checkData(place.isCaret());
                if (elemEnd.isPar())
                {
                    var par = elemEnd.asPar();
                    var caret = tryMapRightParCaret(par, place.asCaret(), elemPtrEnd.asPar(), leftParElemsLeft);
                    if (caret == null)
                    {
                        return null;
                    }
                    else
                    {
                        return RSPlace.createCaret(caret);
                    }
                }
                else if (elemEnd.isGrid() || elemEnd.isPageBr() || elemEnd.isTable())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Only a caret whose suffix points into a paragraph can be mapped; a caret at that
        /// paragraph's end stays as it is, and an inside position is remapped and put back into a
        /// rebuilt suffix.
        /// </summary>
        private static RSCaret tryMapRightParCaret(RSPar par, RSCaret caret, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            var suffix = caret.getSufix();
            if (suffix.isInside())
            {
                ManipErrors.checkData(suffix.isInside());
                var inside = suffix.asInside();
                var elemPtr = inside.getElemPtr();
                // A caret before or after the element has no paragraph position to move, so it is
                // rejected as bad data.
                if (elemPtr.isAfterElem() || elemPtr.isBeforeElem())
                {
                    throw ManipErrors.wrongData();
                }
                else if (elemPtr.isPar())
                {
                    var parPtrCaret = elemPtr.asPar();
                    if (parPtrCaret.isParEnd())
                    {
                        return caret;
                    }
                    else if (parPtrCaret.isInside())
                    {
                        var caretParElem = tryMapRightParCaret(par, parPtrCaret.asInside(), parPtr, leftParElemsLeft);
                        if (caretParElem == null)
                        {
                            return null;
                        }
                        else
                        {
                            inside = inside.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createInside(caretParElem)));
                            return caret.setSufix(RSCaretPtr.createInside(inside));
                        }
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (suffix.isEmptyContent())
            {
                throw ManipErrors.wrongData();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// With a non-text end, carets before it stay put, and later ones land after the
        /// leftParElemsLeft kept elements, e.g. left 3, end element 5, caret at 7 gives 7 + (3 - 5
        /// - 1) = 4.
        /// </summary>
        private static RSCaretElemPar tryMapRightParCaret(RSPar par, RSCaretElemPar carParElem, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            var newLeftParElemsCount = leftParElemsLeft;
            if (parPtr.isOtherElem())
            {
                var otherPos = parPtr.asOtherElem();
                if (carParElem.getParPos() < otherPos)
                {
                    return carParElem;
                }
                else
                {
                    newLeftParElemsCount = newLeftParElemsCount - otherPos - 1;
                    return carParElem.setParPos(carParElem.getParPos() + newLeftParElemsCount);
                }
            }
            else if (parPtr.isParEnd())
            {
                return null;
            }
            else if (parPtr.isTextElem())
            {
                var textPtr = parPtr.asTextElem();
                return tryMapRightParCaret(par, carParElem, textPtr, leftParElemsLeft);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The shift is leftParElemsLeft minus the end's element index, e.g. 3 left and a text end
        /// at 4 give -1.
        /// </summary>
        private static RSCaretElemPar tryMapRightParCaret(RSPar par, RSCaretElemPar carParElem, RSSelTextPtr textPtr, int leftParElemsLeft)
        {
            var textPos = textPtr.getParElemPos();
            var newLeftParElemsCount = leftParElemsLeft;
            newLeftParElemsCount -= textPos;
            // Carets on later elements move by that shift, e.g. parPos 6 becomes 5, or one less
            // (4) when the cut reaches the last character and the text element goes away.
            if (textPos < carParElem.getParPos())
            {
                if (isRealCut(textPtr, par))
                {
                    return carParElem.setParPos(carParElem.getParPos() + newLeftParElemsCount);
                }
                else
                {
                    return carParElem.setParPos(carParElem.getParPos() + newLeftParElemsCount - 1);
                }
            }
            else if (textPos == carParElem.getParPos())
            {
                // A caret in the same text element loses the cut characters and one more, e.g.
                // caret char 7 with end char 4 becomes char 2; a negative result leaves the caret
                // unchanged.
                var carPos = 0;
                var carParElemPtr = carParElem.getParElemPtr();
                if (carParElemPtr.isTextPos())
                {
                    var carTextPtr = carParElemPtr.asTextPos();
                    carPos = carTextPtr.getCharPos() - textPtr.getCharPos() - 1;
                    if (carPos < 0)
                    {
                        return carParElem;
                    }
                    else
                    {
                        carTextPtr = carTextPtr.setCharPos(carPos);
                        carParElem = carParElem.setParElemPtr(RSParElemPtr.createTextPos(carTextPtr));
                        return carParElem.setParPos(carParElem.getParPos() + newLeftParElemsCount);
                    }

                }
                else if (carParElemPtr.isOther())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                return carParElem;
            }
        }

        /// <summary>
        /// Only text elements can be cut inside; the cut is real when some character is left after
        /// the end, e.g. with 10 characters char 8 gives true and char 9 gives false.
        /// </summary>
        private static bool isRealCut(RSSelTextPtr textPtr, RSPar par)
        {
            var kind = par.getElems().get(textPtr.getParElemPos()).getKind();
            if (kind.isBr() || kind.isExpr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
            {
                throw ManipErrors.wrongData();
            }
            else if (kind.isText())
            {
                return textPtr.getCharPos() < kind.asText().Length - 1;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static RSPlace tryMapRightParPlace(RSPar par, RSPlace place, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            // Only carets can sit on the right part of a cut paragraph; other place kinds are bad
            // data here.
            if (place.isCaret())
            {
                var caret = place.asCaret();
                caret = tryMapRightParCaret(par, caret, parPtr, leftParElemsLeft);
                if (caret == null)
                {
                    return null;
                }
                else
                {
                    return RSPlace.createCaret(caret);
                }
            }
            else if (place.isGridPlace() || place.isTableCross() || place.isTableVLine() || place.isChart())
            {
                throw ManipErrors.wrongData();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A place on the end element is dropped when AllSelected reports it taken whole, and
        /// always for page breaks and charts; otherwise the kind-specific right-side helper maps
        /// it.
        /// </summary>
        private static RSPlace tryMapRightPlace(RSPlace place, RSSelPtr end, RSContent content, int leftParElemsLeft)
        {
            var elemPtr = end.getElemPtr();
            var elem = content.getElems().get(end.getPos());
            if (elemPtr.isGridRow())
            {
                var gr = elemPtr.asGridRow();
                ManipErrors.checkData(elem.isGrid());
                if (AllSelected.allEndGridSelected(gr, elem.asGrid()))
                {
                    return null;
                }
                else
                {
                    return mapRightGridPlace(place, gr, elem.asGrid());
                }
            }
            else if (elemPtr.isPageBr())
            {
                return null;
            }
            else if (elemPtr.isChart())
            {
                return null;
            }
            else if (elemPtr.isPar())
            {
                var parPtr = elemPtr.asPar();
                ManipErrors.checkData(elem.isPar());
                var par = elem.asPar();
                if (AllSelected.allEndParSelected(parPtr, par))
                {
                    return null;
                }
                else
                {
                    return tryMapRightParPlace(par, place, parPtr, leftParElemsLeft);
                }
            }
            else if (elemPtr.isTableRow())
            {
                var tr = elemPtr.asTableRow();
                ManipErrors.checkData(elem.isTable());
                if (AllSelected.allEndTableSelected(tr, elem.asTable()))
                {
                    return null;
                }
                else
                {
                    return mapRightTablePlace(place, tr);
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
