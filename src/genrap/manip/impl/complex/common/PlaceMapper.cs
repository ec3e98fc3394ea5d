/*
 * Remaps an RSPlace after a structural edit of a report schema: a grid turned into a table, grid
 * or table columns removed, table rows removed, or one content element removed. The grid and table
 * methods first ask ContextHelper.tryGetEdge whether the place's container path runs through the
 * edited element. If it does, the step inside that element is rewritten and written back through
 * ContextHelper.setElemEdge and PlaceHelper.setPlacePtr. If the place instead sits directly on the
 * element (same container, same position), the place itself is converted or shifted according to
 * its kind. Places touching neither case come back unchanged, and unexpected kinds raise
 * ManipErrors.
 */
using System;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.types;

namespace genrap.manip.impl.complex.common
{
    public class PlaceMapper
    {
        /// <summary>
        /// Rewrites a place after a grid element at gridPtr becomes a table. It does this only when
        /// remainElemToTable is set; info says which optional sections exist and drives the row
        /// numbers.
        /// </summary>
        public static RSPlace mapPlaceAfterGridCut(RSPlace place, RSContentElemPtr gridPtr, ConvertInfo info, Boolean remainElemToTable)
        {
            // When the element is not kept as a table, no path through it needs rewriting, so the
            // place is returned as is.
            if (!remainElemToTable) return place;
            RSReportContPtr ptr = PlaceHelper.getPlacePtr(place);
            // A non-null edge means the place lies inside the grid element, so its step into that
            // element must change from a grid edge to a table edge.
            RSContentEdge edge = ContextHelper.tryGetEdge(ptr, gridPtr);
            if (edge != null)
            {
                RSContentElemEdge elem = edge.getElemEdge();
                // Only a grid edge can be converted; a table edge here is rejected as wrong data,
                // and any other kind as an inconsistent schema.
                if (elem.isTable()) throw ManipErrors.wrongData();
                if (elem.isGrid())
                {
                    RSGridEdge grid = elem.asGrid();
                    RSIterEdge row = grid.getRow();
                    // The column is kept, while the grid row iterator becomes a table row index
                    // through getRowNr, which skips absent sections.
                    edge = edge.setElemEdge(RSContentElemEdge.createTable(RSTableEdge.create(getRowNr(row, info), grid.getCol())));
                    ptr = ContextHelper.setElemEdge(ptr, gridPtr, edge);
                    place = PlaceHelper.setPlacePtr(place, ptr);
                    return place;
                }
                throw ManipErrors.inconsistentSchema();
            }
            // No edge, but the same container and position, means the place points at the grid
            // element itself rather than into it.
            if (ContextComparator.isSame(ptr, gridPtr.getContent()))
            {
                int pos1 = PlaceHelper.getPos(place);
                int pos2 = gridPtr.getPos();
                if (pos1 == pos2)
                {
                    // Only grid places need converting; caret, table cross, table vertical line
                    // and chart places already fit a table and pass through.
                    if (place.isGridPlace()) return mapPlaceAfterGridCut(place.asGridPlace(), gridPtr, info);
                    if (place.isCaret()) return place;
                    if (place.isTableCross()) return place;
                    if (place.isTableVLine()) return place;
                    if (place.isChart()) return place;
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return place;
        }

        /// <summary>
        /// Turns a place on a grid line into the matching table place at the same container and
        /// position. It keeps the column and maps the row through getRowNr.
        /// </summary>
        private static RSPlace mapPlaceAfterGridCut(RSGridPlace place, RSContentElemPtr gridPtr, ConvertInfo info)
        {
            int gridPos = gridPtr.getPos();
            RSGridPlaceKind kind = place.getKind();
            if (kind.isGridVLine())
            {
                // A grid vertical line becomes a table vertical line.
                return RSPlace.createTableVLine(RSTablePlace.create(RSContentElemPtr.create(place.getGridPtr().getContent(), gridPos),
                        place.getCol(), getRowNr(place.getRow(), info)));
            }
            if (kind.isGridCross() ||
                kind.isGridHLine())
            {
                // Grid crosses and horizontal lines both become table crosses; any other grid kind
                // throws.
                return RSPlace.createTableCross(RSTablePlace.create(RSContentElemPtr.create(place.getGridPtr().getContent(), gridPos),
                        place.getCol(), getRowNr(place.getRow(), info)));
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Gives the table row index of a grid section by counting the sections before it that info
        /// reports as present. Example: a footer with a header but no page header and no page
        /// footer gives 3 - 1 - 1 = 1.
        /// </summary>
        private static int getRowNr(RSIterEdge iter, ConvertInfo info)
        {
            int Result = 0;
            // The header, when present, is row 0, so no adjustment is needed.
            if (iter.isHeader())
            {
            }
            else if (iter.isPageHeader())
            {
                Result = 1;
                if (!info.getIsHeader()) Result += -1;
            }
            else if (iter.isDetail())
            {
            }
            else if (iter.isPageFooter())
            {
                Result = 2;
                if (!info.getIsHeader()) Result += -1;
                if (!info.getIsPageHeader()) Result += -1;
            }
            else if (iter.isFooter())
            {
                Result = 3;
                if (!info.getIsHeader()) Result += -1;
                if (!info.getIsPageHeader()) Result += -1;
                if (!info.getIsPageFooter()) Result += -1;
            }
            else  throw ManipErrors.inconsistentSchema();
            return Result;
        }

        /// <summary>
        /// Shifts a place left after grid columns ixCB through ixCE (inclusive) are removed from
        /// the grid at gridPtr. It handles both paths running through the grid and grid places on
        /// the grid itself.
        /// </summary>
        public static RSPlace mapPlaceAfterGridColsCut(RSPlace place, RSContentElemPtr gridPtr, int ixCB, int ixCE)
        {
            RSReportContPtr ptr = PlaceHelper.getPlacePtr(place);
            RSContentEdge edge = ContextHelper.tryGetEdge(ptr, gridPtr);
            if (edge != null)
            {
                if (edge.getElemEdge().isGrid())
                {
                    RSGridEdge gridEdge = edge.getElemEdge().asGrid();
                    int col = gridEdge.getCol();
                    if (col >= ixCB)
                    {
                        // Any column at or after ixCB moves left by the removed count. Example:
                        // ixCB = 2, ixCE = 4 removes three columns, so column 5 becomes 2. Columns
                        // before ixCB keep their index.
                        gridEdge = gridEdge.setCol(col - (ixCE - ixCB + 1));
                        edge = edge.setElemEdge(RSContentElemEdge.createGrid(gridEdge));
                        ptr = ContextHelper.setElemEdge(ptr, gridPtr, edge);
                        place = PlaceHelper.setPlacePtr(place, ptr);
                    }
                }
                else if (edge.getElemEdge().isTable()) throw ManipErrors.wrongData();
                else throw ManipErrors.inconsistentSchema();
            }
            else if (ContextComparator.isSame(ptr, gridPtr.getContent()))
            {
                int place1 = PlaceHelper.getPos(place);
                int place2 = gridPtr.getPos();
                if (place1 == place2)
                {
                    // Grid places shift the same way as edges; caret and table places are left
                    // alone, and any other kind throws.
                    if (place.isGridPlace())
                    {
                        RSGridPlace gridPlace = place.asGridPlace();
                        int col = gridPlace.getCol();
                        if (col >= ixCB)
                        {
                            gridPlace = gridPlace.setCol(col - (ixCE - ixCB + 1));
                            place = RSPlace.createGridPlace(gridPlace);
                        }
                    }
                    else if (place.isCaret() || place.isTableCross() || place.isTableVLine()) ;
                    else throw ManipErrors.inconsistentSchema();
                }
            }
            return place;
        }

        /// <summary>
        /// Table counterpart of mapPlaceAfterGridColsCut for columns ixCB through ixCE (inclusive).
        /// Edges into the table shift without clamping, while crosses and vertical lines on the
        /// table itself are shifted and clamped to ixCB.
        /// </summary>
        public static RSPlace mapPlaceAfterTableColsCut(RSPlace place, RSContentElemPtr tablePtr, int ixCB, int ixCE)
        {
            RSReportContPtr ptr = PlaceHelper.getPlacePtr(place);
            RSContentEdge edge = ContextHelper.tryGetEdge(ptr, tablePtr);
            if (edge != null)
            {
                if (edge.getElemEdge().isTable())
                {
                    RSTableEdge tableEdge = edge.getElemEdge().asTable();
                    int col = tableEdge.getCol();
                    if (col >= ixCB)
                    {
                        // Example: ixCB = 1, ixCE = 2, so a path in column 4 moves to column 2.
                        tableEdge = tableEdge.setCol(col - (ixCE - ixCB + 1));
                        edge = edge.setElemEdge(RSContentElemEdge.createTable(tableEdge));
                        ptr = ContextHelper.setElemEdge(ptr, tablePtr, edge);
                        place = PlaceHelper.setPlacePtr(place, ptr);
                    }
                }
                else if (edge.getElemEdge().isGrid()) throw ManipErrors.wrongData();
                else throw ManipErrors.inconsistentSchema();
            }
            else if (ContextComparator.isSame(ptr, tablePtr.getContent()))
            {
                int place1 = PlaceHelper.getPos(place);
                int place2 = tablePtr.getPos();
                if (place1 == place2)
                {
                    if (place.isTableCross())
                    {
                        RSTablePlace tablePlace = place.asTableCross();
                        int col = tablePlace.getCol();
                        // A cross exactly at ixCB is turned into a vertical line at that column,
                        // keeping its other coordinates.
                        if (col == ixCB)
                        {
                            place = RSPlace.createTableVLine(tablePlace);
                        }
                        else if (col > ixCB)
                        {
                            // Example: ixCB = 2, ixCE = 4, column 6 becomes 3, while column 3
                            // would give 0 and is clamped to 2.
                            int col2 = col - (ixCE - ixCB + 1);
                            // A column inside the removed range would land before ixCB; it is clamped
                            // back to ixCB.
                            if (col2 < ixCB) col2 = ixCB;
                            tablePlace = tablePlace.setCol(col2);
                            place = RSPlace.createTableCross(tablePlace);
                        }
                    }
                    else if (place.isTableVLine())
                    {
                        RSTablePlace tablePlace2 = place.asTableVLine();
                        int col = tablePlace2.getCol();
                        // A vertical line at ixCB itself keeps its column; only those strictly
                        // after it shift.
                        if (col > ixCB)
                        {
                            int col2 = col - (ixCE - ixCB + 1);
                            if (col2 < ixCB) col2 = ixCB;
                            tablePlace2 = tablePlace2.setCol(col2);
                            place = RSPlace.createTableVLine(tablePlace2);
                        }
                    }
                    else if (place.isCaret() || place.isGridPlace());
                    else throw ManipErrors.inconsistentSchema();
                }
            }
            return place;
        }

        /// <summary>
        /// Adjusts a place after the element at ptr is removed from its container. It returns null
        /// when the place lies on or inside the removed element, so callers must handle a null
        /// result.
        /// </summary>
        public static RSPlace tryCutPtrElem(RSContentElemPtr ptr, RSPlace place)
        {
            RSReportContPtr contPtr = PlaceHelper.getPlacePtr(place);
            // Here the edge is looked up against the removed element's container, so a non-null
            // edge means the place's path passes through that container at some position.
            RSContentEdge edge = ContextHelper.tryGetEdge(contPtr, ptr.getContent());
            if (edge != null)
            {
                int ixPtr = ptr.getPos(), ixEdge = edge.getPos();
                // Elements after the removed one move down by one. Example: removing position 2
                // turns edge position 5 into 4, while position 1 is unchanged; an equal position
                // means the path enters the removed element.
                if (ixPtr < ixEdge) ixEdge -= 1;
                else if (ixPtr == ixEdge) return null;
                edge = edge.setPos(ixEdge);
                contPtr = ContextHelper.setElemEdge(contPtr, ptr.getContent(), edge);
                place = PlaceHelper.setPlacePtr(place, contPtr);
            }
            else if (ContextComparator.isSame(ptr.getContent(), contPtr))
            {
                int ixPtr = ptr.getPos(), ixPlace = PlaceHelper.getPos(place);
                // The same renumbering applies when the place sits directly in the container, with
                // an equal position meaning the place is the removed element.
                if (ixPtr < ixPlace) place = PlaceHelper.setPos(place, ixPlace - 1);
                else if (ixPtr == ixPlace) return null;
            }
            return place;
        }

        /// <summary>
        /// Shifts places after table rows ixRB to ixRE (inclusive) are removed. Rows at or after
        /// ixRB move up by the removed count, and a cross or vertical line whose row would fall
        /// below ixRB is clamped to ixRB.
        /// </summary>
        public static RSPlace mapPlaceAfterTableRowsCut(RSPlace place, RSContentElemPtr tablePtr, int ixRB, int ixRE)
        {
            RSReportContPtr ptr = PlaceHelper.getPlacePtr(place);
            RSContentEdge edge = ContextHelper.tryGetEdge(ptr, tablePtr);
            if (edge != null)
            {
                if (edge.getElemEdge().isTable())
                {
                    RSTableEdge tableEdge = edge.getElemEdge().asTable();
                    int row = tableEdge.getRow();
                    if (row >= ixRB)
                    {
                        // Paths into the table shift by the removed count with no clamp. Example:
                        // ixRB = 1, ixRE = 2, so row 4 becomes 2.
                        tableEdge = tableEdge.setRow(row - (ixRE - ixRB + 1));
                        edge = edge.setElemEdge(RSContentElemEdge.createTable(tableEdge));
                        ptr = ContextHelper.setElemEdge(ptr, tablePtr, edge);
                        place = PlaceHelper.setPlacePtr(place, ptr);
                    }
                }
                else if (edge.getElemEdge().isGrid()) throw ManipErrors.wrongData();
                else throw ManipErrors.inconsistentSchema();
            }
            else if (ContextComparator.isSame(ptr, tablePtr.getContent()))
            {
                int place1 = PlaceHelper.getPos(place);
                int place2 = tablePtr.getPos();
                if (place1 == place2)
                {
                    if (place.isTableCross())
                    {
                        RSTablePlace tablePlace = place.asTableCross();
                        int row = tablePlace.getRow();
                        if (row >= ixRB)
                        {
                            // Example: ixRB = 1, ixRE = 2 removes two rows, so row 2 gives 0 and
                            // is clamped to 1, while row 5 becomes 3.
                            int row2 = row - (ixRE - ixRB + 1);
                            if (row2 < ixRB) row2 = ixRB;
                            tablePlace = tablePlace.setRow(row2);
                            place = RSPlace.createTableCross(tablePlace);
                        }
                    }
                    else if (place.isTableVLine())
                    {
                        RSTablePlace tablePlace2 = place.asTableVLine();
                        int row = tablePlace2.getRow();
                        if (row >= ixRB)
                        {
                            int row2 = row - (ixRE - ixRB + 1);
                            if (row2 < ixRB) row2 = ixRB;
                            tablePlace2 = tablePlace2.setRow(row2);
                            place = RSPlace.createTableVLine(tablePlace2);
                        }
                    }
                    else if (place.isCaret() || place.isGridPlace());
                    else throw ManipErrors.inconsistentSchema();
                }
            }
            return place;
        }

    }
}
